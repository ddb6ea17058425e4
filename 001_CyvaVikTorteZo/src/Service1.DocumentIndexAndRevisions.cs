#pragma warning disable 1591

namespace CyvaVik.TorteZo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentWorkflowHistoryXML", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentWorkflowHistoryXML(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string WorkflowHistoryXML, ref bool Success, ref string Reason, ref string ServerError) {
            // Invoke finds the operation by this method's name, so the string must stay equal to
            // the method name. The array is positional and must keep the signature's order. The
            // ref values are sent in the request as well as read back.
            object[] results = this.Invoke("SetDocumentWorkflowHistoryXML", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        WorkflowHistoryXML,
                        Success,
                        Reason,
                        ServerError});
            // The reply array puts the return value in slot 0 and the ref parameters after it in
            // declaration order: Success in slot 1, Reason in slot 2, ServerError in slot 3. If
            // Invoke throws, for example on a SOAP fault, none of these assignments run and the
            // caller's ref variables keep their old values.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The document comes last, after the ref parameters are filled, so the caller sees
            // Success and Reason even when it ignores the return value.
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void SetDocumentWorkflowHistoryXMLAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string WorkflowHistoryXML, bool Success, string Reason, string ServerError) {
            // This overload is the same call with a null userState.
            this.SetDocumentWorkflowHistoryXMLAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, WorkflowHistoryXML, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void SetDocumentWorkflowHistoryXMLAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string WorkflowHistoryXML, bool Success, string Reason, string ServerError, object userState) {
            // The callback is built on first use and kept in the field, so later async calls reuse
            // one delegate instead of making a new one each time.
            if ((this.SetDocumentWorkflowHistoryXMLOperationCompleted == null)) {
                this.SetDocumentWorkflowHistoryXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentWorkflowHistoryXMLOperationCompleted);
            }
            // This returns at once. Because the async overloads take Success, Reason and
            // ServerError by value, the reply reaches the caller only through the Completed event.
            this.InvokeAsync("SetDocumentWorkflowHistoryXML", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        WorkflowHistoryXML,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentWorkflowHistoryXMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class calls this when InvokeAsync finishes and passes an
        /// InvokeCompletedEventArgs as the argument.
        /// </summary>
        private void OnSetDocumentWorkflowHistoryXMLOperationCompleted(object arg) {
            // With no handler subscribed, the reply and any error are dropped and nothing reports
            // them.
            if ((this.SetDocumentWorkflowHistoryXMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. The results
                // array keeps the same slot layout as the synchronous call.
                this.SetDocumentWorkflowHistoryXMLCompleted(this, new SetDocumentWorkflowHistoryXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/MoveDocumentPeriod", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document MoveDocumentPeriod(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int NewDocumentYear, int NewDocumentPeriod, ref bool Success, ref string Reason, ref string ServerError) {
            // Two year and period pairs are sent as plain ints, and the document's current pair
            // comes before the new one. Swapping them still compiles but sends a different
            // request, so only the argument order keeps them apart.
            object[] results = this.Invoke("MoveDocumentPeriod", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        NewDocumentYear,
                        NewDocumentPeriod,
                        Success,
                        Reason,
                        ServerError});
            // The layout matches the other document calls: slot 0 is the document and slots 1 to 3
            // are the ref parameters in order.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void MoveDocumentPeriodAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int NewDocumentYear, int NewDocumentPeriod, bool Success, string Reason, string ServerError) {
            // This is the same call with a null userState.
            this.MoveDocumentPeriodAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, NewDocumentYear, NewDocumentPeriod, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void MoveDocumentPeriodAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int NewDocumentYear, int NewDocumentPeriod, bool Success, string Reason, string ServerError, object userState) {
            // The delegate is made once and then reused for every MoveDocumentPeriod async call.
            if ((this.MoveDocumentPeriodOperationCompleted == null)) {
                this.MoveDocumentPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveDocumentPeriodOperationCompleted);
            }
            // The current pair must stay ahead of the new pair here too, matching the synchronous
            // call.
            this.InvokeAsync("MoveDocumentPeriod", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        NewDocumentYear,
                        NewDocumentPeriod,
                        Success,
                        Reason,
                        ServerError}, this.MoveDocumentPeriodOperationCompleted, userState);
        }
        
        private void OnMoveDocumentPeriodOperationCompleted(object arg) {
            // With no subscriber, the result is discarded.
            if ((this.MoveDocumentPeriodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveDocumentPeriodCompleted(this, new MoveDocumentPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentAlwaysCurrent", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentAlwaysCurrent(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool AlwaysCurrent, ref bool Success, ref string Reason, ref string ServerError) {
            // AlwaysCurrent is a bool placed just before Success, which is also a bool. Moving
            // either one still compiles, so their order must follow the signature.
            object[] results = this.Invoke("SetDocumentAlwaysCurrent", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        AlwaysCurrent,
                        Success,
                        Reason,
                        ServerError});
            // Slots 1 to 3 follow the ref parameters' declaration order, and slot 0 holds the
            // document.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void SetDocumentAlwaysCurrentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool AlwaysCurrent, bool Success, string Reason, string ServerError) {
            this.SetDocumentAlwaysCurrentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, AlwaysCurrent, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void SetDocumentAlwaysCurrentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool AlwaysCurrent, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created once and kept for later calls.
            if ((this.SetDocumentAlwaysCurrentOperationCompleted == null)) {
                this.SetDocumentAlwaysCurrentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentAlwaysCurrentOperationCompleted);
            }
            this.InvokeAsync("SetDocumentAlwaysCurrent", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        AlwaysCurrent,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentAlwaysCurrentOperationCompleted, userState);
        }
        
        private void OnSetDocumentAlwaysCurrentOperationCompleted(object arg) {
            // The event fires only if a handler is attached; otherwise the reply is dropped.
            if ((this.SetDocumentAlwaysCurrentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDocumentAlwaysCurrentCompleted(this, new SetDocumentAlwaysCurrentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentFolderId", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentFolderId(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid FolderId, ref bool Success, ref string Reason, ref string ServerError) {
            // FolderId is a Guid like SessionId and DocumentId. A misplaced argument still
            // compiles, and only its position tells them apart in the message.
            object[] results = this.Invoke("SetDocumentFolderId", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        FolderId,
                        Success,
                        Reason,
                        ServerError});
            // The reply uses the same slot layout as the other calls that return a document.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void SetDocumentFolderIdAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid FolderId, bool Success, string Reason, string ServerError) {
            this.SetDocumentFolderIdAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, FolderId, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void SetDocumentFolderIdAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid FolderId, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created on first use only.
            if ((this.SetDocumentFolderIdOperationCompleted == null)) {
                this.SetDocumentFolderIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentFolderIdOperationCompleted);
            }
            this.InvokeAsync("SetDocumentFolderId", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        FolderId,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentFolderIdOperationCompleted, userState);
        }
        
        private void OnSetDocumentFolderIdOperationCompleted(object arg) {
            // Without a handler, the result and any error are lost.
            if ((this.SetDocumentFolderIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDocumentFolderIdCompleted(this, new SetDocumentFolderIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentScheduleForOCR", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentScheduleForOCR(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string OCRProfileXML, string ScheduleXML, ref bool Success, ref string Reason, ref string ServerError) {
            // OCRProfileXML and ScheduleXML are both strings and go in that order. Exchanging them
            // compiles and sends each value under the other's name.
            object[] results = this.Invoke("SetDocumentScheduleForOCR", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        OCRProfileXML,
                        ScheduleXML,
                        Success,
                        Reason,
                        ServerError});
            // Slot 0 is the document and slots 1 to 3 are Success, Reason and ServerError.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void SetDocumentScheduleForOCRAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string OCRProfileXML, string ScheduleXML, bool Success, string Reason, string ServerError) {
            this.SetDocumentScheduleForOCRAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, OCRProfileXML, ScheduleXML, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void SetDocumentScheduleForOCRAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string OCRProfileXML, string ScheduleXML, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created once and reused.
            if ((this.SetDocumentScheduleForOCROperationCompleted == null)) {
                this.SetDocumentScheduleForOCROperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentScheduleForOCROperationCompleted);
            }
            this.InvokeAsync("SetDocumentScheduleForOCR", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        OCRProfileXML,
                        ScheduleXML,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentScheduleForOCROperationCompleted, userState);
        }
        
        private void OnSetDocumentScheduleForOCROperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.SetDocumentScheduleForOCRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDocumentScheduleForOCRCompleted(this, new SetDocumentScheduleForOCRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentCheckOutFields", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentCheckOutFields(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int CheckOutUserID, string CheckOutFileName, ref bool Success, ref string Reason, ref string ServerError) {
            // CheckOutUserID is an int sent just after the year and period ints, and
            // CheckOutFileName follows it. Only their positions distinguish the three ints.
            object[] results = this.Invoke("SetDocumentCheckOutFields", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        CheckOutUserID,
                        CheckOutFileName,
                        Success,
                        Reason,
                        ServerError});
            // The slot order follows the ref parameters, after the document in slot 0.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void SetDocumentCheckOutFieldsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int CheckOutUserID, string CheckOutFileName, bool Success, string Reason, string ServerError) {
            this.SetDocumentCheckOutFieldsAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, CheckOutUserID, CheckOutFileName, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void SetDocumentCheckOutFieldsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int CheckOutUserID, string CheckOutFileName, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created on first use only.
            if ((this.SetDocumentCheckOutFieldsOperationCompleted == null)) {
                this.SetDocumentCheckOutFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentCheckOutFieldsOperationCompleted);
            }
            this.InvokeAsync("SetDocumentCheckOutFields", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        CheckOutUserID,
                        CheckOutFileName,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentCheckOutFieldsOperationCompleted, userState);
        }
        
        private void OnSetDocumentCheckOutFieldsOperationCompleted(object arg) {
            // The reply is discarded if nothing is subscribed.
            if ((this.SetDocumentCheckOutFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDocumentCheckOutFieldsCompleted(this, new SetDocumentCheckOutFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/ReloadDocument", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document ReloadDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, ref bool Success, ref string Reason, ref string ServerError) {
            // Only the session and the document's id, year and period are sent, along with the
            // three ref values.
            object[] results = this.Invoke("ReloadDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError});
            // The reply uses the same layout: the document first, then Success, Reason and
            // ServerError.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void ReloadDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError) {
            this.ReloadDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void ReloadDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created once and reused.
            if ((this.ReloadDocumentOperationCompleted == null)) {
                this.ReloadDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReloadDocumentOperationCompleted);
            }
            this.InvokeAsync("ReloadDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Success,
                        Reason,
                        ServerError}, this.ReloadDocumentOperationCompleted, userState);
        }
        
        private void OnReloadDocumentOperationCompleted(object arg) {
            // With no handler, the reloaded document never reaches the caller.
            if ((this.ReloadDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReloadDocumentCompleted(this, new ReloadDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/DeleteDocumentIndexValues", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDocumentIndexValues(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, ref string ServerError) {
            // This operation returns nothing and has only ServerError as a ref parameter. No
            // Success or Reason comes back, so the caller has only ServerError to judge the
            // outcome.
            object[] results = this.Invoke("DeleteDocumentIndexValues", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        ServerError});
            // With no return value there is no document slot, so ServerError sits in slot 0, not
            // slot 3 as in the other calls.
            ServerError = ((string)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteDocumentIndexValuesAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ServerError) {
            // This is the same call with a null userState.
            this.DeleteDocumentIndexValuesAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, ServerError, null);
        }
        
        /// <remarks/>
        public void DeleteDocumentIndexValuesAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ServerError, object userState) {
            // The callback is created on first use only.
            if ((this.DeleteDocumentIndexValuesOperationCompleted == null)) {
                this.DeleteDocumentIndexValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentIndexValuesOperationCompleted);
            }
            this.InvokeAsync("DeleteDocumentIndexValues", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        ServerError}, this.DeleteDocumentIndexValuesOperationCompleted, userState);
        }
        
        private void OnDeleteDocumentIndexValuesOperationCompleted(object arg) {
            // The event args receive the reply array whose first slot is ServerError.
            if ((this.DeleteDocumentIndexValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDocumentIndexValuesCompleted(this, new DeleteDocumentIndexValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/AddDocumentIndexField", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document AddDocumentIndexField(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, FS4MetadataField Field, ref bool Success, ref string Reason, ref string ServerError) {
            // As declared here, FS4MetadataField has no members, so the serializer writes it as an
            // element with no content.
            object[] results = this.Invoke("AddDocumentIndexField", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Field,
                        Success,
                        Reason,
                        ServerError});
            // Slots 1 to 3 follow the ref parameters, and slot 0 holds the document.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void AddDocumentIndexFieldAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, FS4MetadataField Field, bool Success, string Reason, string ServerError) {
            this.AddDocumentIndexFieldAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Field, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void AddDocumentIndexFieldAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, FS4MetadataField Field, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created once and reused.
            if ((this.AddDocumentIndexFieldOperationCompleted == null)) {
                this.AddDocumentIndexFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocumentIndexFieldOperationCompleted);
            }
            this.InvokeAsync("AddDocumentIndexField", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Field,
                        Success,
                        Reason,
                        ServerError}, this.AddDocumentIndexFieldOperationCompleted, userState);
        }
        
        private void OnAddDocumentIndexFieldOperationCompleted(object arg) {
            // Without a subscriber, the reply is dropped.
            if ((this.AddDocumentIndexFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDocumentIndexFieldCompleted(this, new AddDocumentIndexFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/ReviseAuditDocument", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document ReviseAuditDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Action, ref bool Success, ref string Reason, ref string ServerError) {
            // ReviseAuditDocument and ReviseMinorDocument have the same signature and send Action
            // as a free string. Only the operation name and SOAP action decide which one the
            // service runs.
            object[] results = this.Invoke("ReviseAuditDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Action,
                        Success,
                        Reason,
                        ServerError});
            // The reply uses the usual layout: the document in slot 0 and the ref parameters in
            // slots 1 to 3.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void ReviseAuditDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Action, bool Success, string Reason, string ServerError) {
            this.ReviseAuditDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Action, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void ReviseAuditDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Action, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created on first use only.
            if ((this.ReviseAuditDocumentOperationCompleted == null)) {
                this.ReviseAuditDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReviseAuditDocumentOperationCompleted);
            }
            this.InvokeAsync("ReviseAuditDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Action,
                        Success,
                        Reason,
                        ServerError}, this.ReviseAuditDocumentOperationCompleted, userState);
        }
        
        private void OnReviseAuditDocumentOperationCompleted(object arg) {
            // The event fires only if a handler is attached.
            if ((this.ReviseAuditDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReviseAuditDocumentCompleted(this, new ReviseAuditDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/ReviseMinorDocument", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document ReviseMinorDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Action, ref bool Success, ref string Reason, ref string ServerError) {
            // This has the same arguments as ReviseAuditDocument. Keep the operation string here
            // as ReviseMinorDocument, or the request goes to the audit operation's lookup instead.
            object[] results = this.Invoke("ReviseMinorDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Action,
                        Success,
                        Reason,
                        ServerError});
            // The slot order is the same as in the other document calls.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            return ((FS4Document)(results[0]));
        }
        
        /// <remarks/>
        public void ReviseMinorDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Action, bool Success, string Reason, string ServerError) {
            // This is the same call with a null userState.
            this.ReviseMinorDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Action, Success, Reason, ServerError, null);
        }
        
        /// <remarks/>
        public void ReviseMinorDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Action, bool Success, string Reason, string ServerError, object userState) {
            // The callback is created once and kept for later calls.
            if ((this.ReviseMinorDocumentOperationCompleted == null)) {
                this.ReviseMinorDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReviseMinorDocumentOperationCompleted);
            }
            // This returns at once, and the outcome arrives only through
            // ReviseMinorDocumentCompleted.
            this.InvokeAsync("ReviseMinorDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Action,
                        Success,
                        Reason,
                        ServerError}, this.ReviseMinorDocumentOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
