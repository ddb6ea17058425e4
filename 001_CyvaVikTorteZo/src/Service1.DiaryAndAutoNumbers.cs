/*
 * Client-side SOAP calls for copying document attachments to an in-tray, checking a numeric index
 * value, reading and advancing auto-numbers, managing diary events and event groups, and reading
 * and adding document links. Each blocking method packs its arguments into an array in signature
 * order and passes it to Invoke. It then unpacks the reply array: slot 0 holds the return value
 * and later slots hold the ref parameters in declaration order, or, for void methods, slot 0 holds
 * the first ref parameter. Most operations also have an async pair. The short overload passes a
 * null userState, and the full overload creates a SendOrPostCallback once and hands it to
 * InvokeAsync. On completion, that callback wraps the base class's InvokeCompletedEventArgs in an
 * operation-specific args object and passes it to a two-letter delegate field, doing nothing when
 * that field is null.
 */
namespace CyvaVik.TorteZo {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Wrapped literal style means the request body is a single element named after the
        /// operation, with one child per parameter in the request namespace. The string given to
        /// Invoke below must match this method's name, because the base class finds this
        /// attribute's metadata by that name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/CopyDocumentAttachmentsToIntray", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document CopyDocumentAttachmentsToIntray(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid FolderID, System.Guid[] AttachmentIDs, ref bool Success, ref string Reason, ref string ServerError) {
            // Success, Reason and ServerError are ref parameters, so their current values are sent
            // with the request as well as read back. Entries are matched to parameters by
            // position, so this order must follow the signature.
            object[] results = this.Invoke("CopyDocumentAttachmentsToIntray", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        FolderID,
                        AttachmentIDs,
                        Success,
                        Reason,
                        ServerError});
            // The reply has four slots for this call: [0] the FS4Document, [1] Success, [2]
            // Reason, [3] ServerError. If Invoke throws, as on a SOAP fault, none of the three ref
            // arguments is changed, because these assignments never run.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // A null slot casts to a null FS4Document without throwing, so a null return can
            // arrive together with Success, Reason and ServerError already copied out.
            return ((FS4Document)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so the completion args carry a null UserState and a
        /// handler cannot tell overlapping calls apart by their state.
        /// </summary>
        public void CopyDocumentAttachmentsToIntrayAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid FolderID, System.Guid[] AttachmentIDs, bool Success, string Reason, string ServerError) {
            this.CopyDocumentAttachmentsToIntrayAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, FolderID, AttachmentIDs, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Success, Reason and ServerError are taken by value here, so they only supply request
        /// values. The server's replies for them reach the caller only through the Results wrapped
        /// in the completion args. userState is returned unchanged as UserState.
        /// </summary>
        public void CopyDocumentAttachmentsToIntrayAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.Guid FolderID, System.Guid[] AttachmentIDs, bool Success, string Reason, string ServerError, object userState) {
            // The delegate is built on the first asynchronous call and reused by every later call,
            // so all completions of this operation run through the same method.
            if ((this.CopyDocumentAttachmentsToIntrayOperationCompleted == null)) {
                this.CopyDocumentAttachmentsToIntrayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyDocumentAttachmentsToIntrayOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, the base class
            // posts the callback to the synchronization context that was current when this method
            // was called, which can be a UI thread.
            this.InvokeAsync("CopyDocumentAttachmentsToIntray", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        FolderID,
                        AttachmentIDs,
                        Success,
                        Reason,
                        ServerError}, this.CopyDocumentAttachmentsToIntrayOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs the base class posts. Its Results, Error, Cancelled
        /// and UserState are copied unchanged into an UpdateDocumentAttachmentCompletedEventArgs.
        /// </summary>
        private void OnUpdateDocumentAttachmentOperationCompleted(object arg) {
            // When at is null, the reply is dropped: nothing is raised or thrown, even if the call
            // failed.
            if ((this.at != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.at(this, new UpdateDocumentAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A failed or cancelled call still reaches au, with Error or Cancelled set on the args
        /// rather than an exception thrown here.
        /// </summary>
        private void OnCopyDocumentAttachmentsToIntrayOperationCompleted(object arg) {
            if ((this.au != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The cast in the line above relies on InvokeAsync posting an
                // InvokeCompletedEventArgs. Any other argument type would raise
                // InvalidCastException on the posting thread.
                this.au(this, new CopyDocumentAttachmentsToIntrayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The result is returned as a plain int read from slot 0. Nothing here maps particular
        /// values to yes or no.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/NumericIndexValueExists", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int NumericIndexValueExists(System.Guid SessionId, System.Guid DocID, System.Guid FieldID, int NumericValue, ref string ServerError) {
            // ServerError's current value is sent too, because it is a ref parameter.
            object[] results = this.Invoke("NumericIndexValueExists", new object[] {
                        SessionId,
                        DocID,
                        FieldID,
                        NumericValue,
                        ServerError});
            // One return value plus one ref parameter gives a two-slot reply: [0] the int result
            // and [1] ServerError. The int cast throws if slot 0 does not hold a boxed int.
            ServerError = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the full overload below.
        /// </summary>
        public void NumericIndexValueExistsAsync(System.Guid SessionId, System.Guid DocID, System.Guid FieldID, int NumericValue, string ServerError) {
            this.NumericIndexValueExistsAsync(SessionId, DocID, FieldID, NumericValue, ServerError, null);
        }
        
        /// <summary>
        /// ServerError is only an input here. The server's text for it comes back inside the args
        /// built from Results, not in this variable.
        /// </summary>
        public void NumericIndexValueExistsAsync(System.Guid SessionId, System.Guid DocID, System.Guid FieldID, int NumericValue, string ServerError, object userState) {
            // The delegate is created once and reused for later calls of this operation.
            if ((this.NumericIndexValueExistsOperationCompleted == null)) {
                this.NumericIndexValueExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNumericIndexValueExistsOperationCompleted);
            }
            // The same argument order as the blocking call is used, so both forms send the same
            // SOAP body.
            this.InvokeAsync("NumericIndexValueExists", new object[] {
                        SessionId,
                        DocID,
                        FieldID,
                        NumericValue,
                        ServerError}, this.NumericIndexValueExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// av receives the wrapped args. When av is null the result is discarded without notice.
        /// </summary>
        private void OnNumericIndexValueExistsOperationCompleted(object arg) {
            if ((this.av != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.av(this, new NumericIndexValueExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One call returns every auto-number definition the server sends as a single array, with
        /// ServerError beside it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/GetAllAutoNumbers", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4AutoNumber[] GetAllAutoNumbers(System.Guid SessionId, ref string ServerError) {
            // Only the session id and ServerError's current value are sent. There are no filter
            // parameters.
            object[] results = this.Invoke("GetAllAutoNumbers", new object[] {
                        SessionId,
                        ServerError});
            // The reply slots are [0] the FS4AutoNumber array and [1] ServerError. ServerError is
            // copied before the array is returned.
            ServerError = ((string)(results[1]));
            return ((FS4AutoNumber[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetAllAutoNumbersAsync(System.Guid SessionId, string ServerError) {
            this.GetAllAutoNumbersAsync(SessionId, ServerError, null);
        }
        
        /// <summary>
        /// The call runs in the background, and the caller gets the array only through the
        /// completion args.
        /// </summary>
        public void GetAllAutoNumbersAsync(System.Guid SessionId, string ServerError, object userState) {
            // Lazily created once and reused.
            if ((this.GetAllAutoNumbersOperationCompleted == null)) {
                this.GetAllAutoNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllAutoNumbersOperationCompleted);
            }
            this.InvokeAsync("GetAllAutoNumbers", new object[] {
                        SessionId,
                        ServerError}, this.GetAllAutoNumbersOperationCompleted, userState);
        }
        
        /// <summary>
        /// aw receives the wrapped reply. When aw is null the result is dropped.
        /// </summary>
        private void OnGetAllAutoNumbersOperationCompleted(object arg) {
            if ((this.aw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.aw(this, new GetAllAutoNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Each call is a separate round trip that returns the int the server issues for
        /// AutoNumberID. Nothing is cached here, so two calls make two requests and can return two
        /// different values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/GetNextAutoNumber", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetNextAutoNumber(System.Guid SessionId, System.Guid AutoNumberID, ref string ServerError) {
            // AutoNumberID selects which sequence the server advances. It is passed through
            // unchanged.
            object[] results = this.Invoke("GetNextAutoNumber", new object[] {
                        SessionId,
                        AutoNumberID,
                        ServerError});
            // Slot 1 is ServerError and slot 0 the issued number, as with the other int-returning
            // call in this file.
            ServerError = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetNextAutoNumberAsync(System.Guid SessionId, System.Guid AutoNumberID, string ServerError) {
            this.GetNextAutoNumberAsync(SessionId, AutoNumberID, ServerError, null);
        }
        
        /// <summary>
        /// With several of these calls pending at once, a distinct userState is the only way the
        /// handler can match each number to its request.
        /// </summary>
        public void GetNextAutoNumberAsync(System.Guid SessionId, System.Guid AutoNumberID, string ServerError, object userState) {
            if ((this.GetNextAutoNumberOperationCompleted == null)) {
                this.GetNextAutoNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextAutoNumberOperationCompleted);
            }
            // The request array matches the blocking form's order.
            this.InvokeAsync("GetNextAutoNumber", new object[] {
                        SessionId,
                        AutoNumberID,
                        ServerError}, this.GetNextAutoNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// ax receives the wrapped reply. When ax is null the number is not delivered anywhere.
        /// </summary>
        private void OnGetNextAutoNumberOperationCompleted(object arg) {
            if ((this.ax != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ax(this, new GetNextAutoNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as GetAllAutoNumbers: a session id in, an array and ServerError back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/GetAllDiaryEventTypes", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4DiaryEventType[] GetAllDiaryEventTypes(System.Guid SessionId, ref string ServerError) {
            object[] results = this.Invoke("GetAllDiaryEventTypes", new object[] {
                        SessionId,
                        ServerError});
            // Slot 0 is the FS4DiaryEventType array and slot 1 ServerError.
            ServerError = ((string)(results[1]));
            return ((FS4DiaryEventType[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetAllDiaryEventTypesAsync(System.Guid SessionId, string ServerError) {
            this.GetAllDiaryEventTypesAsync(SessionId, ServerError, null);
        }
        
        public void GetAllDiaryEventTypesAsync(System.Guid SessionId, string ServerError, object userState) {
            if ((this.GetAllDiaryEventTypesOperationCompleted == null)) {
                this.GetAllDiaryEventTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDiaryEventTypesOperationCompleted);
            }
            this.InvokeAsync("GetAllDiaryEventTypes", new object[] {
                        SessionId,
                        ServerError}, this.GetAllDiaryEventTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// ay receives the wrapped reply when it is set.
        /// </summary>
        private void OnGetAllDiaryEventTypesOperationCompleted(object arg) {
            if ((this.ay != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ay(this, new GetAllDiaryEventTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// UserId is an int, unlike the Guid ids used elsewhere in this file. UserId and
        /// IncludePrivateEvents are sent unchanged, and the returned array is not filtered here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/GetDiaryEventsForUser", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4DiaryEvent[] GetDiaryEventsForUser(System.Guid SessionId, int UserId, bool IncludePrivateEvents, ref string ServerError) {
            object[] results = this.Invoke("GetDiaryEventsForUser", new object[] {
                        SessionId,
                        UserId,
                        IncludePrivateEvents,
                        ServerError});
            // Slot 0 holds the FS4DiaryEvent array and slot 1 ServerError.
            ServerError = ((string)(results[1]));
            return ((FS4DiaryEvent[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDiaryEventsForUserAsync(System.Guid SessionId, int UserId, bool IncludePrivateEvents, string ServerError) {
            this.GetDiaryEventsForUserAsync(SessionId, UserId, IncludePrivateEvents, ServerError, null);
        }
        
        /// <summary>
        /// All four inputs are sent by value, and the result arrives only through the completion
        /// args.
        /// </summary>
        public void GetDiaryEventsForUserAsync(System.Guid SessionId, int UserId, bool IncludePrivateEvents, string ServerError, object userState) {
            if ((this.GetDiaryEventsForUserOperationCompleted == null)) {
                this.GetDiaryEventsForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDiaryEventsForUserOperationCompleted);
            }
            this.InvokeAsync("GetDiaryEventsForUser", new object[] {
                        SessionId,
                        UserId,
                        IncludePrivateEvents,
                        ServerError}, this.GetDiaryEventsForUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// az receives the wrapped reply when it is set.
        /// </summary>
        private void OnGetDiaryEventsForUserOperationCompleted(object arg) {
            if ((this.az != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.az(this, new GetDiaryEventsForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// XmlSerializer writes EventStartAt and EventEndAt as xsd:dateTime text whose form depends
        /// on each value's Kind. As a result, passing local, UTC or unspecified values changes the
        /// timestamps the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/GetDiaryEventConflicts", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4DiaryEvent[] GetDiaryEventConflicts(System.Guid SessionId, System.DateTime EventStartAt, System.DateTime EventEndAt, System.Guid GroupEventId, string UIDString, ref string ServerError) {
            // GroupEventId and UIDString are sent alongside the time range exactly as given.
            // UIDString may be null, in which case the serializer omits or nils that element.
            object[] results = this.Invoke("GetDiaryEventConflicts", new object[] {
                        SessionId,
                        EventStartAt,
                        EventEndAt,
                        GroupEventId,
                        UIDString,
                        ServerError});
            // The reply holds the conflicting FS4DiaryEvent array in slot 0 and ServerError in
            // slot 1.
            ServerError = ((string)(results[1]));
            return ((FS4DiaryEvent[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDiaryEventConflictsAsync(System.Guid SessionId, System.DateTime EventStartAt, System.DateTime EventEndAt, System.Guid GroupEventId, string UIDString, string ServerError) {
            this.GetDiaryEventConflictsAsync(SessionId, EventStartAt, EventEndAt, GroupEventId, UIDString, ServerError, null);
        }
        
        /// <summary>
        /// The DateTime values are captured when this method is called, not when the request is
        /// sent.
        /// </summary>
        public void GetDiaryEventConflictsAsync(System.Guid SessionId, System.DateTime EventStartAt, System.DateTime EventEndAt, System.Guid GroupEventId, string UIDString, string ServerError, object userState) {
            if ((this.GetDiaryEventConflictsOperationCompleted == null)) {
                this.GetDiaryEventConflictsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDiaryEventConflictsOperationCompleted);
            }
            this.InvokeAsync("GetDiaryEventConflicts", new object[] {
                        SessionId,
                        EventStartAt,
                        EventEndAt,
                        GroupEventId,
                        UIDString,
                        ServerError}, this.GetDiaryEventConflictsOperationCompleted, userState);
        }
        
        /// <summary>
        /// ba receives the wrapped reply when it is set.
        /// </summary>
        private void OnGetDiaryEventConflictsOperationCompleted(object arg) {
            if ((this.ba != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ba(this, new GetDiaryEventConflictsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DiaryEvent is passed by value and only ServerError comes back. Any values the server
        /// fills in for the new event are therefore not copied into the caller's object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/AddNewDiaryEvent", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddNewDiaryEvent(System.Guid SessionId, FS4DiaryEvent DiaryEvent, ref string ServerError) {
            object[] results = this.Invoke("AddNewDiaryEvent", new object[] {
                        SessionId,
                        DiaryEvent,
                        ServerError});
            // With a void return, the reply's first and only slot is ServerError.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddNewDiaryEventAsync(System.Guid SessionId, FS4DiaryEvent DiaryEvent, string ServerError) {
            this.AddNewDiaryEventAsync(SessionId, DiaryEvent, ServerError, null);
        }
        
        /// <summary>
        /// The DiaryEvent object is serialized when the request is built. Changes made to it
        /// afterwards in the calling code do not affect the request.
        /// </summary>
        public void AddNewDiaryEventAsync(System.Guid SessionId, FS4DiaryEvent DiaryEvent, string ServerError, object userState) {
            if ((this.AddNewDiaryEventOperationCompleted == null)) {
                this.AddNewDiaryEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewDiaryEventOperationCompleted);
            }
            this.InvokeAsync("AddNewDiaryEvent", new object[] {
                        SessionId,
                        DiaryEvent,
                        ServerError}, this.AddNewDiaryEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// bb is notified with AddNewDiaryEventCompletedEventArgs, which carries the reply Results
        /// even though the blocking form returns nothing.
        /// </summary>
        private void OnAddNewDiaryEventOperationCompleted(object arg) {
            if ((this.bb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bb(this, new AddNewDiaryEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as AddNewDiaryEvent: the event goes out by value, and only
        /// ServerError returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/AutoSnoozeDiaryEvent", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AutoSnoozeDiaryEvent(System.Guid SessionId, FS4DiaryEvent DiaryEvent, ref string ServerError) {
            object[] results = this.Invoke("AutoSnoozeDiaryEvent", new object[] {
                        SessionId,
                        DiaryEvent,
                        ServerError});
            // Slot 0 is ServerError because the method returns void.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AutoSnoozeDiaryEventAsync(System.Guid SessionId, FS4DiaryEvent DiaryEvent, string ServerError) {
            this.AutoSnoozeDiaryEventAsync(SessionId, DiaryEvent, ServerError, null);
        }
        
        public void AutoSnoozeDiaryEventAsync(System.Guid SessionId, FS4DiaryEvent DiaryEvent, string ServerError, object userState) {
            if ((this.AutoSnoozeDiaryEventOperationCompleted == null)) {
                this.AutoSnoozeDiaryEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoSnoozeDiaryEventOperationCompleted);
            }
            this.InvokeAsync("AutoSnoozeDiaryEvent", new object[] {
                        SessionId,
                        DiaryEvent,
                        ServerError}, this.AutoSnoozeDiaryEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// bc receives the wrapped reply when it is set.
        /// </summary>
        private void OnAutoSnoozeDiaryEventOperationCompleted(object arg) {
            if ((this.bc != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bc(this, new AutoSnoozeDiaryEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The whole FS4DiaryEvent is sent, so the request carries every field of the object as it
        /// stands. Nothing is copied back into it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/UpdateDiaryEvent", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDiaryEvent(System.Guid SessionId, FS4DiaryEvent DiaryEvent, ref string ServerError) {
            object[] results = this.Invoke("UpdateDiaryEvent", new object[] {
                        SessionId,
                        DiaryEvent,
                        ServerError});
            // Only ServerError returns, from slot 0.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateDiaryEventAsync(System.Guid SessionId, FS4DiaryEvent DiaryEvent, string ServerError) {
            this.UpdateDiaryEventAsync(SessionId, DiaryEvent, ServerError, null);
        }
        
        public void UpdateDiaryEventAsync(System.Guid SessionId, FS4DiaryEvent DiaryEvent, string ServerError, object userState) {
            if ((this.UpdateDiaryEventOperationCompleted == null)) {
                this.UpdateDiaryEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDiaryEventOperationCompleted);
            }
            this.InvokeAsync("UpdateDiaryEvent", new object[] {
                        SessionId,
                        DiaryEvent,
                        ServerError}, this.UpdateDiaryEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// bd receives the wrapped reply when it is set.
        /// </summary>
        private void OnUpdateDiaryEventOperationCompleted(object arg) {
            if ((this.bd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bd(this, new UpdateDiaryEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The group is identified only by GroupEventID. No individual event data is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/DiaryDeleteEventGroup", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DiaryDeleteEventGroup(System.Guid SessionId, System.Guid GroupEventID, ref string ServerError) {
            object[] results = this.Invoke("DiaryDeleteEventGroup", new object[] {
                        SessionId,
                        GroupEventID,
                        ServerError});
            // The reply's single slot is ServerError.
            ServerError = ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DiaryDeleteEventGroupAsync(System.Guid SessionId, System.Guid GroupEventID, string ServerError) {
            this.DiaryDeleteEventGroupAsync(SessionId, GroupEventID, ServerError, null);
        }
        
        public void DiaryDeleteEventGroupAsync(System.Guid SessionId, System.Guid GroupEventID, string ServerError, object userState) {
            if ((this.DiaryDeleteEventGroupOperationCompleted == null)) {
                this.DiaryDeleteEventGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiaryDeleteEventGroupOperationCompleted);
            }
            this.InvokeAsync("DiaryDeleteEventGroup", new object[] {
                        SessionId,
                        GroupEventID,
                        ServerError}, this.DiaryDeleteEventGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// be receives the wrapped reply when it is set.
        /// </summary>
        private void OnDiaryDeleteEventGroupOperationCompleted(object arg) {
            if ((this.be != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.be(this, new DiaryDeleteEventGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same inputs as DiaryDeleteEventGroup but is a separate SOAP action, so the two
        /// can only be told apart by the method name passed to Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/DiaryMarkEventGroupRepeated", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DiaryMarkEventGroupRepeated(System.Guid SessionId, System.Guid GroupEventID, ref string ServerError) {
            object[] results = this.Invoke("DiaryMarkEventGroupRepeated", new object[] {
                        SessionId,
                        GroupEventID,
                        ServerError});
            // The reply's single slot is ServerError.
            ServerError = ((string)(results[0]));
        }        

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DiaryMarkEventGroupRepeatedAsync(System.Guid SessionId, System.Guid GroupEventID, string ServerError) {
            this.DiaryMarkEventGroupRepeatedAsync(SessionId, GroupEventID, ServerError, null);
        }
        
        public void DiaryMarkEventGroupRepeatedAsync(System.Guid SessionId, System.Guid GroupEventID, string ServerError, object userState) {
            if ((this.DiaryMarkEventGroupRepeatedOperationCompleted == null)) {
                this.DiaryMarkEventGroupRepeatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiaryMarkEventGroupRepeatedOperationCompleted);
            }
            this.InvokeAsync("DiaryMarkEventGroupRepeated", new object[] {
                        SessionId,
                        GroupEventID,
                        ServerError}, this.DiaryMarkEventGroupRepeatedOperationCompleted, userState);
        }
        
        /// <summary>
        /// bf receives the wrapped reply when it is set.
        /// </summary>
        private void OnDiaryMarkEventGroupRepeatedOperationCompleted(object arg) {
            if ((this.bf != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bf(this, new DiaryMarkEventGroupRepeatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// LinkID is the only key. The reply is the FS4LinkedDocument array sharing that id, with
        /// ServerError beside it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/GetDocumentLinks", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4LinkedDocument[] GetDocumentLinks(System.Guid SessionId, System.Guid LinkID, ref string ServerError) {
            object[] results = this.Invoke("GetDocumentLinks", new object[] {
                        SessionId,
                        LinkID,
                        ServerError});
            // Slot 0 is the array and slot 1 ServerError.
            ServerError = ((string)(results[1]));
            return ((FS4LinkedDocument[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDocumentLinksAsync(System.Guid SessionId, System.Guid LinkID, string ServerError) {
            this.GetDocumentLinksAsync(SessionId, LinkID, ServerError, null);
        }
        
        public void GetDocumentLinksAsync(System.Guid SessionId, System.Guid LinkID, string ServerError, object userState) {
            if ((this.GetDocumentLinksOperationCompleted == null)) {
                this.GetDocumentLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentLinksOperationCompleted);
            }
            this.InvokeAsync("GetDocumentLinks", new object[] {
                        SessionId,
                        LinkID,
                        ServerError}, this.GetDocumentLinksOperationCompleted, userState);
        }
        
        /// <summary>
        /// bg receives the wrapped reply when it is set.
        /// </summary>
        private void OnGetDocumentLinksOperationCompleted(object arg) {
            if ((this.bg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bg(this, new GetDocumentLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// As in CopyDocumentAttachmentsToIntray, DocumentYear and DocumentPeriod travel with
        /// DocumentID, so all three must describe the same document.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/AddToDocumentLinks", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToDocumentLinks(System.Guid SessionId, System.Guid LinkID, System.Guid DocumentID, int DocumentYear, int DocumentPeriod, ref string ServerError) {
            object[] results = this.Invoke("AddToDocumentLinks", new object[] {
                        SessionId,
                        LinkID,
                        DocumentID,
                        DocumentYear,
                        DocumentPeriod,
                        ServerError});
            // The void return leaves ServerError in slot 0.
            ServerError = ((string)(results[0]));
        }        

        /// <summary>
        /// Forwards to the overload that takes a userState, passing null.
        /// </summary>
        public void AddToDocumentLinksAsync(System.Guid SessionId, System.Guid LinkID, System.Guid DocumentID, int DocumentYear, int DocumentPeriod, string ServerError) {
            this.AddToDocumentLinksAsync(SessionId, LinkID, DocumentID, DocumentYear, DocumentPeriod, ServerError, null);
        }
    }
}
