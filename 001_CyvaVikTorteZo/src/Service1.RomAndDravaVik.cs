namespace CyvaVik.TorteZo {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts ROM_Login without blocking the caller. The five values are sent in this order.
        /// userState comes back in the completion arguments, which lets a caller match a result to
        /// one of several outstanding calls.
        /// </summary>
        public void ROM_LoginAsync(string CompanyName, string UserId, string Password, string Reason, string ServerError, object userState) {
            // The callback delegate is created on the first async call and reused by every later
            // call.
            if ((this.ROM_LoginOperationCompleted == null)) {
                this.ROM_LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnROM_LoginOperationCompleted);
            }
            // InvokeAsync looks up the proxy method by this name and reads its SOAP attribute. The
            // string must therefore stay equal to the synchronous method's C# name, or the call
            // fails at run time.
            this.InvokeAsync("ROM_Login", new object[] {
                        CompanyName,
                        UserId,
                        Password,
                        Reason,
                        ServerError}, this.ROM_LoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync posts this method through the synchronization context that was current when
        /// the call started, so on a UI thread it runs on that thread. When ci is null, nothing is
        /// raised and the outcome is dropped.
        /// </summary>
        private void OnROM_LoginOperationCompleted(object arg) {
            if ((this.ci != null)) {
                // The cast holds because InvokeAsync always hands InvokeCompletedEventArgs to this
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged.
                this.ci(this, new ROM_LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction and both namespaces must match the service description exactly. Literal
        /// with Wrapped puts the parameters inside one element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ROM_Logout", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ROM_Logout(System.Guid SessionId, ref string ServerError) {
            // ServerError is a ref parameter, so its current value is sent with the request and
            // then replaced from the reply.
            object[] results = this.Invoke("ROM_Logout", new object[] {
                        SessionId,
                        ServerError});
            // The reply array holds the return value first, then the ref parameters in declared
            // order. Here index 0 is the bool result and index 1 is ServerError.
            ServerError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so the completion arguments cannot tell this call apart from
        /// others that also passed null.
        /// </summary>
        public void ROM_LogoutAsync(System.Guid SessionId, string ServerError) {
            this.ROM_LogoutAsync(SessionId, ServerError, null);
        }
        
        /// <summary>
        /// ServerError is taken by value here. The server's updated value reaches the caller only
        /// through the completion arguments, not through this variable.
        /// </summary>
        public void ROM_LogoutAsync(System.Guid SessionId, string ServerError, object userState) {
            if ((this.ROM_LogoutOperationCompleted == null)) {
                this.ROM_LogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnROM_LogoutOperationCompleted);
            }
            this.InvokeAsync("ROM_Logout", new object[] {
                        SessionId,
                        ServerError}, this.ROM_LogoutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when ROM_Logout finishes. When cj is null, nothing is raised.
        /// </summary>
        private void OnROM_LogoutOperationCompleted(object arg) {
            if ((this.cj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cj(this, new ROM_LogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ROM_Cabinets", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ROM_Cabinets(System.Guid SessionId, ref string Reason, ref string ServerError) {
            // The request is built by position, so this order must follow the declared parameters,
            // ref values included.
            object[] results = this.Invoke("ROM_Cabinets", new object[] {
                        SessionId,
                        Reason,
                        ServerError});
            // Index 0 holds the string array result, so the ref values start at 1: Reason at 1 and
            // ServerError at 2.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            // If the reply element is null the cast yields null, so callers must check for null as
            // well as for zero length.
            return ((string[])(results[0]));
        }
        
        public void ROM_CabinetsAsync(System.Guid SessionId, string Reason, string ServerError) {
            this.ROM_CabinetsAsync(SessionId, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Reason and ServerError are sent with their current values. Their updated values arrive
        /// only in the completion arguments.
        /// </summary>
        public void ROM_CabinetsAsync(System.Guid SessionId, string Reason, string ServerError, object userState) {
            if ((this.ROM_CabinetsOperationCompleted == null)) {
                this.ROM_CabinetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnROM_CabinetsOperationCompleted);
            }
            this.InvokeAsync("ROM_Cabinets", new object[] {
                        SessionId,
                        Reason,
                        ServerError}, this.ROM_CabinetsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when ROM_Cabinets finishes. When ck is null, nothing is raised.
        /// </summary>
        private void OnROM_CabinetsOperationCompleted(object arg) {
            if ((this.ck != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ck(this, new ROM_CabinetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// OrderDate and ToOrderDate are plain strings. No date formatting happens here, so the
        /// text is sent exactly as the caller gives it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ROM_Search", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ROM_Search(System.Guid SessionId, string CabinetName, string SalesOrderNo, string CustomerRef, string OrderDate, string ToOrderDate, int MaxItems, ref string Reason, ref string ServerError) {
            // Positional request: swapping two string arguments here would still compile but send
            // each value under the wrong parameter.
            object[] results = this.Invoke("ROM_Search", new object[] {
                        SessionId,
                        CabinetName,
                        SalesOrderNo,
                        CustomerRef,
                        OrderDate,
                        ToOrderDate,
                        MaxItems,
                        Reason,
                        ServerError});
            // Same layout as ROM_Cabinets: the array result at 0, Reason at 1, ServerError at 2.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string[])(results[0]));
        }
        
        public void ROM_SearchAsync(System.Guid SessionId, string CabinetName, string SalesOrderNo, string CustomerRef, string OrderDate, string ToOrderDate, int MaxItems, string Reason, string ServerError) {
            this.ROM_SearchAsync(SessionId, CabinetName, SalesOrderNo, CustomerRef, OrderDate, ToOrderDate, MaxItems, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Takes the same nine values as the synchronous call, plus userState. Reason and
        /// ServerError are by value.
        /// </summary>
        public void ROM_SearchAsync(System.Guid SessionId, string CabinetName, string SalesOrderNo, string CustomerRef, string OrderDate, string ToOrderDate, int MaxItems, string Reason, string ServerError, object userState) {
            if ((this.ROM_SearchOperationCompleted == null)) {
                this.ROM_SearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnROM_SearchOperationCompleted);
            }
            this.InvokeAsync("ROM_Search", new object[] {
                        SessionId,
                        CabinetName,
                        SalesOrderNo,
                        CustomerRef,
                        OrderDate,
                        ToOrderDate,
                        MaxItems,
                        Reason,
                        ServerError}, this.ROM_SearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when ROM_Search finishes. When cl is null, nothing is raised.
        /// </summary>
        private void OnROM_SearchOperationCompleted(object arg) {
            if ((this.cl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cl(this, new ROM_SearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns nothing, so every value the caller gets back comes through the four ref
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ROM_StartDownload", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ROM_StartDownload(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, ref string ServerFileName, ref long ServerFileSize, ref string Reason, ref string ServerError) {
            // ServerFileName and ServerFileSize are ref parameters, so their current values also
            // go out with the request.
            object[] results = this.Invoke("ROM_StartDownload", new object[] {
                        SessionId,
                        DocId,
                        Year,
                        Period,
                        RevisionMajor,
                        RevisionMinor,
                        FileName,
                        ServerFileName,
                        ServerFileSize,
                        Reason,
                        ServerError});
            // With no return value the reply holds only the ref values. ServerFileName is at 0,
            // ServerFileSize at 1, Reason at 2 and ServerError at 3. Compare ROM_Search, where
            // Reason sits at 1 because the result takes 0.
            ServerFileName = ((string)(results[0]));
            // Unboxing needs the element to be a boxed long. A boxed int at this index would make
            // the cast throw.
            ServerFileSize = ((long)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
        }
        
        public void ROM_StartDownloadAsync(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, string ServerFileName, long ServerFileSize, string Reason, string ServerError) {
            this.ROM_StartDownloadAsync(SessionId, DocId, Year, Period, RevisionMajor, RevisionMinor, FileName, ServerFileName, ServerFileSize, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The four ref values are passed by value here. Their replies arrive only in the
        /// completion arguments.
        /// </summary>
        public void ROM_StartDownloadAsync(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, string ServerFileName, long ServerFileSize, string Reason, string ServerError, object userState) {
            if ((this.ROM_StartDownloadOperationCompleted == null)) {
                this.ROM_StartDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnROM_StartDownloadOperationCompleted);
            }
            this.InvokeAsync("ROM_StartDownload", new object[] {
                        SessionId,
                        DocId,
                        Year,
                        Period,
                        RevisionMajor,
                        RevisionMinor,
                        FileName,
                        ServerFileName,
                        ServerFileSize,
                        Reason,
                        ServerError}, this.ROM_StartDownloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when ROM_StartDownload finishes. When cm is null, nothing is raised.
        /// </summary>
        private void OnROM_StartDownloadOperationCompleted(object arg) {
            if ((this.cm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cm(this, new ROM_StartDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a Guid at index 0, followed by Reason and ServerError.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DravaVik_Login", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid DravaVik_Login(string UserId, string Password, ref string Reason, ref string ServerError) {
            // Password is passed as given. This proxy does no encoding of its own beyond SOAP
            // serialization.
            object[] results = this.Invoke("DravaVik_Login", new object[] {
                        UserId,
                        Password,
                        Reason,
                        ServerError});
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            // Guid is a value type, so the element at 0 must be present and be a Guid for the
            // unbox to succeed.
            return ((System.Guid)(results[0]));
        }
        
        public void DravaVik_LoginAsync(string UserId, string Password, string Reason, string ServerError) {
            this.DravaVik_LoginAsync(UserId, Password, Reason, ServerError, null);
        }
        
        /// <summary>
        /// UserId, Password, Reason and ServerError are sent in this order. Only the completion
        /// arguments carry the server's Reason and ServerError back.
        /// </summary>
        public void DravaVik_LoginAsync(string UserId, string Password, string Reason, string ServerError, object userState) {
            if ((this.DravaVik_LoginOperationCompleted == null)) {
                this.DravaVik_LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDravaVik_LoginOperationCompleted);
            }
            this.InvokeAsync("DravaVik_Login", new object[] {
                        UserId,
                        Password,
                        Reason,
                        ServerError}, this.DravaVik_LoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when DravaVik_Login finishes. When cn is null, nothing is raised.
        /// </summary>
        private void OnDravaVik_LoginOperationCompleted(object arg) {
            if ((this.cn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cn(this, new DravaVik_LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DravaVik_Logout", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DravaVik_Logout(System.Guid SessionId, ref string ServerError) {
            // ServerError is sent and also read back: the bool result is at 0 and ServerError is
            // at 1.
            object[] results = this.Invoke("DravaVik_Logout", new object[] {
                        SessionId,
                        ServerError});
            ServerError = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DravaVik_LogoutAsync(System.Guid SessionId, string ServerError) {
            this.DravaVik_LogoutAsync(SessionId, ServerError, null);
        }
        
        public void DravaVik_LogoutAsync(System.Guid SessionId, string ServerError, object userState) {
            if ((this.DravaVik_LogoutOperationCompleted == null)) {
                this.DravaVik_LogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDravaVik_LogoutOperationCompleted);
            }
            this.InvokeAsync("DravaVik_Logout", new object[] {
                        SessionId,
                        ServerError}, this.DravaVik_LogoutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when DravaVik_Logout finishes. When co is null, nothing is raised.
        /// </summary>
        private void OnDravaVik_LogoutOperationCompleted(object arg) {
            if ((this.co != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.co(this, new DravaVik_LogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DravaVik_DocumentTypes", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] DravaVik_DocumentTypes(System.Guid SessionId, ref string Reason, ref string ServerError) {
            // The array result is at 0, then Reason at 1 and ServerError at 2.
            object[] results = this.Invoke("DravaVik_DocumentTypes", new object[] {
                        SessionId,
                        Reason,
                        ServerError});
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string[])(results[0]));
        }
        
        public void DravaVik_DocumentTypesAsync(System.Guid SessionId, string Reason, string ServerError) {
            this.DravaVik_DocumentTypesAsync(SessionId, Reason, ServerError, null);
        }
        
        public void DravaVik_DocumentTypesAsync(System.Guid SessionId, string Reason, string ServerError, object userState) {
            if ((this.DravaVik_DocumentTypesOperationCompleted == null)) {
                this.DravaVik_DocumentTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDravaVik_DocumentTypesOperationCompleted);
            }
            this.InvokeAsync("DravaVik_DocumentTypes", new object[] {
                        SessionId,
                        Reason,
                        ServerError}, this.DravaVik_DocumentTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when DravaVik_DocumentTypes finishes. When cp is null, nothing is raised.
        /// </summary>
        private void OnDravaVik_DocumentTypesOperationCompleted(object arg) {
            if ((this.cp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cp(this, new DravaVik_DocumentTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// JobDate and ToJobDate are strings sent as given. DocumenType must keep this spelling,
        /// because the wrapped request uses parameter names as element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DravaVik_Search", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] DravaVik_Search(System.Guid SessionId, string ConsolRef, string JobRef, string JobDate, string ToJobDate, string DocumenType, string Note, int MaxItems, ref string Reason, ref string ServerError) {
            // Ten values go out by position. The two ref values are last, matching their declared
            // order.
            object[] results = this.Invoke("DravaVik_Search", new object[] {
                        SessionId,
                        ConsolRef,
                        JobRef,
                        JobDate,
                        ToJobDate,
                        DocumenType,
                        Note,
                        MaxItems,
                        Reason,
                        ServerError});
            // The array result is at 0, Reason at 1, ServerError at 2.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string[])(results[0]));
        }
        
        public void DravaVik_SearchAsync(System.Guid SessionId, string ConsolRef, string JobRef, string JobDate, string ToJobDate, string DocumenType, string Note, int MaxItems, string Reason, string ServerError) {
            this.DravaVik_SearchAsync(SessionId, ConsolRef, JobRef, JobDate, ToJobDate, DocumenType, Note, MaxItems, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Mirrors the synchronous call, with Reason and ServerError by value plus userState.
        /// </summary>
        public void DravaVik_SearchAsync(System.Guid SessionId, string ConsolRef, string JobRef, string JobDate, string ToJobDate, string DocumenType, string Note, int MaxItems, string Reason, string ServerError, object userState) {
            if ((this.DravaVik_SearchOperationCompleted == null)) {
                this.DravaVik_SearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDravaVik_SearchOperationCompleted);
            }
            this.InvokeAsync("DravaVik_Search", new object[] {
                        SessionId,
                        ConsolRef,
                        JobRef,
                        JobDate,
                        ToJobDate,
                        DocumenType,
                        Note,
                        MaxItems,
                        Reason,
                        ServerError}, this.DravaVik_SearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when DravaVik_Search finishes. When cq is null, nothing is raised.
        /// </summary>
        private void OnDravaVik_SearchOperationCompleted(object arg) {
            if ((this.cq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cq(this, new DravaVik_SearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as ROM_StartDownload: void return, four ref values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DravaVik_StartDownload", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DravaVik_StartDownload(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, ref string ServerFileName, ref long ServerFileSize, ref string Reason, ref string ServerError) {
            object[] results = this.Invoke("DravaVik_StartDownload", new object[] {
                        SessionId,
                        DocId,
                        Year,
                        Period,
                        RevisionMajor,
                        RevisionMinor,
                        FileName,
                        ServerFileName,
                        ServerFileSize,
                        Reason,
                        ServerError});
            // With no return value, the ref values fill the reply from index 0: name, size,
            // Reason, ServerError.
            ServerFileName = ((string)(results[0]));
            // The element must be a boxed long for this unbox to work.
            ServerFileSize = ((long)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
        }
        
        public void DravaVik_StartDownloadAsync(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, string ServerFileName, long ServerFileSize, string Reason, string ServerError) {
            this.DravaVik_StartDownloadAsync(SessionId, DocId, Year, Period, RevisionMajor, RevisionMinor, FileName, ServerFileName, ServerFileSize, Reason, ServerError, null);
        }
        
        public void DravaVik_StartDownloadAsync(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, string ServerFileName, long ServerFileSize, string Reason, string ServerError, object userState) {
            if ((this.DravaVik_StartDownloadOperationCompleted == null)) {
                this.DravaVik_StartDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDravaVik_StartDownloadOperationCompleted);
            }
            this.InvokeAsync("DravaVik_StartDownload", new object[] {
                        SessionId,
                        DocId,
                        Year,
                        Period,
                        RevisionMajor,
                        RevisionMinor,
                        FileName,
                        ServerFileName,
                        ServerFileSize,
                        Reason,
                        ServerError}, this.DravaVik_StartDownloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when DravaVik_StartDownload finishes. When cr is null, nothing is raised.
        /// </summary>
        private void OnDravaVik_StartDownloadOperationCompleted(object arg) {
            if ((this.cr != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cr(this, new DravaVik_StartDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetDatabases", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetDatabases() {
            // No parameters, so an empty array is sent, and the reply holds only the return value
            // at index 0.
            object[] results = this.Invoke("GetDatabases", new object[0]);
            // If the reply element is null the cast yields null rather than an empty array.
            return ((string[])(results[0]));
        }
        
        public void GetDatabasesAsync() {
            this.GetDatabasesAsync(null);
        }
        
        public void GetDatabasesAsync(object userState) {
            if ((this.GetDatabasesOperationCompleted == null)) {
                this.GetDatabasesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatabasesOperationCompleted);
            }
            // An empty argument array is still required by InvokeAsync.
            this.InvokeAsync("GetDatabases", new object[0], this.GetDatabasesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when GetDatabases finishes. When cs is null, nothing is raised.
        /// </summary>
        private void OnGetDatabasesOperationCompleted(object arg) {
            if ((this.cs != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cs(this, new GetDatabasesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ConcurrentUsers", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ConcurrentUsers() {
            // Unboxing to int needs a boxed int at index 0.
            object[] results = this.Invoke("ConcurrentUsers", new object[0]);
            return ((int)(results[0]));
        }
        
        public void ConcurrentUsersAsync() {
            this.ConcurrentUsersAsync(null);
        }
        
        public void ConcurrentUsersAsync(object userState) {
            if ((this.ConcurrentUsersOperationCompleted == null)) {
                this.ConcurrentUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConcurrentUsersOperationCompleted);
            }
            this.InvokeAsync("ConcurrentUsers", new object[0], this.ConcurrentUsersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when ConcurrentUsers finishes. When ct is null, nothing is raised.
        /// </summary>
        private void OnConcurrentUsersOperationCompleted(object arg) {
            if ((this.ct != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ct(this, new ConcurrentUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/LoginSessionsCount", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LoginSessionsCount() {
            // Same shape as ConcurrentUsers: no arguments, an int at index 0.
            object[] results = this.Invoke("LoginSessionsCount", new object[0]);
            return ((int)(results[0]));
        }
        
        public void LoginSessionsCountAsync() {
            this.LoginSessionsCountAsync(null);
        }
        
        public void LoginSessionsCountAsync(object userState) {
            if ((this.LoginSessionsCountOperationCompleted == null)) {
                this.LoginSessionsCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginSessionsCountOperationCompleted);
            }
            this.InvokeAsync("LoginSessionsCount", new object[0], this.LoginSessionsCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when LoginSessionsCount finishes. When cu is null, nothing is raised.
        /// </summary>
        private void OnLoginSessionsCountOperationCompleted(object arg) {
            if ((this.cu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cu(this, new LoginSessionsCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The three Enc values are sent exactly as given, and this proxy applies no encryption.
        /// Callers must pass them already in the form the service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/LoginEncrypted", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid LoginEncrypted(string EncDatabaseName, string EncLoginName, string EncPassword, ref string Reason, ref string ServerError) {
            // Five values by position: the three Enc values, then the two ref values.
            object[] results = this.Invoke("LoginEncrypted", new object[] {
                        EncDatabaseName,
                        EncLoginName,
                        EncPassword,
                        Reason,
                        ServerError});
            // The Guid result is at 0, Reason at 1, ServerError at 2.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((System.Guid)(results[0]));
        }
        
        public void LoginEncryptedAsync(string EncDatabaseName, string EncLoginName, string EncPassword, string Reason, string ServerError) {
            this.LoginEncryptedAsync(EncDatabaseName, EncLoginName, EncPassword, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Reason and ServerError are by value here. Their replies arrive only in the completion
        /// arguments.
        /// </summary>
        public void LoginEncryptedAsync(string EncDatabaseName, string EncLoginName, string EncPassword, string Reason, string ServerError, object userState) {
            if ((this.LoginEncryptedOperationCompleted == null)) {
                this.LoginEncryptedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginEncryptedOperationCompleted);
            }
            this.InvokeAsync("LoginEncrypted", new object[] {
                        EncDatabaseName,
                        EncLoginName,
                        EncPassword,
                        Reason,
                        ServerError}, this.LoginEncryptedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when LoginEncrypted finishes. When cv is null, nothing is raised.
        /// </summary>
        private void OnLoginEncryptedOperationCompleted(object arg) {
            if ((this.cv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cv(this, new LoginEncryptedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike LoginEncrypted, the three values are sent as plain strings, unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/Login", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid Login(string DatabaseName, string LoginName, string Password, ref string Reason, ref string ServerError) {
            object[] results = this.Invoke("Login", new object[] {
                        DatabaseName,
                        LoginName,
                        Password,
                        Reason,
                        ServerError});
            // Same layout as LoginEncrypted: the Guid at 0, Reason at 1, ServerError at 2.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((System.Guid)(results[0]));
        }
        
        public void LoginAsync(string DatabaseName, string LoginName, string Password, string Reason, string ServerError) {
            this.LoginAsync(DatabaseName, LoginName, Password, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Same argument order as the synchronous Login, plus userState.
        /// </summary>
        public void LoginAsync(string DatabaseName, string LoginName, string Password, string Reason, string ServerError, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {
                        DatabaseName,
                        LoginName,
                        Password,
                        Reason,
                        ServerError}, this.LoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when Login finishes. When cw is null, nothing is raised.
        /// </summary>
        private void OnLoginOperationCompleted(object arg) {
            if ((this.cw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cw(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
