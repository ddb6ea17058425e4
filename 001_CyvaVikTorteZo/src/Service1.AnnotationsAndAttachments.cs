namespace CyvaVik.TorteZo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// ServerError is sent by value. Any value the service returns for it reaches the caller
        /// only through the completed event's arguments.
        /// </summary>
        public void SendNewIntrayItemsUserMessageAsync(System.Guid SessionId, int ToUserId, bool Urgent, string Body, string ServerError, object userState) {
            // The callback delegate is created on first use and cached, so every later call on
            // this proxy shares one instance. InvokeAsync posts completion through it on the
            // synchronization context captured when the call starts.
            if ((this.SendNewIntrayItemsUserMessageOperationCompleted == null)) {
                this.SendNewIntrayItemsUserMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendNewIntrayItemsUserMessageOperationCompleted);
            }
            // userState tells overlapping calls apart and comes back unchanged in the event
            // arguments. A non-null value must not equal one belonging to a call still outstanding
            // on this proxy.
            this.InvokeAsync("SendNewIntrayItemsUserMessage", new object[] {
                        SessionId,
                        ToUserId,
                        Urgent,
                        Body,
                        ServerError}, this.SendNewIntrayItemsUserMessageOperationCompleted, userState);
        }
        
        private void OnSendNewIntrayItemsUserMessageOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped here, including any error or
            // cancellation.
            if ((this.SendNewIntrayItemsUserMessageCompleted != null)) {
                // arg is the InvokeCompletedEventArgs that InvokeAsync builds. Its Results array
                // uses the same index layout as the synchronous method, and a failure arrives in
                // Error instead of being thrown.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendNewIntrayItemsUserMessageCompleted(this, new SendNewIntrayItemsUserMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAP action and both namespaces must match the service's contract exactly. Literal
        /// use with Wrapped style places the parameters inside one element named after the
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SendWorkflowItemsUserMessage", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendWorkflowItemsUserMessage(System.Guid SessionId, int ToUserId, ref string ServerError) {
            // If the service answers with a SOAP fault, Invoke throws. ServerError then keeps the
            // caller's value, because the assignment below is never reached.
            object[] results = this.Invoke("SendWorkflowItemsUserMessage", new object[] {
                        SessionId,
                        ToUserId,
                        ServerError});
            // With no return value, the first ref parameter, ServerError, sits at index 0.
            ServerError = ((string)(results[0]));
        }
        
        public void SendWorkflowItemsUserMessageAsync(System.Guid SessionId, int ToUserId, string ServerError) {
            // This overload passes null as userState, so handlers cannot tell which of several
            // overlapping calls finished.
            this.SendWorkflowItemsUserMessageAsync(SessionId, ToUserId, ServerError, null);
        }
        
        public void SendWorkflowItemsUserMessageAsync(System.Guid SessionId, int ToUserId, string ServerError, object userState) {
            if ((this.SendWorkflowItemsUserMessageOperationCompleted == null)) {
                this.SendWorkflowItemsUserMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendWorkflowItemsUserMessageOperationCompleted);
            }
            this.InvokeAsync("SendWorkflowItemsUserMessage", new object[] {
                        SessionId,
                        ToUserId,
                        ServerError}, this.SendWorkflowItemsUserMessageOperationCompleted, userState);
        }
        
        private void OnSendWorkflowItemsUserMessageOperationCompleted(object arg) {
            if ((this.SendWorkflowItemsUserMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendWorkflowItemsUserMessageCompleted(this, new SendWorkflowItemsUserMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The same contract rule applies: action and namespaces must match the service, and the
        /// parameters are wrapped in one element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/NotifyUsersOnIndexing", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void NotifyUsersOnIndexing(System.Guid SessionId, System.Guid TargetFolderID, ref string ServerError) {
            object[] results = this.Invoke("NotifyUsersOnIndexing", new object[] {
                        SessionId,
                        TargetFolderID,
                        ServerError});
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// The null userState from this overload comes back as UserState in the completed event.
        /// </summary>
        public void NotifyUsersOnIndexingAsync(System.Guid SessionId, System.Guid TargetFolderID, string ServerError) {
            this.NotifyUsersOnIndexingAsync(SessionId, TargetFolderID, ServerError, null);
        }
        
        public void NotifyUsersOnIndexingAsync(System.Guid SessionId, System.Guid TargetFolderID, string ServerError, object userState) {
            if ((this.NotifyUsersOnIndexingOperationCompleted == null)) {
                this.NotifyUsersOnIndexingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNotifyUsersOnIndexingOperationCompleted);
            }
            this.InvokeAsync("NotifyUsersOnIndexing", new object[] {
                        SessionId,
                        TargetFolderID,
                        ServerError}, this.NotifyUsersOnIndexingOperationCompleted, userState);
        }
        
        private void OnNotifyUsersOnIndexingOperationCompleted(object arg) {
            if ((this.NotifyUsersOnIndexingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NotifyUsersOnIndexingCompleted(this, new NotifyUsersOnIndexingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/GetAllInstalledOCRProfiles", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OCRProfile[] GetAllInstalledOCRProfiles(System.Guid SessionId, ref string ServerError) {
            object[] results = this.Invoke("GetAllInstalledOCRProfiles", new object[] {
                        SessionId,
                        ServerError});
            // Because there is a return value, ServerError moves to index 1 and results[0] holds
            // the profile array.
            ServerError = ((string)(results[1]));
            // A cast of a null element yields null, so callers must handle a null array as well as
            // an empty one.
            return ((OCRProfile[])(results[0]));
        }
        
        public void GetAllInstalledOCRProfilesAsync(System.Guid SessionId, string ServerError) {
            this.GetAllInstalledOCRProfilesAsync(SessionId, ServerError, null);
        }
        
        public void GetAllInstalledOCRProfilesAsync(System.Guid SessionId, string ServerError, object userState) {
            if ((this.GetAllInstalledOCRProfilesOperationCompleted == null)) {
                this.GetAllInstalledOCRProfilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllInstalledOCRProfilesOperationCompleted);
            }
            this.InvokeAsync("GetAllInstalledOCRProfiles", new object[] {
                        SessionId,
                        ServerError}, this.GetAllInstalledOCRProfilesOperationCompleted, userState);
        }
        
        private void OnGetAllInstalledOCRProfilesOperationCompleted(object arg) {
            if ((this.GetAllInstalledOCRProfilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllInstalledOCRProfilesCompleted(this, new GetAllInstalledOCRProfilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/GetAllCustomAnnotationTools", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4AnnotationTool[] GetAllCustomAnnotationTools(System.Guid SessionId, ref string ServerError) {
            object[] results = this.Invoke("GetAllCustomAnnotationTools", new object[] {
                        SessionId,
                        ServerError});
            ServerError = ((string)(results[1]));
            // A null element passes through as a null array.
            return ((FS4AnnotationTool[])(results[0]));
        }
        
        public void GetAllCustomAnnotationToolsAsync(System.Guid SessionId, string ServerError) {
            this.GetAllCustomAnnotationToolsAsync(SessionId, ServerError, null);
        }
        
        public void GetAllCustomAnnotationToolsAsync(System.Guid SessionId, string ServerError, object userState) {
            if ((this.GetAllCustomAnnotationToolsOperationCompleted == null)) {
                this.GetAllCustomAnnotationToolsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllCustomAnnotationToolsOperationCompleted);
            }
            this.InvokeAsync("GetAllCustomAnnotationTools", new object[] {
                        SessionId,
                        ServerError}, this.GetAllCustomAnnotationToolsOperationCompleted, userState);
        }
        
        private void OnGetAllCustomAnnotationToolsOperationCompleted(object arg) {
            if ((this.GetAllCustomAnnotationToolsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllCustomAnnotationToolsCompleted(this, new GetAllCustomAnnotationToolsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/AddNewAnnotationTool", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddNewAnnotationTool(System.Guid SessionId, System.Guid ToolId, string ToolXML, ref string ServerError) {
            // ToolXML is sent as a plain string, so any XML it contains travels as text inside the
            // request element.
            object[] results = this.Invoke("AddNewAnnotationTool", new object[] {
                        SessionId,
                        ToolId,
                        ToolXML,
                        ServerError});
            // Only ServerError comes back; the tool id and XML are inputs only.
            ServerError = ((string)(results[0]));
        }
        
        public void AddNewAnnotationToolAsync(System.Guid SessionId, System.Guid ToolId, string ToolXML, string ServerError) {
            this.AddNewAnnotationToolAsync(SessionId, ToolId, ToolXML, ServerError, null);
        }
        
        public void AddNewAnnotationToolAsync(System.Guid SessionId, System.Guid ToolId, string ToolXML, string ServerError, object userState) {
            if ((this.AddNewAnnotationToolOperationCompleted == null)) {
                this.AddNewAnnotationToolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewAnnotationToolOperationCompleted);
            }
            this.InvokeAsync("AddNewAnnotationTool", new object[] {
                        SessionId,
                        ToolId,
                        ToolXML,
                        ServerError}, this.AddNewAnnotationToolOperationCompleted, userState);
        }
        
        private void OnAddNewAnnotationToolOperationCompleted(object arg) {
            if ((this.AddNewAnnotationToolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewAnnotationToolCompleted(this, new AddNewAnnotationToolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/UpdateAnnotationTool", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateAnnotationTool(System.Guid SessionId, System.Guid ToolId, string ToolXML, ref string ServerError) {
            // The parameter order matches AddNewAnnotationTool, so the same argument positions
            // apply.
            object[] results = this.Invoke("UpdateAnnotationTool", new object[] {
                        SessionId,
                        ToolId,
                        ToolXML,
                        ServerError});
            ServerError = ((string)(results[0]));
        }
        
        public void UpdateAnnotationToolAsync(System.Guid SessionId, System.Guid ToolId, string ToolXML, string ServerError) {
            this.UpdateAnnotationToolAsync(SessionId, ToolId, ToolXML, ServerError, null);
        }
        
        public void UpdateAnnotationToolAsync(System.Guid SessionId, System.Guid ToolId, string ToolXML, string ServerError, object userState) {
            if ((this.UpdateAnnotationToolOperationCompleted == null)) {
                this.UpdateAnnotationToolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAnnotationToolOperationCompleted);
            }
            this.InvokeAsync("UpdateAnnotationTool", new object[] {
                        SessionId,
                        ToolId,
                        ToolXML,
                        ServerError}, this.UpdateAnnotationToolOperationCompleted, userState);
        }
        
        private void OnUpdateAnnotationToolOperationCompleted(object arg) {
            if ((this.UpdateAnnotationToolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAnnotationToolCompleted(this, new UpdateAnnotationToolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/DeleteAnnotationTool", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAnnotationTool(System.Guid SessionId, System.Guid ToolId, ref string ServerError) {
            // The argument order here is session, tool id, then the ServerError carried through.
            object[] results = this.Invoke("DeleteAnnotationTool", new object[] {
                        SessionId,
                        ToolId,
                        ServerError});
            ServerError = ((string)(results[0]));
        }
        
        public void DeleteAnnotationToolAsync(System.Guid SessionId, System.Guid ToolId, string ServerError) {
            this.DeleteAnnotationToolAsync(SessionId, ToolId, ServerError, null);
        }
        
        public void DeleteAnnotationToolAsync(System.Guid SessionId, System.Guid ToolId, string ServerError, object userState) {
            if ((this.DeleteAnnotationToolOperationCompleted == null)) {
                this.DeleteAnnotationToolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAnnotationToolOperationCompleted);
            }
            this.InvokeAsync("DeleteAnnotationTool", new object[] {
                        SessionId,
                        ToolId,
                        ServerError}, this.DeleteAnnotationToolOperationCompleted, userState);
        }
        
        private void OnDeleteAnnotationToolOperationCompleted(object arg) {
            if ((this.DeleteAnnotationToolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAnnotationToolCompleted(this, new DeleteAnnotationToolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/ImportAnnotationsFile", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ImportAnnotationsFile(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int RevisionMajor, int RevisionMinor, int Page, string ServerTempFileName, ref bool Success, ref string Reason, ref string ServerError) {
            // Success and Reason are sent with their current values as well as received, because
            // they are ref parameters of the operation.
            object[] results = this.Invoke("ImportAnnotationsFile", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        RevisionMajor,
                        RevisionMinor,
                        Page,
                        ServerTempFileName,
                        Success,
                        Reason,
                        ServerError});
            // This is a void method with three ref parameters, so the layout is [0] Success, [1]
            // Reason, [2] ServerError.
            Success = ((bool)(results[0]));
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
        }
        
        /// <summary>
        /// The ref inputs of the synchronous form are plain values here. Their updated values
        /// return only through ImportAnnotationsFileCompletedEventArgs.
        /// </summary>
        public void ImportAnnotationsFileAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int RevisionMajor, int RevisionMinor, int Page, string ServerTempFileName, bool Success, string Reason, string ServerError) {
            this.ImportAnnotationsFileAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, RevisionMajor, RevisionMinor, Page, ServerTempFileName, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Arguments follow the synchronous signature position for position. The completed
        /// arguments' Results use the index layout [0] Success, [1] Reason, [2] ServerError.
        /// </summary>
        public void ImportAnnotationsFileAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int RevisionMajor, int RevisionMinor, int Page, string ServerTempFileName, bool Success, string Reason, string ServerError, object userState) {
            if ((this.ImportAnnotationsFileOperationCompleted == null)) {
                this.ImportAnnotationsFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportAnnotationsFileOperationCompleted);
            }
            this.InvokeAsync("ImportAnnotationsFile", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        RevisionMajor,
                        RevisionMinor,
                        Page,
                        ServerTempFileName,
                        Success,
                        Reason,
                        ServerError}, this.ImportAnnotationsFileOperationCompleted, userState);
        }
        
        private void OnImportAnnotationsFileOperationCompleted(object arg) {
            if ((this.ImportAnnotationsFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportAnnotationsFileCompleted(this, new ImportAnnotationsFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/RemoveAllAnnotationsFromDocument", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document RemoveAllAnnotationsFromDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, ref bool Success, ref string Reason, ref string ServerError) {
            object[] results = this.Invoke("RemoveAllAnnotationsFromDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError});
            // Index 0 is the returned document, so the ref values start at index 1: [1] Success,
            // [2] Reason, [3] ServerError.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // A null element passes through the cast as a null document, whatever Success says.
            return ((FS4Document)(results[0]));
        }
        
        public void RemoveAllAnnotationsFromDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError) {
            this.RemoveAllAnnotationsFromDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Results in the completed event follow the synchronous layout, with the document at 0.
        /// </summary>
        public void RemoveAllAnnotationsFromDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError, object userState) {
            if ((this.RemoveAllAnnotationsFromDocumentOperationCompleted == null)) {
                this.RemoveAllAnnotationsFromDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllAnnotationsFromDocumentOperationCompleted);
            }
            this.InvokeAsync("RemoveAllAnnotationsFromDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError}, this.RemoveAllAnnotationsFromDocumentOperationCompleted, userState);
        }
        
        private void OnRemoveAllAnnotationsFromDocumentOperationCompleted(object arg) {
            if ((this.RemoveAllAnnotationsFromDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAllAnnotationsFromDocumentCompleted(this, new RemoveAllAnnotationsFromDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/AddDocumentAttachments", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document AddDocumentAttachments(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string[] AttachmentTempFilesOnServer, string[] AttachmentFileNames, ref bool Success, ref string Reason, ref string ServerError) {
            // The two string arrays are sent as separate parameters, each serialized as given.
            object[] results = this.Invoke("AddDocumentAttachments", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        AttachmentTempFilesOnServer,
                        AttachmentFileNames,
                        Success,
                        Reason,
                        ServerError});
            // The same layout as RemoveAllAnnotationsFromDocument applies: the document at 0, then
            // Success, Reason and ServerError at 1 to 3.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// The null userState passed on from this overload means overlapping calls cannot be told
        /// apart in the handler.
        /// </summary>
        public void AddDocumentAttachmentsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string[] AttachmentTempFilesOnServer, string[] AttachmentFileNames, bool Success, string Reason, string ServerError) {
            this.AddDocumentAttachmentsAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, AttachmentTempFilesOnServer, AttachmentFileNames, Success, Reason, ServerError, null);
        }
        
        public void AddDocumentAttachmentsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string[] AttachmentTempFilesOnServer, string[] AttachmentFileNames, bool Success, string Reason, string ServerError, object userState) {
            if ((this.AddDocumentAttachmentsOperationCompleted == null)) {
                this.AddDocumentAttachmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocumentAttachmentsOperationCompleted);
            }
            this.InvokeAsync("AddDocumentAttachments", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        AttachmentTempFilesOnServer,
                        AttachmentFileNames,
                        Success,
                        Reason,
                        ServerError}, this.AddDocumentAttachmentsOperationCompleted, userState);
        }
        
        private void OnAddDocumentAttachmentsOperationCompleted(object arg) {
            if ((this.AddDocumentAttachmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDocumentAttachmentsCompleted(this, new AddDocumentAttachmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/RemoveDocumentAttachments", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document RemoveDocumentAttachments(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid[] AttachmentIDs, ref bool Success, ref string Reason, ref string ServerError) {
            // AttachmentIDs is sent as a Guid array in the position shown, between DocumentPeriod
            // and Success.
            object[] results = this.Invoke("RemoveDocumentAttachments", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        AttachmentIDs,
                        Success,
                        Reason,
                        ServerError});
            // Adding AttachmentIDs as an input does not move the outputs, since only the return
            // value and ref parameters appear in results.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// As with the other overloads, this one forwards a null userState.
        /// </summary>
        public void RemoveDocumentAttachmentsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid[] AttachmentIDs, bool Success, string Reason, string ServerError) {
            this.RemoveDocumentAttachmentsAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, AttachmentIDs, Success, Reason, ServerError, null);
        }
        
        public void RemoveDocumentAttachmentsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid[] AttachmentIDs, bool Success, string Reason, string ServerError, object userState) {
            if ((this.RemoveDocumentAttachmentsOperationCompleted == null)) {
                this.RemoveDocumentAttachmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveDocumentAttachmentsOperationCompleted);
            }
            this.InvokeAsync("RemoveDocumentAttachments", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        AttachmentIDs,
                        Success,
                        Reason,
                        ServerError}, this.RemoveDocumentAttachmentsOperationCompleted, userState);
        }
        
        private void OnRemoveDocumentAttachmentsOperationCompleted(object arg) {
            if ((this.RemoveDocumentAttachmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveDocumentAttachmentsCompleted(this, new RemoveDocumentAttachmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/UpdateDocumentAttachment", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document UpdateDocumentAttachment(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid AttachmentId, string AttachmentTempFileOnServer, string AttachmentFileName, ref System.Guid NewAttId, ref bool Success, ref string Reason, ref string ServerError) {
            // The argument array must follow this method's parameter list position for position,
            // ref parameters included, because Invoke serializes it against the signature of the
            // method it names. The caller's current NewAttId, Success, Reason and ServerError are
            // sent too, not just received.
            object[] results = this.Invoke("UpdateDocumentAttachment", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        AttachmentId,
                        AttachmentTempFileOnServer,
                        AttachmentFileName,
                        NewAttId,
                        Success,
                        Reason,
                        ServerError});
            // The response array holds the return value first, then each ref parameter in declared
            // order. Here that is [0] the document, [1] NewAttId, [2] Success, [3] Reason, [4]
            // ServerError. Inserting or reordering a ref parameter shifts every later index.
            NewAttId = ((System.Guid)(results[1]));
            Success = ((bool)(results[2]));
            Reason = ((string)(results[3]));
            ServerError = ((string)(results[4]));
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// NewAttId, Success, Reason and ServerError are inputs here. The service's values for them
        /// come back only through the completed event.
        /// </summary>
        public void UpdateDocumentAttachmentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid AttachmentId, string AttachmentTempFileOnServer, string AttachmentFileName, System.Guid NewAttId, bool Success, string Reason, string ServerError) {
            this.UpdateDocumentAttachmentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, AttachmentId, AttachmentTempFileOnServer, AttachmentFileName, NewAttId, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The lazily cached callback pattern matches the other async methods. Results follow the
        /// synchronous layout, with the document at 0 and NewAttId at 1.
        /// </summary>
        public void UpdateDocumentAttachmentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid AttachmentId, string AttachmentTempFileOnServer, string AttachmentFileName, System.Guid NewAttId, bool Success, string Reason, string ServerError, object userState) {
            if ((this.UpdateDocumentAttachmentOperationCompleted == null)) {
                this.UpdateDocumentAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDocumentAttachmentOperationCompleted);
            }
            this.InvokeAsync("UpdateDocumentAttachment", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        AttachmentId,
                        AttachmentTempFileOnServer,
                        AttachmentFileName,
                        NewAttId,
                        Success,
                        Reason,
                        ServerError}, this.UpdateDocumentAttachmentOperationCompleted, userState);
        }
    }
}
