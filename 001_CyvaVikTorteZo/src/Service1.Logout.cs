// Logout, which the callers of Service1 use to end the session that Login began, written as the
// WSDL tool writes an operation, beside Login in the same namespace. Its completion event
// (LogoutCompleted, over the field cx) stands in Service1.LoginAndUserEvents.cs.
namespace CyvaVik.TorteZo {
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/Logout", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Logout(System.Guid SessionId, ref string ServerError) {
            object[] results = this.Invoke("Logout", new object[] {
                        SessionId,
                        ServerError});
            ServerError = ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LogoutAsync(System.Guid SessionId, string ServerError) {
            this.LogoutAsync(SessionId, ServerError, null);
        }
        
        /// <remarks/>
        public void LogoutAsync(System.Guid SessionId, string ServerError, object userState) {
            if ((this.LogoutOperationCompleted == null)) {
                this.LogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoutOperationCompleted);
            }
            this.InvokeAsync("Logout", new object[] {
                        SessionId,
                        ServerError}, this.LogoutOperationCompleted, userState);
        }
        
        private void OnLogoutOperationCompleted(object arg) {
            if ((this.cx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cx(this, new LogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
