#pragma warning disable 1591

namespace CyvaVik.TorteZo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts AddToDocumentLinks without blocking. The six values go into the request in the
        /// order shown, and that order must match the operation's parameter order. userState comes
        /// back unchanged in the completion args, so a caller can tell overlapping calls apart.
        /// ServerError is passed by value, so any value the server sends back for it reaches the
        /// caller only through the Results held by the completion args, never through this
        /// argument.
        /// </summary>
        public void AddToDocumentLinksAsync(System.Guid SessionId, System.Guid LinkID, System.Guid DocumentID, int DocumentYear, int DocumentPeriod, string ServerError, object userState) {
            // The callback delegate is built on the first asynchronous call and stored, so later
            // calls reuse the same instance instead of allocating a new one each time.
            if ((this.AddToDocumentLinksOperationCompleted == null)) {
                this.AddToDocumentLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToDocumentLinksOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply arrives, or the call fails or is
            // cancelled, the stored callback runs with an InvokeCompletedEventArgs carrying
            // Results, Error, Cancelled and the userState given here.
            this.InvokeAsync("AddToDocumentLinks", new object[] {
                        SessionId,
                        LinkID,
                        DocumentID,
                        DocumentYear,
                        DocumentPeriod,
                        ServerError}, this.AddToDocumentLinksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AddToDocumentLinks; the cast of arg is sound because InvokeAsync
        /// hands its callback an InvokeCompletedEventArgs.
        /// </summary>
        private void OnAddToDocumentLinksOperationCompleted(object arg) {
            // With bh unset, the outcome is dropped, including any Error, since this handler is
            // the only place it is forwarded.
            if ((this.bh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error and Cancelled are forwarded as they are, so a failed or cancelled
                // call still reaches bh; code reading the args has to check Error and Cancelled
                // before trusting any result.
                this.bh(this, new AddToDocumentLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action URI and namespaces have to match the service contract exactly. Literal use
        /// with Wrapped style means all parameters are serialized as child elements of a single
        /// element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DeleteDocumentLinks", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDocumentLinks(System.Guid SessionId, System.Guid LinkID, ref string ServerError) {
            // Invoke blocks until the reply arrives and throws on a SOAP fault or transport
            // failure, so the assignment below runs only on a normal reply. The caller's current
            // ServerError is sent as well, because a ref parameter travels both in the request and
            // in the reply.
            object[] results = this.Invoke("DeleteDocumentLinks", new object[] {
                        SessionId,
                        LinkID,
                        ServerError});
            // With no return value, the first ref parameter comes back at index 0. The string cast
            // accepts a null entry, which leaves ServerError null.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so completions of several overlapping DeleteDocumentLinks calls
        /// started this way cannot be told apart.
        /// </summary>
        public void DeleteDocumentLinksAsync(System.Guid SessionId, System.Guid LinkID, string ServerError) {
            this.DeleteDocumentLinksAsync(SessionId, LinkID, ServerError, null);
        }
        
        /// <summary>
        /// Follows the same lazy callback setup and InvokeAsync path as the other starters;
        /// ServerError goes out by value.
        /// </summary>
        public void DeleteDocumentLinksAsync(System.Guid SessionId, System.Guid LinkID, string ServerError, object userState) {
            // Created once and reused for every later DeleteDocumentLinks asynchronous call on
            // this instance.
            if ((this.DeleteDocumentLinksOperationCompleted == null)) {
                this.DeleteDocumentLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentLinksOperationCompleted);
            }
            this.InvokeAsync("DeleteDocumentLinks", new object[] {
                        SessionId,
                        LinkID,
                        ServerError}, this.DeleteDocumentLinksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when DeleteDocumentLinks finishes, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnDeleteDocumentLinksOperationCompleted(object arg) {
            // Nothing is forwarded while bi is null.
            if ((this.bi != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bi(this, new DeleteDocumentLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAP binding settings as the other operations, here for GetAllWorkflows.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetAllWorkflows", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Workflow[] GetAllWorkflows(System.Guid SessionId, ref string ServerError) {
            // Only SessionId and the caller's ServerError make up the request.
            object[] results = this.Invoke("GetAllWorkflows", new object[] {
                        SessionId,
                        ServerError});
            // ServerError is unpacked from index 1 because the return value takes index 0. It is
            // assigned before the return, so the caller sees it even when the array at index 0 is
            // null.
            ServerError = ((string)(results[1]));
            // The array cast accepts null, so callers should handle a null result as well as an
            // empty array.
            return ((FS4Workflow[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetAllWorkflowsAsync(System.Guid SessionId, string ServerError) {
            this.GetAllWorkflowsAsync(SessionId, ServerError, null);
        }
        
        public void GetAllWorkflowsAsync(System.Guid SessionId, string ServerError, object userState) {
            // Built once per instance, then reused.
            if ((this.GetAllWorkflowsOperationCompleted == null)) {
                this.GetAllWorkflowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllWorkflowsOperationCompleted);
            }
            // As in the blocking form, only SessionId and ServerError are sent.
            this.InvokeAsync("GetAllWorkflows", new object[] {
                        SessionId,
                        ServerError}, this.GetAllWorkflowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the GetAllWorkflows outcome to bj when bj is set.
        /// </summary>
        private void OnGetAllWorkflowsOperationCompleted(object arg) {
            if ((this.bj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Failed or cancelled calls are forwarded too, with Error or Cancelled set.
                this.bj(this, new GetAllWorkflowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Assignment lookup keyed by DocumentId, with DocumentYear and DocumentPeriod sent
        /// alongside it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetWorkflowAssignmentsForDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4WorkflowAssignment[] GetWorkflowAssignmentsForDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, ref bool Success, ref string Reason, ref string ServerError) {
            // Success, Reason and ServerError are sent with whatever values the caller holds, then
            // overwritten from the reply below.
            object[] results = this.Invoke("GetWorkflowAssignmentsForDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError});
            // With a return value, the reply is laid out as [assignments, Success, Reason,
            // ServerError], so Success is at index 1. Unboxing with (bool) needs a boxed bool at
            // that position; a null entry there would not unbox.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The return value is read last, after all three ref values are written back, and it
            // may be null.
            return ((FS4WorkflowAssignment[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetWorkflowAssignmentsForDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError) {
            this.GetWorkflowAssignmentsForDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Success, Reason and ServerError go out by value; their updated values come back only
        /// through the completion args.
        /// </summary>
        public void GetWorkflowAssignmentsForDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.GetWorkflowAssignmentsForDocumentOperationCompleted == null)) {
                this.GetWorkflowAssignmentsForDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkflowAssignmentsForDocumentOperationCompleted);
            }
            this.InvokeAsync("GetWorkflowAssignmentsForDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError}, this.GetWorkflowAssignmentsForDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in GetWorkflowAssignmentsForDocumentCompletedEventArgs for bk.
        /// </summary>
        private void OnGetWorkflowAssignmentsForDocumentOperationCompleted(object arg) {
            // Nothing is forwarded while bk is null.
            if ((this.bk != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bk(this, new GetWorkflowAssignmentsForDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Assignment lookup keyed only by an int UserId, alongside the session.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetWorkflowAssignmentsForUser", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4WorkflowAssignment[] GetWorkflowAssignmentsForUser(System.Guid SessionId, int UserId, ref bool Success, ref string Reason, ref string ServerError) {
            // The request carries five values, and both lookup keys come before the three ref
            // values.
            object[] results = this.Invoke("GetWorkflowAssignmentsForUser", new object[] {
                        SessionId,
                        UserId,
                        Success,
                        Reason,
                        ServerError});
            // Same unpack layout as the document lookup: return value at 0, then Success at 1,
            // Reason at 2 and ServerError at 3.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The assignment array may be null.
            return ((FS4WorkflowAssignment[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetWorkflowAssignmentsForUserAsync(System.Guid SessionId, int UserId, bool Success, string Reason, string ServerError) {
            this.GetWorkflowAssignmentsForUserAsync(SessionId, UserId, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The async form carries the ref values by value.
        /// </summary>
        public void GetWorkflowAssignmentsForUserAsync(System.Guid SessionId, int UserId, bool Success, string Reason, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.GetWorkflowAssignmentsForUserOperationCompleted == null)) {
                this.GetWorkflowAssignmentsForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkflowAssignmentsForUserOperationCompleted);
            }
            this.InvokeAsync("GetWorkflowAssignmentsForUser", new object[] {
                        SessionId,
                        UserId,
                        Success,
                        Reason,
                        ServerError}, this.GetWorkflowAssignmentsForUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the user lookup outcome to bl when bl is set.
        /// </summary>
        private void OnGetWorkflowAssignmentsForUserOperationCompleted(object arg) {
            if ((this.bl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bl(this, new GetWorkflowAssignmentsForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Assignment lookup narrowed by a WorkflowId Guid together with an int UserId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetWorkflowAssignmentsForWorkflowAndUser", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4WorkflowAssignment[] GetWorkflowAssignmentsForWorkflowAndUser(System.Guid SessionId, System.Guid WorkflowId, int UserId, ref bool Success, ref string Reason, ref string ServerError) {
            // The request keeps the order SessionId, WorkflowId, UserId, followed by the three ref
            // values.
            object[] results = this.Invoke("GetWorkflowAssignmentsForWorkflowAndUser", new object[] {
                        SessionId,
                        WorkflowId,
                        UserId,
                        Success,
                        Reason,
                        ServerError});
            // The reply layout is the same as for the other assignment lookups, so Success is at
            // index 1.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4WorkflowAssignment[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetWorkflowAssignmentsForWorkflowAndUserAsync(System.Guid SessionId, System.Guid WorkflowId, int UserId, bool Success, string Reason, string ServerError) {
            this.GetWorkflowAssignmentsForWorkflowAndUserAsync(SessionId, WorkflowId, UserId, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Same starter pattern as the other assignment lookups.
        /// </summary>
        public void GetWorkflowAssignmentsForWorkflowAndUserAsync(System.Guid SessionId, System.Guid WorkflowId, int UserId, bool Success, string Reason, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.GetWorkflowAssignmentsForWorkflowAndUserOperationCompleted == null)) {
                this.GetWorkflowAssignmentsForWorkflowAndUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkflowAssignmentsForWorkflowAndUserOperationCompleted);
            }
            this.InvokeAsync("GetWorkflowAssignmentsForWorkflowAndUser", new object[] {
                        SessionId,
                        WorkflowId,
                        UserId,
                        Success,
                        Reason,
                        ServerError}, this.GetWorkflowAssignmentsForWorkflowAndUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to bm when bm is set.
        /// </summary>
        private void OnGetWorkflowAssignmentsForWorkflowAndUserOperationCompleted(object arg) {
            if ((this.bm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bm(this, new GetWorkflowAssignmentsForWorkflowAndUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Delete operation that returns no value and reports its outcome only through three ref
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DeleteWorkflowAssignmentsForDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteWorkflowAssignmentsForDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, ref bool Success, ref string Reason, ref string ServerError) {
            // All seven values are sent, including the caller's current Success, Reason and
            // ServerError.
            object[] results = this.Invoke("DeleteWorkflowAssignmentsForDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError});
            // With no return value, every index shifts down by one compared with the assignment
            // lookups: Success is at 0, Reason at 1 and ServerError at 2. Reading index 3 here
            // would go out of range.
            Success = ((bool)(results[0]));
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void DeleteWorkflowAssignmentsForDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError) {
            this.DeleteWorkflowAssignmentsForDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Same starter pattern; the ref values go out by value.
        /// </summary>
        public void DeleteWorkflowAssignmentsForDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.DeleteWorkflowAssignmentsForDocumentOperationCompleted == null)) {
                this.DeleteWorkflowAssignmentsForDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteWorkflowAssignmentsForDocumentOperationCompleted);
            }
            this.InvokeAsync("DeleteWorkflowAssignmentsForDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError}, this.DeleteWorkflowAssignmentsForDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the delete outcome to bn when bn is set.
        /// </summary>
        private void OnDeleteWorkflowAssignmentsForDocumentOperationCompleted(object arg) {
            if ((this.bn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bn(this, new DeleteWorkflowAssignmentsForDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Updates a document's workflow task status and returns an FS4Document.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/SetDocumentWorkflowTaskStatus", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentWorkflowTaskStatus(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string WorkflowTaskStatus, ref bool Success, ref string Reason, ref string ServerError) {
            // WorkflowTaskStatus travels as plain text; nothing here checks it against a fixed set
            // of values.
            object[] results = this.Invoke("SetDocumentWorkflowTaskStatus", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        WorkflowTaskStatus,
                        Success,
                        Reason,
                        ServerError});
            // Return value at 0, so Success is at 1, Reason at 2 and ServerError at 3.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The document cast accepts null, so the returned FS4Document may be null.
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void SetDocumentWorkflowTaskStatusAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string WorkflowTaskStatus, bool Success, string Reason, string ServerError) {
            this.SetDocumentWorkflowTaskStatusAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, WorkflowTaskStatus, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Eight operation values plus userState; the ref values go out by value.
        /// </summary>
        public void SetDocumentWorkflowTaskStatusAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string WorkflowTaskStatus, bool Success, string Reason, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.SetDocumentWorkflowTaskStatusOperationCompleted == null)) {
                this.SetDocumentWorkflowTaskStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentWorkflowTaskStatusOperationCompleted);
            }
            this.InvokeAsync("SetDocumentWorkflowTaskStatus", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        WorkflowTaskStatus,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentWorkflowTaskStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the status update outcome to bo when bo is set.
        /// </summary>
        private void OnSetDocumentWorkflowTaskStatusOperationCompleted(object arg) {
            if ((this.bo != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bo(this, new SetDocumentWorkflowTaskStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an FS4WorkflowAssignment object, which is serialized as a nested element.
        /// HistoryXML is a string, so any markup in it is escaped as text rather than embedded as
        /// XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/AssignWorkflowTask", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document AssignWorkflowTask(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, FS4WorkflowAssignment WorkflowAssignment, string HistoryXML, int ByUserId, ref bool Success, ref string Reason, ref string ServerError) {
            // Ten values are sent; ByUserId comes after HistoryXML and before the three ref
            // values, and this order has to match the operation.
            object[] results = this.Invoke("AssignWorkflowTask", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        WorkflowAssignment,
                        HistoryXML,
                        ByUserId,
                        Success,
                        Reason,
                        ServerError});
            // Same unpack layout as SetDocumentWorkflowTaskStatus: the document at 0, then
            // Success, Reason and ServerError.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The document returned here may be null.
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void AssignWorkflowTaskAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, FS4WorkflowAssignment WorkflowAssignment, string HistoryXML, int ByUserId, bool Success, string Reason, string ServerError) {
            this.AssignWorkflowTaskAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, WorkflowAssignment, HistoryXML, ByUserId, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The assignment object is placed in the request array by reference and serialized when
        /// the message is written, so changing it before the send may change what goes out.
        /// </summary>
        public void AssignWorkflowTaskAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, FS4WorkflowAssignment WorkflowAssignment, string HistoryXML, int ByUserId, bool Success, string Reason, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.AssignWorkflowTaskOperationCompleted == null)) {
                this.AssignWorkflowTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssignWorkflowTaskOperationCompleted);
            }
            this.InvokeAsync("AssignWorkflowTask", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        WorkflowAssignment,
                        HistoryXML,
                        ByUserId,
                        Success,
                        Reason,
                        ServerError}, this.AssignWorkflowTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the assignment outcome to bp when bp is set.
        /// </summary>
        private void OnAssignWorkflowTaskOperationCompleted(object arg) {
            if ((this.bp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bp(this, new AssignWorkflowTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns two counts through ref parameters instead of a return value, with Success and
        /// ServerError but no Reason.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/CountOverdueWorkflowTasksForUser", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CountOverdueWorkflowTasksForUser(System.Guid SessionId, int UserId, ref int OverDueCount, ref int DueTodayCount, ref bool Success, ref string ServerError) {
            // Both counts are sent in as well; their incoming values are part of the request.
            object[] results = this.Invoke("CountOverdueWorkflowTasksForUser", new object[] {
                        SessionId,
                        UserId,
                        OverDueCount,
                        DueTodayCount,
                        Success,
                        ServerError});
            // The counts take indices 0 and 1, Success index 2 and ServerError index 3. For
            // example, a reply of [3, 1, true, ""] sets OverDueCount to 3 and DueTodayCount to 1.
            OverDueCount = ((int)(results[0]));
            DueTodayCount = ((int)(results[1]));
            Success = ((bool)(results[2]));
            ServerError = ((string)(results[3]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void CountOverdueWorkflowTasksForUserAsync(System.Guid SessionId, int UserId, int OverDueCount, int DueTodayCount, bool Success, string ServerError) {
            this.CountOverdueWorkflowTasksForUserAsync(SessionId, UserId, OverDueCount, DueTodayCount, Success, ServerError, null);
        }
        
        /// <summary>
        /// The counts and flags go out by value, and the server's values come back only through the
        /// completion args.
        /// </summary>
        public void CountOverdueWorkflowTasksForUserAsync(System.Guid SessionId, int UserId, int OverDueCount, int DueTodayCount, bool Success, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.CountOverdueWorkflowTasksForUserOperationCompleted == null)) {
                this.CountOverdueWorkflowTasksForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCountOverdueWorkflowTasksForUserOperationCompleted);
            }
            this.InvokeAsync("CountOverdueWorkflowTasksForUser", new object[] {
                        SessionId,
                        UserId,
                        OverDueCount,
                        DueTodayCount,
                        Success,
                        ServerError}, this.CountOverdueWorkflowTasksForUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the count outcome to bq when bq is set.
        /// </summary>
        private void OnCountOverdueWorkflowTasksForUserOperationCompleted(object arg) {
            if ((this.bq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bq(this, new CountOverdueWorkflowTasksForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The base64Binary data type makes the byte array travel as base64 text, about four
        /// characters for every three bytes. For example, 3000 bytes become 4000 characters in the
        /// message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/UploadTempFile", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadTempFile(ref string ServerTempFileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data, ref string ServerError) {
            // Unlike most operations here, no SessionId is sent; the request is only the file
            // name, the data and ServerError.
            object[] results = this.Invoke("UploadTempFile", new object[] {
                        ServerTempFileName,
                        data,
                        ServerError});
            // The caller's ServerTempFileName is replaced by the reply's value at index 0, and
            // ServerError comes from index 1.
            ServerTempFileName = ((string)(results[0]));
            ServerError = ((string)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void UploadTempFileAsync(string ServerTempFileName, byte[] data, string ServerError) {
            this.UploadTempFileAsync(ServerTempFileName, data, ServerError, null);
        }
        
        /// <summary>
        /// The data array is serialized when the message is sent, so it should not be changed until
        /// the call completes.
        /// </summary>
        public void UploadTempFileAsync(string ServerTempFileName, byte[] data, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.UploadTempFileOperationCompleted == null)) {
                this.UploadTempFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadTempFileOperationCompleted);
            }
            this.InvokeAsync("UploadTempFile", new object[] {
                        ServerTempFileName,
                        data,
                        ServerError}, this.UploadTempFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the upload outcome to br when br is set.
        /// </summary>
        private void OnUploadTempFileOperationCompleted(object arg) {
            if ((this.br != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.br(this, new UploadTempFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks for a container item by ContainerName and ItemName and gets back a server file name
        /// and size through ref parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/PrepareToDownloadContainerItem", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PrepareToDownloadContainerItem(System.Guid SessionId, string ContainerName, string ItemName, ref string ServerFileName, ref long ServerFileSize, ref string ServerError) {
            // The caller's ServerFileName and ServerFileSize are sent as well, because ref values
            // travel in both directions.
            object[] results = this.Invoke("PrepareToDownloadContainerItem", new object[] {
                        SessionId,
                        ContainerName,
                        ItemName,
                        ServerFileName,
                        ServerFileSize,
                        ServerError});
            // With no return value, ServerFileName is at 0, ServerFileSize at 1 and ServerError at
            // 2.
            ServerFileName = ((string)(results[0]));
            // Unboxing with (long) needs a boxed long at index 1; the 64-bit size holds values
            // above the int range.
            ServerFileSize = ((long)(results[1]));
            ServerError = ((string)(results[2]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void PrepareToDownloadContainerItemAsync(System.Guid SessionId, string ContainerName, string ItemName, string ServerFileName, long ServerFileSize, string ServerError) {
            this.PrepareToDownloadContainerItemAsync(SessionId, ContainerName, ItemName, ServerFileName, ServerFileSize, ServerError, null);
        }
        
        /// <summary>
        /// The name and size go out by value, and the server's values come back only through the
        /// completion args.
        /// </summary>
        public void PrepareToDownloadContainerItemAsync(System.Guid SessionId, string ContainerName, string ItemName, string ServerFileName, long ServerFileSize, string ServerError, object userState) {
            // Created once per instance, then reused.
            if ((this.PrepareToDownloadContainerItemOperationCompleted == null)) {
                this.PrepareToDownloadContainerItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareToDownloadContainerItemOperationCompleted);
            }
            this.InvokeAsync("PrepareToDownloadContainerItem", new object[] {
                        SessionId,
                        ContainerName,
                        ItemName,
                        ServerFileName,
                        ServerFileSize,
                        ServerError}, this.PrepareToDownloadContainerItemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to bs when bs is set.
        /// </summary>
        private void OnPrepareToDownloadContainerItemOperationCompleted(object arg) {
            if ((this.bs != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bs(this, new PrepareToDownloadContainerItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns one chunk of a server file; the return attribute makes the byte array come back
        /// as base64 text that is decoded into bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DownloadFileChunk", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DownloadFileChunk(string ServerFileName, long Offset, ref int ChunkSize, ref string ServerError) {
            // Offset is a long, so positions past the int range can be requested, and ChunkSize is
            // sent as the caller's requested size.
            object[] results = this.Invoke("DownloadFileChunk", new object[] {
                        ServerFileName,
                        Offset,
                        ChunkSize,
                        ServerError});
            // ChunkSize is overwritten with the reply's value. A caller that advances Offset
            // should use this updated value; for example, Offset 0 with a reply ChunkSize of 4096
            // makes the next Offset 4096.
            ChunkSize = ((int)(results[1]));
            // ServerError is at index 2 because the chunk bytes take index 0.
            ServerError = ((string)(results[2]));
            // The chunk array may be null, and its length need not equal the requested ChunkSize,
            // so callers should check both.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload; the updated ChunkSize then arrives only
        /// through the completion args.
        /// </summary>
        public void DownloadFileChunkAsync(string ServerFileName, long Offset, int ChunkSize, string ServerError) {
            this.DownloadFileChunkAsync(ServerFileName, Offset, ChunkSize, ServerError, null);
        }
    }
}

#pragma warning restore 1591
