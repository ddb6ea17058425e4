/*
 * Wraps a set of SOAP operations on a remote document service in synchronous and event-based
 * asynchronous client methods, built on the Invoke and InvokeAsync methods of
 * SoapHttpClientProtocol. Each synchronous method packs its arguments into an object array in
 * parameter order. It then unpacks the reply array, which holds any return value first and the ref
 * parameters after it in order. Each short async overload forwards to a fuller overload with a
 * null user state. The fuller overloads shown create one SendOrPostCallback per operation on first
 * use and reuse it, and the matching On...OperationCompleted method raises the typed completion
 * event only when a handler is attached. Some completion events keep their handlers in private
 * fields through SubscribeHandler and UnsubscribeHandler, while the rest are plain field-like
 * events.
 */
#pragma warning disable 1591

namespace CyvaVik.TorteZo {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        // The fields that hold the handlers of the events below.
        private SetDocumentClassificationCompletedEventHandler eh;
        /// <summary>
        /// The event accessors pass this field and the ones below it by ref, as they do eh, so the
        /// helper methods can store a different delegate in the field itself and not just in a
        /// copy.
        /// </summary>
        private SetDocumentRetentionDateCompletedEventHandler ei;
        private SetDocumentIndexValuesXMLCompletedEventHandler ej;
        private ReviseMinorDocumentCompletedEventHandler eu;
        private CountDocumentsInIntrayFolderCompletedEventHandler ev;
        
        /// <remarks/>
        public event SetDocumentClassificationCompletedEventHandler SetDocumentClassificationCompleted { add { SubscribeHandler(ref eh, value); } remove { UnsubscribeHandler(ref eh, value); } }
        
        /// <remarks/>
        public event SetDocumentRetentionDateCompletedEventHandler SetDocumentRetentionDateCompleted { add { SubscribeHandler(ref ei, value); } remove { UnsubscribeHandler(ref ei, value); } }
        
        /// <remarks/>
        public event SetDocumentIndexValuesXMLCompletedEventHandler SetDocumentIndexValuesXMLCompleted { add { SubscribeHandler(ref ej, value); } remove { UnsubscribeHandler(ref ej, value); } }
        
        /// <remarks/>
        public event SetDocumentWorkflowHistoryXMLCompletedEventHandler SetDocumentWorkflowHistoryXMLCompleted;
        
        /// <remarks/>
        public event MoveDocumentPeriodCompletedEventHandler MoveDocumentPeriodCompleted;
        
        /// <remarks/>
        public event SetDocumentAlwaysCurrentCompletedEventHandler SetDocumentAlwaysCurrentCompleted;
        
        /// <remarks/>
        public event SetDocumentFolderIdCompletedEventHandler SetDocumentFolderIdCompleted;
        
        /// <remarks/>
        public event SetDocumentScheduleForOCRCompletedEventHandler SetDocumentScheduleForOCRCompleted;
        
        /// <remarks/>
        public event SetDocumentCheckOutFieldsCompletedEventHandler SetDocumentCheckOutFieldsCompleted;
        
        /// <remarks/>
        public event ReloadDocumentCompletedEventHandler ReloadDocumentCompleted;
        
        /// <remarks/>
        public event DeleteDocumentIndexValuesCompletedEventHandler DeleteDocumentIndexValuesCompleted;
        
        /// <remarks/>
        public event AddDocumentIndexFieldCompletedEventHandler AddDocumentIndexFieldCompleted;
        
        /// <remarks/>
        public event ReviseAuditDocumentCompletedEventHandler ReviseAuditDocumentCompleted;
        
        /// <remarks/>
        public event ReviseMinorDocumentCompletedEventHandler ReviseMinorDocumentCompleted { add { SubscribeHandler(ref eu, value); } remove { UnsubscribeHandler(ref eu, value); } }
        
        /// <remarks/>
        public event CountDocumentsInIntrayFolderCompletedEventHandler CountDocumentsInIntrayFolderCompleted { add { SubscribeHandler(ref ev, value); } remove { UnsubscribeHandler(ref ev, value); } }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.docstore.example/ListData_RestoreFromExternalDataSource", RequestNamespace="http://services.docstore.example/", ResponseNamespace="http://services.docstore.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ListData_RestoreFromExternalDataSource(System.Guid SessionId, ref BRAVOVIA_ListDataWeb ListDataWeb, ref string ServerError) {
            // Invoke sends the request and waits for the reply. The operation returns void, so the
            // array holds only the two ref parameters: ListDataWeb at index 0 and ServerError at
            // index 1. The values the caller passes in for both are sent in the request as well.
            object[] results = this.Invoke("ListData_RestoreFromExternalDataSource", new object[] {
                        SessionId,
                        ListDataWeb,
                        ServerError});
            // Both ref arguments are overwritten with the reply values, so the caller's
            // ListDataWeb variable ends up pointing at the object deserialized from the reply, not
            // the one it passed in.
            ListDataWeb = ((BRAVOVIA_ListDataWeb)(results[0]));
            ServerError = ((string)(results[1]));
        }
        
        /// <remarks/>
        public void ListData_RestoreFromExternalDataSourceAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string ServerError) {
            // The ref parameters of the synchronous method are plain values here, so any values
            // the service sends back reach the caller only through the completion event's results.
            this.ListData_RestoreFromExternalDataSourceAsync(SessionId, ListDataWeb, ServerError, null);
        }
        
        /// <remarks/>
        public void ListData_RestoreFromExternalDataSourceAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string ServerError, object userState) {
            // The callback delegate is built on the first async call and kept in the field, so
            // later calls reuse that one instance.
            if ((this.ListData_RestoreFromExternalDataSourceOperationCompleted == null)) {
                this.ListData_RestoreFromExternalDataSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListData_RestoreFromExternalDataSourceOperationCompleted);
            }
            // InvokeAsync returns without waiting for the reply. When the reply arrives, the
            // cached callback runs with the userState given here, which lets a caller tell
            // overlapping calls apart.
            this.InvokeAsync("ListData_RestoreFromExternalDataSource", new object[] {
                        SessionId,
                        ListDataWeb,
                        ServerError}, this.ListData_RestoreFromExternalDataSourceOperationCompleted, userState);
        }
        
        private void OnListData_RestoreFromExternalDataSourceOperationCompleted(object arg) {
            // If no handler is attached when the reply arrives, the result is dropped, along with
            // any error it carries, and nothing reports it.
            if ((this.ListData_RestoreFromExternalDataSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, error, cancel flag and user state are passed on
                // unchanged. With no error, Results has the same layout the synchronous method
                // reads: ListDataWeb at 0 and ServerError at 1.
                this.ListData_RestoreFromExternalDataSourceCompleted(this, new ListData_RestoreFromExternalDataSourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.docstore.example/GetWindowsPrincipal", RequestNamespace="http://services.docstore.example/", ResponseNamespace="http://services.docstore.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetWindowsPrincipal() {
            // The operation takes no arguments, so an empty array is sent, and the one reply value
            // at index 0 is cast to the returned string.
            object[] results = this.Invoke("GetWindowsPrincipal", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetWindowsPrincipalAsync() {
            // Forwards with a null user state to the overload that takes one.
            this.GetWindowsPrincipalAsync(null);
        }
        
        /// <remarks/>
        public void GetWindowsPrincipalAsync(object userState) {
            if ((this.GetWindowsPrincipalOperationCompleted == null)) {
                this.GetWindowsPrincipalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWindowsPrincipalOperationCompleted);
            }
            // Follows the same lazy callback pattern as the other async calls but sends an empty
            // argument array.
            this.InvokeAsync("GetWindowsPrincipal", new object[0], this.GetWindowsPrincipalOperationCompleted, userState);
        }
        
        private void OnGetWindowsPrincipalOperationCompleted(object arg) {
            if ((this.GetWindowsPrincipalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array passed here holds the principal string at index 0 when the
                // call succeeds.
                this.GetWindowsPrincipalCompleted(this, new GetWindowsPrincipalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.docstore.example/CountDocumentsInSearchIntrayFolder", RequestNamespace="http://services.docstore.example/", ResponseNamespace="http://services.docstore.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CountDocumentsInSearchIntrayFolder(System.Guid SessionId, System.Guid FolderId, string SearchClause, ref string ServerError) {
            // The reply holds the int count at index 0 and ServerError at index 1. ServerError is
            // sent in the request too, because a ref parameter travels in both directions.
            object[] results = this.Invoke("CountDocumentsInSearchIntrayFolder", new object[] {
                        SessionId,
                        FolderId,
                        SearchClause,
                        ServerError});
            // ServerError is assigned before the count is returned, so the caller sees the
            // service's error text even when a count comes back. If Invoke throws on a SOAP fault,
            // neither line runs and the caller's ServerError keeps its old value.
            ServerError = ((string)(results[1]));
            // The unboxing cast succeeds only when index 0 holds an int, which is the operation's
            // declared return type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CountDocumentsInSearchIntrayFolderAsync(System.Guid SessionId, System.Guid FolderId, string SearchClause, string ServerError) {
            // Forwards with a null user state; the ServerError given here is sent by value and is
            // not updated in place.
            this.CountDocumentsInSearchIntrayFolderAsync(SessionId, FolderId, SearchClause, ServerError, null);
        }
        
        /// <remarks/>
        public void CountDocumentsInSearchIntrayFolderAsync(System.Guid SessionId, System.Guid FolderId, string SearchClause, string ServerError, object userState) {
            if ((this.CountDocumentsInSearchIntrayFolderOperationCompleted == null)) {
                this.CountDocumentsInSearchIntrayFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCountDocumentsInSearchIntrayFolderOperationCompleted);
            }
            // Sends the same four values, in the same order, as the synchronous call.
            this.InvokeAsync("CountDocumentsInSearchIntrayFolder", new object[] {
                        SessionId,
                        FolderId,
                        SearchClause,
                        ServerError}, this.CountDocumentsInSearchIntrayFolderOperationCompleted, userState);
        }
        
        private void OnCountDocumentsInSearchIntrayFolderOperationCompleted(object arg) {
            if ((this.CountDocumentsInSearchIntrayFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no error, Results holds the count at index 0 and ServerError at index 1.
                this.CountDocumentsInSearchIntrayFolderCompleted(this, new CountDocumentsInSearchIntrayFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.docstore.example/GetDocumentsInIntrayFolder", RequestNamespace="http://services.docstore.example/", ResponseNamespace="http://services.docstore.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document[] GetDocumentsInIntrayFolder(System.Guid SessionId, System.Guid FolderId, int MaxCount, ref string ServerError) {
            // MaxCount is sent as given. Nothing here checks it for zero or negative values, so
            // the service decides how to treat them.
            object[] results = this.Invoke("GetDocumentsInIntrayFolder", new object[] {
                        SessionId,
                        FolderId,
                        MaxCount,
                        ServerError});
            // As in the count methods, the text at index 1 is copied back before the array at
            // index 0 is returned.
            ServerError = ((string)(results[1]));
            // Index 0 is cast to the document array deserialized from the reply.
            return ((FS4Document[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentsInIntrayFolderAsync(System.Guid SessionId, System.Guid FolderId, int MaxCount, string ServerError) {
            // Forwards with a null user state to the overload that takes one.
            this.GetDocumentsInIntrayFolderAsync(SessionId, FolderId, MaxCount, ServerError, null);
        }
        
        /// <remarks/>
        public void GetDocumentsInIntrayFolderAsync(System.Guid SessionId, System.Guid FolderId, int MaxCount, string ServerError, object userState) {
            if ((this.GetDocumentsInIntrayFolderOperationCompleted == null)) {
                this.GetDocumentsInIntrayFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentsInIntrayFolderOperationCompleted);
            }
            // The argument order matches the synchronous method, so the request body is the same
            // either way.
            this.InvokeAsync("GetDocumentsInIntrayFolder", new object[] {
                        SessionId,
                        FolderId,
                        MaxCount,
                        ServerError}, this.GetDocumentsInIntrayFolderOperationCompleted, userState);
        }
        
        private void OnGetDocumentsInIntrayFolderOperationCompleted(object arg) {
            if ((this.GetDocumentsInIntrayFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no error, Results carries the document array at index 0 and ServerError at
                // index 1.
                this.GetDocumentsInIntrayFolderCompleted(this, new GetDocumentsInIntrayFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.docstore.example/GetDocumentsInSearchIntrayFolder", RequestNamespace="http://services.docstore.example/", ResponseNamespace="http://services.docstore.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document[] GetDocumentsInSearchIntrayFolder(System.Guid SessionId, System.Guid FolderId, string SearchClause, int MaxCount, ref string ServerError) {
            // The order of the array must match this method's parameter list, because Invoke pairs
            // values with the declared parameters by position. Swapping SearchClause and MaxCount,
            // for example, would put a string where the int is expected.
            object[] results = this.Invoke("GetDocumentsInSearchIntrayFolder", new object[] {
                        SessionId,
                        FolderId,
                        SearchClause,
                        MaxCount,
                        ServerError});
            // Copies the service's error text back before returning, matching
            // GetDocumentsInIntrayFolder.
            ServerError = ((string)(results[1]));
            return ((FS4Document[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentsInSearchIntrayFolderAsync(System.Guid SessionId, System.Guid FolderId, string SearchClause, int MaxCount, string ServerError) {
            // Forwards with a null user state to the overload that takes one.
            this.GetDocumentsInSearchIntrayFolderAsync(SessionId, FolderId, SearchClause, MaxCount, ServerError, null);
        }
        
        /// <remarks/>
        public void GetDocumentsInSearchIntrayFolderAsync(System.Guid SessionId, System.Guid FolderId, string SearchClause, int MaxCount, string ServerError, object userState) {
            if ((this.GetDocumentsInSearchIntrayFolderOperationCompleted == null)) {
                this.GetDocumentsInSearchIntrayFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentsInSearchIntrayFolderOperationCompleted);
            }
            // Sends the search clause and limit in the same positions as the synchronous call.
            this.InvokeAsync("GetDocumentsInSearchIntrayFolder", new object[] {
                        SessionId,
                        FolderId,
                        SearchClause,
                        MaxCount,
                        ServerError}, this.GetDocumentsInSearchIntrayFolderOperationCompleted, userState);
        }
        
        private void OnGetDocumentsInSearchIntrayFolderOperationCompleted(object arg) {
            if ((this.GetDocumentsInSearchIntrayFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no error, Results holds the matching documents at index 0 and ServerError
                // at index 1.
                this.GetDocumentsInSearchIntrayFolderCompleted(this, new GetDocumentsInSearchIntrayFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.docstore.example/CountDocumentsInSearch", RequestNamespace="http://services.docstore.example/", ResponseNamespace="http://services.docstore.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CountDocumentsInSearch(System.Guid SessionId, string SearchCriteria, int Year, int Period, ref string ServerError) {
            // Year and Period are sent as plain ints without range checks. The reply holds the
            // count at index 0 and ServerError at index 1.
            object[] results = this.Invoke("CountDocumentsInSearch", new object[] {
                        SessionId,
                        SearchCriteria,
                        Year,
                        Period,
                        ServerError});
            // Updates ServerError before the count is returned, following the same order as the
            // other count methods.
            ServerError = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CountDocumentsInSearchAsync(System.Guid SessionId, string SearchCriteria, int Year, int Period, string ServerError) {
            // Forwards with a null user state to the overload that adds userState, the same
            // pattern as the other short async methods.
            this.CountDocumentsInSearchAsync(SessionId, SearchCriteria, Year, Period, ServerError, null);
        }
    }
}

#pragma warning restore 1591
