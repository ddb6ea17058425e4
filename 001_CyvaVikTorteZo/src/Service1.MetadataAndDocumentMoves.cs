/*
 * Client-side SOAP calls to a document service for in-trays, metadata fields, audit entries and
 * document moves, renames and edits, built on SoapHttpClientProtocol. Most operations come as a
 * blocking method that calls Invoke and copies the response array back into ref parameters, Async
 * overloads that call InvokeAsync, and a private completion handler. Each handler wraps the raw
 * InvokeCompletedEventArgs in an operation-specific args object and passes it to a two-letter
 * field, if that field is set. The SendOrPostCallback fields are created on first use and reused
 * after that. The Async overloads rely on the attribute of the blocking method with the same name.
 */
namespace CyvaVik.TorteZo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts ShareIntray without blocking and returns at once, before any request finishes.
        /// userState comes back unchanged in the completion args, so a caller with several calls in
        /// flight can match each result to its request. ServerError is sent to the server as an
        /// input value, just like the blocking methods send their ref parameters.
        /// </summary>
        public void ShareIntrayAsync(System.Guid SessionId, System.Guid FolderID, string ShareString, string ServerError, object userState) {
            // The callback is created the first time only and kept in the field, so later calls
            // reuse the same SendOrPostCallback and do not allocate a new one.
            if ((this.ShareIntrayOperationCompleted == null)) {
                this.ShareIntrayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnShareIntrayOperationCompleted);
            }
            // InvokeAsync finds the SOAP action and wrapper element by the name "ShareIntray", so
            // this string must match a method on this class that has a
            // SoapDocumentMethodAttribute. The array must list the values in the order the server
            // expects them.
            this.InvokeAsync("ShareIntray", new object[] {
                        SessionId,
                        FolderID,
                        ShareString,
                        ServerError}, this.ShareIntrayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes, on the synchronization context that was current when the
        /// call began (for example the UI thread). It is called whether the call succeeded, failed
        /// or was cancelled, and those outcomes are read from the args rather than thrown here.
        /// </summary>
        private void OnShareIntrayOperationCompleted(object arg) {
            // If dm was never set, the result is silently dropped and nothing is raised, even for
            // a failed call.
            if ((this.dm != null)) {
                // The base class always passes an InvokeCompletedEventArgs here, so this cast
                // follows the InvokeAsync contract.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array goes into the typed args unchanged, along with Error,
                // Cancelled and the caller's userState, so the handler can read the outcome from
                // one object.
                this.dm(this, new ShareIntrayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first argument is the SOAPAction header value. Literal use with Wrapped style puts
        /// the parameters inside one element named after the method, in the given request
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/DeleteIntrayAndContents", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteIntrayAndContents(System.Guid SessionId, System.Guid FolderID, ref string ServerError) {
            // Blocks until the response arrives. A SOAP fault or transport failure surfaces as an
            // exception from Invoke, and then ServerError is left as the caller passed it. The
            // current ServerError value is sent too, because a ref parameter is both an input and
            // an output.
            object[] results = this.Invoke("DeleteIntrayAndContents", new object[] {
                        SessionId,
                        FolderID,
                        ServerError});
            // The method returns void, so the response array holds only the ref parameters.
            // ServerError is therefore at index 0, not 1.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Same as the overload below with a null userState. With null, the completion args cannot
        /// tell apart two overlapping calls of this operation.
        /// </summary>
        public void DeleteIntrayAndContentsAsync(System.Guid SessionId, System.Guid FolderID, string ServerError) {
            this.DeleteIntrayAndContentsAsync(SessionId, FolderID, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of DeleteIntrayAndContents. Its result reaches the caller only
        /// through dn.
        /// </summary>
        public void DeleteIntrayAndContentsAsync(System.Guid SessionId, System.Guid FolderID, string ServerError, object userState) {
            // Lazily creates the shared completion callback the first time it is needed.
            if ((this.DeleteIntrayAndContentsOperationCompleted == null)) {
                this.DeleteIntrayAndContentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteIntrayAndContentsOperationCompleted);
            }
            // The name string links this call to the attribute on the blocking
            // DeleteIntrayAndContents. Renaming that method without changing this string would
            // break the call.
            this.InvokeAsync("DeleteIntrayAndContents", new object[] {
                        SessionId,
                        FolderID,
                        ServerError}, this.DeleteIntrayAndContentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Marshals the finished DeleteIntrayAndContents call into its own args type and passes it
        /// to dn.
        /// </summary>
        private void OnDeleteIntrayAndContentsOperationCompleted(object arg) {
            // With no value in dn, the completion is ignored.
            if ((this.dn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dn(this, new DeleteIntrayAndContentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the list of FS4MetadataField entries for one metadata id, plus the server's
        /// error text in ServerError.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/GetMetadataFields", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4MetadataField[] GetMetadataFields(System.Guid SessionId, System.Guid MetadataId, ref string ServerError) {
            // Three values go out: the session, the metadata id and the current ServerError.
            object[] results = this.Invoke("GetMetadataFields", new object[] {
                        SessionId,
                        MetadataId,
                        ServerError});
            // With a return value, index 0 holds that value and ref parameters follow in
            // declaration order. So ServerError is read from index 1 here, while void methods in
            // this class read it from index 0.
            ServerError = ((string)(results[1]));
            // The cast is to the array type. If the response contains no array element, this
            // returns null rather than an empty array, so callers should check for both.
            return ((FS4MetadataField[])(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void GetMetadataFieldsAsync(System.Guid SessionId, System.Guid MetadataId, string ServerError) {
            this.GetMetadataFieldsAsync(SessionId, MetadataId, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form. The field array is delivered inside the args passed to dp.
        /// </summary>
        public void GetMetadataFieldsAsync(System.Guid SessionId, System.Guid MetadataId, string ServerError, object userState) {
            // Created once and reused by later calls.
            if ((this.GetMetadataFieldsOperationCompleted == null)) {
                this.GetMetadataFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMetadataFieldsOperationCompleted);
            }
            // These values must stay in the same order as in the blocking GetMetadataFields,
            // because both map to one wrapper element.
            this.InvokeAsync("GetMetadataFields", new object[] {
                        SessionId,
                        MetadataId,
                        ServerError}, this.GetMetadataFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion in GetMetadataFieldsCompletedEventArgs before it is passed on.
        /// </summary>
        private void OnGetMetadataFieldsOperationCompleted(object arg) {
            // If dp is unset, the fetched fields are discarded.
            if ((this.dp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dp(this, new GetMetadataFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one field's list items to the server as a string. XmlSerializer writes a string as
        /// escaped text content, so any markup in ListItemsXML travels as characters, not as child
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/UpdateMetadataListItems", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateMetadataListItems(System.Guid SessionId, System.Guid MetadataId, System.Guid FieldId, string ListItemsXML, ref string ServerError) {
            // Five values go out in declaration order. ListItemsXML is sent unchanged as a string,
            // with no checking on this side.
            object[] results = this.Invoke("UpdateMetadataListItems", new object[] {
                        SessionId,
                        MetadataId,
                        FieldId,
                        ListItemsXML,
                        ServerError});
            // A void operation, so ServerError is the first and only entry in the response array.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void UpdateMetadataListItemsAsync(System.Guid SessionId, System.Guid MetadataId, System.Guid FieldId, string ListItemsXML, string ServerError) {
            this.UpdateMetadataListItemsAsync(SessionId, MetadataId, FieldId, ListItemsXML, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of UpdateMetadataListItems. Its completion is passed to dq.
        /// </summary>
        public void UpdateMetadataListItemsAsync(System.Guid SessionId, System.Guid MetadataId, System.Guid FieldId, string ListItemsXML, string ServerError, object userState) {
            // Creates the callback once and keeps it for reuse.
            if ((this.UpdateMetadataListItemsOperationCompleted == null)) {
                this.UpdateMetadataListItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMetadataListItemsOperationCompleted);
            }
            this.InvokeAsync("UpdateMetadataListItems", new object[] {
                        SessionId,
                        MetadataId,
                        FieldId,
                        ListItemsXML,
                        ServerError}, this.UpdateMetadataListItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in UpdateMetadataListItemsCompletedEventArgs.
        /// </summary>
        private void OnUpdateMetadataListItemsOperationCompleted(object arg) {
            // If dq is unset, nothing happens when the call completes.
            if ((this.dq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dq(this, new UpdateMetadataListItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Targets one field, chosen by MetadataId and FieldId, inside a metadata definition. The
        /// only value returned is the server's error text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/SetMetadataFieldIsIndexed", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetMetadataFieldIsIndexed(System.Guid SessionId, System.Guid MetadataId, System.Guid FieldId, ref string ServerError) {
            // Sends the session, both ids and the current ServerError, in that order.
            object[] results = this.Invoke("SetMetadataFieldIsIndexed", new object[] {
                        SessionId,
                        MetadataId,
                        FieldId,
                        ServerError});
            // No return value, so ServerError is at index 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void SetMetadataFieldIsIndexedAsync(System.Guid SessionId, System.Guid MetadataId, System.Guid FieldId, string ServerError) {
            this.SetMetadataFieldIsIndexedAsync(SessionId, MetadataId, FieldId, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form. It shares the action name and parameter order with the blocking
        /// method.
        /// </summary>
        public void SetMetadataFieldIsIndexedAsync(System.Guid SessionId, System.Guid MetadataId, System.Guid FieldId, string ServerError, object userState) {
            // The callback is created once and reused on later calls.
            if ((this.SetMetadataFieldIsIndexedOperationCompleted == null)) {
                this.SetMetadataFieldIsIndexedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMetadataFieldIsIndexedOperationCompleted);
            }
            this.InvokeAsync("SetMetadataFieldIsIndexed", new object[] {
                        SessionId,
                        MetadataId,
                        FieldId,
                        ServerError}, this.SetMetadataFieldIsIndexedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the result of SetMetadataFieldIsIndexed to dr as
        /// SetMetadataFieldIsIndexedCompletedEventArgs.
        /// </summary>
        private void OnSetMetadataFieldIsIndexedOperationCompleted(object arg) {
            // If dr is unset, the completion is dropped.
            if ((this.dr != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dr(this, new SetMetadataFieldIsIndexedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session, LoginName, Action and ObjectName as plain strings. The server decides
        /// what an audit entry contains, so this side does no validation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/InsertAuditEntry", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertAuditEntry(System.Guid SessionId, string LoginName, string Action, string ObjectName, ref string ServerError) {
            // The strings go out as they are. A null string is still part of the array, and the
            // serializer decides how it appears on the wire.
            object[] results = this.Invoke("InsertAuditEntry", new object[] {
                        SessionId,
                        LoginName,
                        Action,
                        ObjectName,
                        ServerError});
            // ServerError is the only output and sits at index 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void InsertAuditEntryAsync(System.Guid SessionId, string LoginName, string Action, string ObjectName, string ServerError) {
            this.InsertAuditEntryAsync(SessionId, LoginName, Action, ObjectName, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of InsertAuditEntry. The caller learns of failure only through the
        /// Error property of the args passed to ds.
        /// </summary>
        public void InsertAuditEntryAsync(System.Guid SessionId, string LoginName, string Action, string ObjectName, string ServerError, object userState) {
            // Created on first use, then shared.
            if ((this.InsertAuditEntryOperationCompleted == null)) {
                this.InsertAuditEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertAuditEntryOperationCompleted);
            }
            this.InvokeAsync("InsertAuditEntry", new object[] {
                        SessionId,
                        LoginName,
                        Action,
                        ObjectName,
                        ServerError}, this.InsertAuditEntryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in InsertAuditEntryCompletedEventArgs for ds.
        /// </summary>
        private void OnInsertAuditEntryOperationCompleted(object arg) {
            // If ds is unset, the completion is ignored.
            if ((this.ds != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ds(this, new InsertAuditEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Identifies a document by DocumentId together with DocumentYear and DocumentPeriod, all
        /// three sent as given. It returns the server's FS4Document along with Success, Reason and
        /// ServerError. The Success, Reason and ServerError values the caller passes in are sent to
        /// the server as well.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/DestroyDocument", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document DestroyDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, ref bool Success, ref string Reason, ref string ServerError) {
            // Seven values go out: the session, the id, the year, the period, then the three ref
            // parameters. The response carries only four values.
            object[] results = this.Invoke("DestroyDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError});
            // Index 1 holds Success, because index 0 is the returned document. For example, for
            // the response [doc, false, "locked", ""], Success becomes false.
            Success = ((bool)(results[1]));
            // Reason comes from index 2, the second ref parameter.
            Reason = ((string)(results[2]));
            // ServerError comes from index 3, the last ref parameter. The ref values are updated
            // before the document is returned.
            ServerError = ((string)(results[3]));
            // The document is read last from index 0. It may be null, so check Success before
            // using the document.
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void DestroyDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError) {
            this.DestroyDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of DestroyDocument. Success, Reason and ServerError are plain
        /// inputs here, and the outputs come back in the args passed to dt.
        /// </summary>
        public void DestroyDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError, object userState) {
            // Created once, then reused by later calls.
            if ((this.DestroyDocumentOperationCompleted == null)) {
                this.DestroyDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDestroyDocumentOperationCompleted);
            }
            // The array order must match the blocking DestroyDocument, because the name string
            // points to that method's SOAP mapping.
            this.InvokeAsync("DestroyDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError}, this.DestroyDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion into DestroyDocumentCompletedEventArgs.
        /// </summary>
        private void OnDestroyDocumentOperationCompleted(object arg) {
            // If dt is unset, the result is dropped.
            if ((this.dt != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dt(this, new DestroyDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same parameters and response layout as DestroyDocument, but under a different
        /// SOAP action. The server decides what that action does.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/MoveDocumentToDeletedItems", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document MoveDocumentToDeletedItems(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, ref bool Success, ref string Reason, ref string ServerError) {
            // Sends the same seven values, in the same order, as DestroyDocument.
            object[] results = this.Invoke("MoveDocumentToDeletedItems", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError});
            // Index 1 is Success, because index 0 is the returned document.
            Success = ((bool)(results[1]));
            // Reason comes from index 2.
            Reason = ((string)(results[2]));
            // ServerError comes from index 3.
            ServerError = ((string)(results[3]));
            // The returned document may be null, for example when Success is false.
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void MoveDocumentToDeletedItemsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError) {
            this.MoveDocumentToDeletedItemsAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of MoveDocumentToDeletedItems. Its completion is passed to du.
        /// </summary>
        public void MoveDocumentToDeletedItemsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError, object userState) {
            // Creates the callback once and keeps it.
            if ((this.MoveDocumentToDeletedItemsOperationCompleted == null)) {
                this.MoveDocumentToDeletedItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveDocumentToDeletedItemsOperationCompleted);
            }
            this.InvokeAsync("MoveDocumentToDeletedItems", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError}, this.MoveDocumentToDeletedItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in MoveDocumentToDeletedItemsCompletedEventArgs.
        /// </summary>
        private void OnMoveDocumentToDeletedItemsOperationCompleted(object arg) {
            // If du is unset, nothing is raised.
            if ((this.du != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.du(this, new MoveDocumentToDeletedItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds TargetFolderId after the year and period. The response keeps the four-entry layout
        /// of the other document operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/MoveDocumentToFolder", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document MoveDocumentToFolder(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid TargetFolderId, ref bool Success, ref string Reason, ref string ServerError) {
            // Eight values go out, with TargetFolderId fifth. Inserting a parameter anywhere but
            // at the end would shift every later value in this array.
            object[] results = this.Invoke("MoveDocumentToFolder", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        TargetFolderId,
                        Success,
                        Reason,
                        ServerError});
            // The extra input does not change the response layout: Success is still at index 1.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // Returns the document as the server reports it after the request.
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void MoveDocumentToFolderAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid TargetFolderId, bool Success, string Reason, string ServerError) {
            this.MoveDocumentToFolderAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, TargetFolderId, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of MoveDocumentToFolder. Its completion is passed to dv.
        /// </summary>
        public void MoveDocumentToFolderAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid TargetFolderId, bool Success, string Reason, string ServerError, object userState) {
            // Created on first use and reused afterwards.
            if ((this.MoveDocumentToFolderOperationCompleted == null)) {
                this.MoveDocumentToFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveDocumentToFolderOperationCompleted);
            }
            this.InvokeAsync("MoveDocumentToFolder", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        TargetFolderId,
                        Success,
                        Reason,
                        ServerError}, this.MoveDocumentToFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in MoveDocumentToFolderCompletedEventArgs for dv.
        /// </summary>
        private void OnMoveDocumentToFolderOperationCompleted(object arg) {
            // If dv is unset, the result is ignored.
            if ((this.dv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dv(this, new MoveDocumentToFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends eleven values, including the new file name, a read flag and an audit action
        /// string. It returns the FS4Document the server reports, plus the usual Success, Reason
        /// and ServerError.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/CopyDocumentToIntrayFolder", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document CopyDocumentToIntrayFolder(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid TargetFolderId, string NewFileName, bool MarkAsRead, string AuditAction, ref bool Success, ref string Reason, ref string ServerError) {
            // The order is eight plain inputs followed by the three ref parameters. The server
            // maps the values by this order inside the wrapper element.
            object[] results = this.Invoke("CopyDocumentToIntrayFolder", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        TargetFolderId,
                        NewFileName,
                        MarkAsRead,
                        AuditAction,
                        Success,
                        Reason,
                        ServerError});
            // Even with eleven inputs, the response holds only four entries, so Success is at
            // index 1.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The document at index 0 is the one the server returns for this operation, and it may
            // be null when the copy fails.
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void CopyDocumentToIntrayFolderAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid TargetFolderId, string NewFileName, bool MarkAsRead, string AuditAction, bool Success, string Reason, string ServerError) {
            this.CopyDocumentToIntrayFolderAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, TargetFolderId, NewFileName, MarkAsRead, AuditAction, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of CopyDocumentToIntrayFolder. Its outputs arrive through dw.
        /// </summary>
        public void CopyDocumentToIntrayFolderAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid TargetFolderId, string NewFileName, bool MarkAsRead, string AuditAction, bool Success, string Reason, string ServerError, object userState) {
            // Created once and reused.
            if ((this.CopyDocumentToIntrayFolderOperationCompleted == null)) {
                this.CopyDocumentToIntrayFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyDocumentToIntrayFolderOperationCompleted);
            }
            this.InvokeAsync("CopyDocumentToIntrayFolder", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        TargetFolderId,
                        NewFileName,
                        MarkAsRead,
                        AuditAction,
                        Success,
                        Reason,
                        ServerError}, this.CopyDocumentToIntrayFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in CopyDocumentToIntrayFolderCompletedEventArgs.
        /// </summary>
        private void OnCopyDocumentToIntrayFolderOperationCompleted(object arg) {
            // If dw is unset, the completion is dropped.
            if ((this.dw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dw(this, new CopyDocumentToIntrayFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends NewFileName as given, with no checks on this side, and returns the document the
        /// server reports afterwards.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/RenameDocument", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document RenameDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NewFileName, ref bool Success, ref string Reason, ref string ServerError) {
            // Eight values go out, with NewFileName in the fifth slot.
            object[] results = this.Invoke("RenameDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        NewFileName,
                        Success,
                        Reason,
                        ServerError});
            // Success is at index 1. Reason and ServerError follow at indexes 2 and 3.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void RenameDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NewFileName, bool Success, string Reason, string ServerError) {
            this.RenameDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, NewFileName, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of RenameDocument. Its completion is passed to dx.
        /// </summary>
        public void RenameDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NewFileName, bool Success, string Reason, string ServerError, object userState) {
            if ((this.RenameDocumentOperationCompleted == null)) {
                this.RenameDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameDocumentOperationCompleted);
            }
            this.InvokeAsync("RenameDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        NewFileName,
                        Success,
                        Reason,
                        ServerError}, this.RenameDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in RenameDocumentCompletedEventArgs.
        /// </summary>
        private void OnRenameDocumentOperationCompleted(object arg) {
            // If dx is unset, the completion is ignored.
            if ((this.dx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dx(this, new RenameDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same shape as RenameDocument, except that NewSubject replaces NewFileName in the
        /// fifth slot.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/SetDocumentSubject", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentSubject(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NewSubject, ref bool Success, ref string Reason, ref string ServerError) {
            // Eight values go out. NewSubject is sent as it is, and a null is still included in
            // the array.
            object[] results = this.Invoke("SetDocumentSubject", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        NewSubject,
                        Success,
                        Reason,
                        ServerError});
            // The response again holds four entries: the document, Success, Reason, ServerError.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void SetDocumentSubjectAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NewSubject, bool Success, string Reason, string ServerError) {
            this.SetDocumentSubjectAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, NewSubject, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The non-blocking form of SetDocumentSubject. Its completion is passed to dy.
        /// </summary>
        public void SetDocumentSubjectAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NewSubject, bool Success, string Reason, string ServerError, object userState) {
            if ((this.SetDocumentSubjectOperationCompleted == null)) {
                this.SetDocumentSubjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentSubjectOperationCompleted);
            }
            this.InvokeAsync("SetDocumentSubject", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        NewSubject,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentSubjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in SetDocumentSubjectCompletedEventArgs for dy.
        /// </summary>
        private void OnSetDocumentSubjectOperationCompleted(object arg) {
            // If dy is unset, the result is dropped.
            if ((this.dy != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dy(this, new SetDocumentSubjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sets the subject and e-mail header fields of one document. The dates, importance and
        /// sensitivity are plain strings, so their format is up to the server. EMailSigned is the
        /// only flag among them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docvendor.example/SetDocumentEMailFields", RequestNamespace="http://www.docvendor.example/", ResponseNamespace="http://www.docvendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentEMailFields(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Subject, string EMailCC, string EMailDateReceived, string EMailDateSent, string EMailFromName, string EMailImportance, string EMailSensitivity, bool EMailSigned, string EMailToName, ref bool Success, ref string Reason, ref string ServerError) {
            // Sixteen values go out: thirteen plain inputs in declaration order, then the three
            // ref parameters. Any added field must be placed in the same position here and in the
            // signature.
            object[] results = this.Invoke("SetDocumentEMailFields", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Subject,
                        EMailCC,
                        EMailDateReceived,
                        EMailDateSent,
                        EMailFromName,
                        EMailImportance,
                        EMailSensitivity,
                        EMailSigned,
                        EMailToName,
                        Success,
                        Reason,
                        ServerError});
            // Despite the long input list, Success is read from index 1 of the four-entry
            // response.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // Returns the document as the server reports it after the update. It is only read once
            // the three ref values have been copied.
            return ((FS4Document)(results[0]));
        }
    }
}
