/*
 * Client-side SOAP calls to a document-archive web service. The operations cover importing a file
 * into an intray, replacing a document's image with a new major revision, reading a document's
 * asset file information, and user messaging: listing, adding, updating, deleting, sending and
 * counting messages. Each operation has a blocking method that passes its arguments to Invoke in
 * declared order and unpacks the returned object array. It also has an async pair in which the
 * shorter overload forwards to the longer one with a null userState. The longer overload creates
 * its SendOrPostCallback field once, on first use, and hands it to InvokeAsync. When the call
 * ends, that callback wraps the InvokeCompletedEventArgs in an operation-specific type and passes
 * it on through a per-operation field, but only if that field is non-null. Ref parameters are both
 * sent with the request and overwritten from the reply, while their async counterparts take them
 * by value.
 */
namespace CyvaVik.TorteZo {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The first string becomes the SOAPAction header. Literal use with Wrapped style puts the
        /// parameters, under the names written here, inside one element named after the operation
        /// in the request namespace, so renaming a parameter changes the XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/ImportToIntray", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document ImportToIntray(System.Guid SessionId, System.Guid FolderId, string ServerTempFileName, string DocumentFileName, string FileType, int PageCount, string Action, ref string ServerError) {
            // Invoke looks up this method's metadata by the name string, so the string must equal
            // the method name and the array must follow the parameter order. ServerError goes out
            // with whatever value the caller holds, because ref parameters are request inputs too.
            object[] results = this.Invoke("ImportToIntray", new object[] {
                        SessionId,
                        FolderId,
                        ServerTempFileName,
                        DocumentFileName,
                        FileType,
                        PageCount,
                        Action,
                        ServerError});
            // Invoke returns the return value first and then the ref values in declared order.
            // Here the array is [document, ServerError], so the error text sits at index 1.
            ServerError = ((string)(results[1]));
            // Index 0 is the operation's return value, cast back to the type this method declares.
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// ServerError is taken by value here, so it is only sent. Any reply text reaches the
        /// caller through the completed event's arguments, not through this parameter.
        /// </summary>
        public void ImportToIntrayAsync(System.Guid SessionId, System.Guid FolderId, string ServerTempFileName, string DocumentFileName, string FileType, int PageCount, string Action, string ServerError) {
            this.ImportToIntrayAsync(SessionId, FolderId, ServerTempFileName, DocumentFileName, FileType, PageCount, Action, ServerError, null);
        }
        
        /// <summary>
        /// Returns as soon as the request is started. userState is handed back unchanged in the
        /// completion arguments, so a caller can tell overlapping calls apart.
        /// </summary>
        public void ImportToIntrayAsync(System.Guid SessionId, System.Guid FolderId, string ServerTempFileName, string DocumentFileName, string FileType, int PageCount, string Action, string ServerError, object userState) {
            // The delegate is built on the first async call and kept in the field, so every later
            // call on this client reuses the same instance.
            if ((this.ImportToIntrayOperationCompleted == null)) {
                this.ImportToIntrayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportToIntrayOperationCompleted);
            }
            // The argument order matches the blocking call, so the request XML is the same.
            // InvokeAsync reports completion through the callback stored above.
            this.InvokeAsync("ImportToIntray", new object[] {
                        SessionId,
                        FolderId,
                        ServerTempFileName,
                        DocumentFileName,
                        FileType,
                        PageCount,
                        Action,
                        ServerError}, this.ImportToIntrayOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs that InvokeAsync passes to its callback. The cast
        /// below depends on that.
        /// </summary>
        private void OnImportToIntrayOperationCompleted(object arg) {
            // When the field is null, nothing further happens, so a finished call with nothing
            // attached is dropped without an error.
            if ((this.t != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through untouched. The results
                // array keeps the blocking layout, with the document at index 0 and ServerError at
                // index 1.
                this.t(this, new ImportToIntrayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAPAction and wrapped literal scheme as the other operations. DocumentYear and
        /// DocumentPeriod travel beside DocumentId as separate elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/UpdateImageFileAndMajorRevision", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document UpdateImageFileAndMajorRevision(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ServerTempFileName, string Action, ref bool Success, ref string Reason, ref string ServerError) {
            // Success, Reason and ServerError are ref parameters, so their current values are sent
            // and then replaced from the reply.
            object[] results = this.Invoke("UpdateImageFileAndMajorRevision", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        ServerTempFileName,
                        Action,
                        Success,
                        Reason,
                        ServerError});
            // With a return value in slot 0, the array is [document, Success, Reason,
            // ServerError]. The (bool) cast unboxes, so a null or non-bool in slot 1 throws here.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            // ServerError is the last of the three ref values, at index 3.
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// The three trailing values are plain inputs here. The server's replies for them come back
        /// only in the completed event's results.
        /// </summary>
        public void UpdateImageFileAndMajorRevisionAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ServerTempFileName, string Action, bool Success, string Reason, string ServerError) {
            this.UpdateImageFileAndMajorRevisionAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, ServerTempFileName, Action, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// userState is stored with the pending call and returned with its completion data.
        /// </summary>
        public void UpdateImageFileAndMajorRevisionAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ServerTempFileName, string Action, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created once per client instance and then reused.
            if ((this.UpdateImageFileAndMajorRevisionOperationCompleted == null)) {
                this.UpdateImageFileAndMajorRevisionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateImageFileAndMajorRevisionOperationCompleted);
            }
            // The arguments must stay in the blocking method's order, or the wrapped request
            // elements would carry the wrong values.
            this.InvokeAsync("UpdateImageFileAndMajorRevision", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        ServerTempFileName,
                        Action,
                        Success,
                        Reason,
                        ServerError}, this.UpdateImageFileAndMajorRevisionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the update finishes, whether it succeeded, failed or was cancelled. Errors
        /// arrive in invokeArgs.Error instead of being thrown here.
        /// </summary>
        private void OnUpdateImageFileAndMajorRevisionOperationCompleted(object arg) {
            // Skips all work when no handler field is set.
            if ((this.u != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array handed on has the same four slots as the blocking call:
                // document, Success, Reason and ServerError.
                this.u(this, new UpdateImageFileAndMajorRevisionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Besides the document keys, this operation sends a file name and a major/minor revision
        /// pair, each as its own element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/GetDocumentAssetFilesInfo", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4DocumentAssetFilesInfo GetDocumentAssetFilesInfo(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string DocumentFileName, int DocumentRevisionMajor, int DocumentRevisionMinor, ref bool Success, ref string Reason, ref string ServerError) {
            // Ten arguments in declared order. The last three are ref parameters and so are part
            // of the request as well.
            object[] results = this.Invoke("GetDocumentAssetFilesInfo", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        DocumentFileName,
                        DocumentRevisionMajor,
                        DocumentRevisionMinor,
                        Success,
                        Reason,
                        ServerError});
            // The array is [info, Success, Reason, ServerError]. For example, a reply of [info,
            // true, null, null] sets Success to true and Reason and ServerError to null.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The asset information comes from slot 0, even though it is read after the ref
            // values.
            return ((FS4DocumentAssetFilesInfo)(results[0]));
        }
        
        /// <summary>
        /// Supplies a null userState and forwards.
        /// </summary>
        public void GetDocumentAssetFilesInfoAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string DocumentFileName, int DocumentRevisionMajor, int DocumentRevisionMinor, bool Success, string Reason, string ServerError) {
            this.GetDocumentAssetFilesInfoAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, DocumentFileName, DocumentRevisionMajor, DocumentRevisionMinor, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Success, Reason and ServerError are copied into the request, and the call returns before
        /// any reply.
        /// </summary>
        public void GetDocumentAssetFilesInfoAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string DocumentFileName, int DocumentRevisionMajor, int DocumentRevisionMinor, bool Success, string Reason, string ServerError, object userState) {
            // Creates the callback delegate the first time it is needed.
            if ((this.GetDocumentAssetFilesInfoOperationCompleted == null)) {
                this.GetDocumentAssetFilesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentAssetFilesInfoOperationCompleted);
            }
            // The argument order matches the blocking method.
            this.InvokeAsync("GetDocumentAssetFilesInfo", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        DocumentFileName,
                        DocumentRevisionMajor,
                        DocumentRevisionMinor,
                        Success,
                        Reason,
                        ServerError}, this.GetDocumentAssetFilesInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion data into the operation-specific type.
        /// </summary>
        private void OnGetDocumentAssetFilesInfoOperationCompleted(object arg) {
            // When the field is null, the completed call is not reported.
            if ((this.v != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four-slot results array is passed unchanged, so consumers index it as in the
                // blocking call.
                this.v(this, new GetDocumentAssetFilesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a session, a user id and ServerError, and gets back an array of messages.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/GetUserInboxMessages", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4UserMessage[] GetUserInboxMessages(System.Guid SessionId, int UserId, ref string ServerError) {
            // ServerError is a ref parameter, so its current value is included in the request.
            object[] results = this.Invoke("GetUserInboxMessages", new object[] {
                        SessionId,
                        UserId,
                        ServerError});
            // The array is [messages, ServerError]. The error text is at index 1 because the
            // returned array takes slot 0.
            ServerError = ((string)(results[1]));
            // Slot 0 is cast to the message array type the operation declares.
            return ((FS4UserMessage[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetUserInboxMessagesAsync(System.Guid SessionId, int UserId, string ServerError) {
            this.GetUserInboxMessagesAsync(SessionId, UserId, ServerError, null);
        }
        
        /// <summary>
        /// Starts the request without waiting for the reply.
        /// </summary>
        public void GetUserInboxMessagesAsync(System.Guid SessionId, int UserId, string ServerError, object userState) {
            // The callback is set up once and reused by later calls.
            if ((this.GetUserInboxMessagesOperationCompleted == null)) {
                this.GetUserInboxMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInboxMessagesOperationCompleted);
            }
            // Same three arguments, in the same order, as the blocking method.
            this.InvokeAsync("GetUserInboxMessages", new object[] {
                        SessionId,
                        UserId,
                        ServerError}, this.GetUserInboxMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the inbox request.
        /// </summary>
        private void OnGetUserInboxMessagesOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.w != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results keep the [messages, ServerError] layout.
                this.w(this, new GetUserInboxMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as the inbox read; only the SOAPAction and the wrapper
        /// element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/GetUserSentItemsMessages", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4UserMessage[] GetUserSentItemsMessages(System.Guid SessionId, int UserId, ref string ServerError) {
            object[] results = this.Invoke("GetUserSentItemsMessages", new object[] {
                        SessionId,
                        UserId,
                        ServerError});
            // As with the inbox read, the array is [messages, ServerError].
            ServerError = ((string)(results[1]));
            return ((FS4UserMessage[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetUserSentItemsMessagesAsync(System.Guid SessionId, int UserId, string ServerError) {
            this.GetUserSentItemsMessagesAsync(SessionId, UserId, ServerError, null);
        }
        
        /// <summary>
        /// Sends ServerError by value; the reply text comes back in the event results.
        /// </summary>
        public void GetUserSentItemsMessagesAsync(System.Guid SessionId, int UserId, string ServerError, object userState) {
            // Lazy one-time creation of the completion callback.
            if ((this.GetUserSentItemsMessagesOperationCompleted == null)) {
                this.GetUserSentItemsMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserSentItemsMessagesOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("GetUserSentItemsMessages", new object[] {
                        SessionId,
                        UserId,
                        ServerError}, this.GetUserSentItemsMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the sent-items request.
        /// </summary>
        private void OnGetUserSentItemsMessagesOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.x != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is passed on unchanged.
                this.x(this, new GetUserSentItemsMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation. With no return value to occupy slot 0, the reply array starts directly
        /// with the ref values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/DeleteMessageFromInbox", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMessageFromInbox(System.Guid SessionId, int MessageId, ref string ServerError) {
            object[] results = this.Invoke("DeleteMessageFromInbox", new object[] {
                        SessionId,
                        MessageId,
                        ServerError});
            // The array is [ServerError], so the error text is at index 0 here, not index 1 as in
            // the operations that return data.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DeleteMessageFromInboxAsync(System.Guid SessionId, int MessageId, string ServerError) {
            this.DeleteMessageFromInboxAsync(SessionId, MessageId, ServerError, null);
        }
        
        /// <summary>
        /// Starts the delete and returns at once.
        /// </summary>
        public void DeleteMessageFromInboxAsync(System.Guid SessionId, int MessageId, string ServerError, object userState) {
            // The callback is created on first use.
            if ((this.DeleteMessageFromInboxOperationCompleted == null)) {
                this.DeleteMessageFromInboxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMessageFromInboxOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("DeleteMessageFromInbox", new object[] {
                        SessionId,
                        MessageId,
                        ServerError}, this.DeleteMessageFromInboxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the inbox delete.
        /// </summary>
        private void OnDeleteMessageFromInboxOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.y != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array holds only the ServerError slot for this operation.
                this.y(this, new DeleteMessageFromInboxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the inbox delete: a session and a message id go in, and only ServerError
        /// comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/DeleteMessageFromSentItems", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMessageFromSentItems(System.Guid SessionId, int MessageId, ref string ServerError) {
            object[] results = this.Invoke("DeleteMessageFromSentItems", new object[] {
                        SessionId,
                        MessageId,
                        ServerError});
            // void, so ServerError is at index 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DeleteMessageFromSentItemsAsync(System.Guid SessionId, int MessageId, string ServerError) {
            this.DeleteMessageFromSentItemsAsync(SessionId, MessageId, ServerError, null);
        }
        
        /// <summary>
        /// Starts the request without blocking.
        /// </summary>
        public void DeleteMessageFromSentItemsAsync(System.Guid SessionId, int MessageId, string ServerError, object userState) {
            // The callback is created once and reused.
            if ((this.DeleteMessageFromSentItemsOperationCompleted == null)) {
                this.DeleteMessageFromSentItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMessageFromSentItemsOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("DeleteMessageFromSentItems", new object[] {
                        SessionId,
                        MessageId,
                        ServerError}, this.DeleteMessageFromSentItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the sent-items delete.
        /// </summary>
        private void OnDeleteMessageFromSentItemsOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.z != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results hold only the ServerError slot.
                this.z(this, new DeleteMessageFromSentItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// MessageXML is a plain string, so the serializer writes it as escaped text inside its
        /// element rather than as nested XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/UpdateInboxMessage", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInboxMessage(System.Guid SessionId, int MessageId, string MessageXML, ref string ServerError) {
            // Four arguments in declared order, ending with the current ServerError value.
            object[] results = this.Invoke("UpdateInboxMessage", new object[] {
                        SessionId,
                        MessageId,
                        MessageXML,
                        ServerError});
            // No return value, so ServerError is read from index 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateInboxMessageAsync(System.Guid SessionId, int MessageId, string MessageXML, string ServerError) {
            this.UpdateInboxMessageAsync(SessionId, MessageId, MessageXML, ServerError, null);
        }
        
        /// <summary>
        /// Starts the update and returns before the reply.
        /// </summary>
        public void UpdateInboxMessageAsync(System.Guid SessionId, int MessageId, string MessageXML, string ServerError, object userState) {
            // The callback is created on first use.
            if ((this.UpdateInboxMessageOperationCompleted == null)) {
                this.UpdateInboxMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInboxMessageOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("UpdateInboxMessage", new object[] {
                        SessionId,
                        MessageId,
                        MessageXML,
                        ServerError}, this.UpdateInboxMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the message update.
        /// </summary>
        private void OnUpdateInboxMessageOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.aa != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results contain just the ServerError slot.
                this.aa(this, new UpdateInboxMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The target inbox is chosen by UserId, and the message content travels as an escaped XML
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/AddNewMessageToUserInbox", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddNewMessageToUserInbox(System.Guid SessionId, int UserId, string MessageXML, ref string ServerError) {
            // The argument order must match the parameter list above.
            object[] results = this.Invoke("AddNewMessageToUserInbox", new object[] {
                        SessionId,
                        UserId,
                        MessageXML,
                        ServerError});
            // void, so ServerError is at index 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddNewMessageToUserInboxAsync(System.Guid SessionId, int UserId, string MessageXML, string ServerError) {
            this.AddNewMessageToUserInboxAsync(SessionId, UserId, MessageXML, ServerError, null);
        }
        
        /// <summary>
        /// Starts the add request without waiting.
        /// </summary>
        public void AddNewMessageToUserInboxAsync(System.Guid SessionId, int UserId, string MessageXML, string ServerError, object userState) {
            // The callback is created once per client.
            if ((this.AddNewMessageToUserInboxOperationCompleted == null)) {
                this.AddNewMessageToUserInboxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewMessageToUserInboxOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("AddNewMessageToUserInbox", new object[] {
                        SessionId,
                        UserId,
                        MessageXML,
                        ServerError}, this.AddNewMessageToUserInboxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for adding a message.
        /// </summary>
        private void OnAddNewMessageToUserInboxOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.ab != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results contain just the ServerError slot.
                this.ab(this, new AddNewMessageToUserInboxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void, but with three ref parameters: UnreadCount, Success and ServerError are all sent
        /// and all overwritten from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/CountUnReadMessagesForUser", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CountUnReadMessagesForUser(System.Guid SessionId, int UserId, ref int UnreadCount, ref bool Success, ref string ServerError) {
            // The values the caller holds for the three ref parameters are sent along with the
            // session and user id.
            object[] results = this.Invoke("CountUnReadMessagesForUser", new object[] {
                        SessionId,
                        UserId,
                        UnreadCount,
                        Success,
                        ServerError});
            // With no return value, the array is [UnreadCount, Success, ServerError]. A reply of
            // [5, true, null] leaves UnreadCount 5, Success true and ServerError null. Both of the
            // first two casts unbox, so a null in either slot throws.
            UnreadCount = ((int)(results[0]));
            Success = ((bool)(results[1]));
            ServerError = ((string)(results[2]));
        }
        
        /// <summary>
        /// The count and flag are taken by value. Whatever the caller passes is sent, and the
        /// server's values come back in the completed event's results.
        /// </summary>
        public void CountUnReadMessagesForUserAsync(System.Guid SessionId, int UserId, int UnreadCount, bool Success, string ServerError) {
            this.CountUnReadMessagesForUserAsync(SessionId, UserId, UnreadCount, Success, ServerError, null);
        }
        
        /// <summary>
        /// Starts the count request and returns immediately.
        /// </summary>
        public void CountUnReadMessagesForUserAsync(System.Guid SessionId, int UserId, int UnreadCount, bool Success, string ServerError, object userState) {
            // The callback is created on first use.
            if ((this.CountUnReadMessagesForUserOperationCompleted == null)) {
                this.CountUnReadMessagesForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCountUnReadMessagesForUserOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("CountUnReadMessagesForUser", new object[] {
                        SessionId,
                        UserId,
                        UnreadCount,
                        Success,
                        ServerError}, this.CountUnReadMessagesForUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the unread count.
        /// </summary>
        private void OnCountUnReadMessagesForUserOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.ac != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results keep the three-slot [UnreadCount, Success, ServerError] layout.
                this.ac(this, new CountUnReadMessagesForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the inbox and sent-items reads: it returns a message array and sets
        /// ServerError.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/GetUserMessages", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4UserMessage[] GetUserMessages(System.Guid SessionId, int UserId, ref string ServerError) {
            object[] results = this.Invoke("GetUserMessages", new object[] {
                        SessionId,
                        UserId,
                        ServerError});
            // The array is [messages, ServerError].
            ServerError = ((string)(results[1]));
            return ((FS4UserMessage[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetUserMessagesAsync(System.Guid SessionId, int UserId, string ServerError) {
            this.GetUserMessagesAsync(SessionId, UserId, ServerError, null);
        }
        
        /// <summary>
        /// Starts the request without blocking.
        /// </summary>
        public void GetUserMessagesAsync(System.Guid SessionId, int UserId, string ServerError, object userState) {
            // The callback is created once and reused.
            if ((this.GetUserMessagesOperationCompleted == null)) {
                this.GetUserMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserMessagesOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("GetUserMessages", new object[] {
                        SessionId,
                        UserId,
                        ServerError}, this.GetUserMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the message list.
        /// </summary>
        private void OnGetUserMessagesOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.ad != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results keep the [messages, ServerError] layout.
                this.ad(this, new GetUserMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a message id with no inbox or sent-items qualifier, unlike the two delete
        /// operations above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/DeleteUserMessage", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteUserMessage(System.Guid SessionId, int MessageId, ref string ServerError) {
            object[] results = this.Invoke("DeleteUserMessage", new object[] {
                        SessionId,
                        MessageId,
                        ServerError});
            // void, so ServerError is at index 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DeleteUserMessageAsync(System.Guid SessionId, int MessageId, string ServerError) {
            this.DeleteUserMessageAsync(SessionId, MessageId, ServerError, null);
        }
        
        /// <summary>
        /// Starts the delete and returns at once.
        /// </summary>
        public void DeleteUserMessageAsync(System.Guid SessionId, int MessageId, string ServerError, object userState) {
            // The callback is created on first use.
            if ((this.DeleteUserMessageOperationCompleted == null)) {
                this.DeleteUserMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUserMessageOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("DeleteUserMessage", new object[] {
                        SessionId,
                        MessageId,
                        ServerError}, this.DeleteUserMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the message delete.
        /// </summary>
        private void OnDeleteUserMessageOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.ae != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results contain just the ServerError slot.
                this.ae(this, new DeleteUserMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request carries only the session, the sending user's id, the message XML and
        /// ServerError.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/SendMessage", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendMessage(System.Guid SessionId, int FromUserId, string MessageXML, ref string ServerError) {
            // Arguments are in declared order, with FromUserId second.
            object[] results = this.Invoke("SendMessage", new object[] {
                        SessionId,
                        FromUserId,
                        MessageXML,
                        ServerError});
            // void, so ServerError is at index 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SendMessageAsync(System.Guid SessionId, int FromUserId, string MessageXML, string ServerError) {
            this.SendMessageAsync(SessionId, FromUserId, MessageXML, ServerError, null);
        }
        
        /// <summary>
        /// Starts the send without waiting for the reply.
        /// </summary>
        public void SendMessageAsync(System.Guid SessionId, int FromUserId, string MessageXML, string ServerError, object userState) {
            // The callback is created once per client.
            if ((this.SendMessageOperationCompleted == null)) {
                this.SendMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMessageOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("SendMessage", new object[] {
                        SessionId,
                        FromUserId,
                        MessageXML,
                        ServerError}, this.SendMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the send.
        /// </summary>
        private void OnSendMessageOperationCompleted(object arg) {
            // Does nothing when the field is null.
            if ((this.af != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results contain just the ServerError slot.
                this.af(this, new SendMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike SendMessage, this takes a recipient id, an urgency flag and a plain Body string
        /// instead of message XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docarchive.example/SendNewIntrayItemsUserMessage", RequestNamespace="http://www.docarchive.example/", ResponseNamespace="http://www.docarchive.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendNewIntrayItemsUserMessage(System.Guid SessionId, int ToUserId, bool Urgent, string Body, ref string ServerError) {
            // Five arguments in declared order, with Urgent serialized as a boolean element.
            object[] results = this.Invoke("SendNewIntrayItemsUserMessage", new object[] {
                        SessionId,
                        ToUserId,
                        Urgent,
                        Body,
                        ServerError});
            // void, so ServerError is at index 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload that also takes userState, passing null.
        /// </summary>
        public void SendNewIntrayItemsUserMessageAsync(System.Guid SessionId, int ToUserId, bool Urgent, string Body, string ServerError) {
            this.SendNewIntrayItemsUserMessageAsync(SessionId, ToUserId, Urgent, Body, ServerError, null);
        }
    }
}
