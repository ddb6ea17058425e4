/*
 * Client-side SOAP calls that change a stored document, which each call picks out by a session
 * GUID, a document GUID, a year and a period. The changes cover e-mail fields, error text, notes,
 * read and locked state, flag, approval, classification, retention date and index values. Most
 * operations come in three forms: a blocking method that sends through Invoke and copies the reply
 * into its ref parameters, a short async overload that forwards a null userState, and a full async
 * overload that queues the request through InvokeAsync. Each full async overload creates its
 * SendOrPostCallback field on first use and keeps it. That callback repackages the framework's
 * completion data into a per-operation args object and passes it to a two-letter member when that
 * member is not null.
 */
namespace CyvaVik.TorteZo {
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Forwards with a null userState, so the completion args for this call carry no state that
        /// could tell it apart from other pending calls of the same operation.
        /// </summary>
        public void SetDocumentEMailFieldsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Subject, string EMailCC, string EMailDateReceived, string EMailDateSent, string EMailFromName, string EMailImportance, string EMailSensitivity, bool EMailSigned, string EMailToName, bool Success, string Reason, string ServerError) {
            this.SetDocumentEMailFieldsAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Subject, EMailCC, EMailDateReceived, EMailDateSent, EMailFromName, EMailImportance, EMailSensitivity, EMailSigned, EMailToName, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Success, Reason and ServerError are plain values here, because async methods cannot take
        /// ref parameters. The caller's values are still sent with the request, and the server's
        /// replies for them come back only through the Results of the completion args.
        /// </summary>
        public void SetDocumentEMailFieldsAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Subject, string EMailCC, string EMailDateReceived, string EMailDateSent, string EMailFromName, string EMailImportance, string EMailSensitivity, bool EMailSigned, string EMailToName, bool Success, string Reason, string ServerError, object userState) {
            // The delegate is built on the first async call and stored, so later calls reuse one
            // callback instead of allocating a new one each time; it points at the handler below.
            if ((this.SetDocumentEMailFieldsOperationCompleted == null)) {
                this.SetDocumentEMailFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentEMailFieldsOperationCompleted);
            }
            // Returns at once without waiting for the server. The array is matched by position to
            // the parameters of the SOAP method named in the first argument, so inserting or
            // reordering an entry would send values under the wrong element names. userState rides
            // along unchanged to the completion handler.
            this.InvokeAsync("SetDocumentEMailFields", new object[] {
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
                        ServerError}, this.SetDocumentEMailFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the SendOrPostCallback once the queued request ends, whether it
        /// succeeded, failed or was cancelled. When dz is null the method does nothing, so the
        /// outcome of the call, including any Error, is simply dropped.
        /// </summary>
        private void OnSetDocumentEMailFieldsOperationCompleted(object arg) {
            if ((this.dz != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs, so the cast holds
                // for every call that reaches here through the stored delegate.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the
                // operation-specific args, with this client instance passed as the sender.
                this.dz(this, new SetDocumentEMailFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped: request and response each travel inside one element named
        /// after the operation in the given namespace, and the first string is sent as the
        /// SOAPAction header the server uses to route the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentError", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentError(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ErrorString, ref bool Success, ref string Reason, ref string ServerError) {
            // Blocks the calling thread until the reply arrives or the request fails, in which
            // case Invoke throws and none of the ref parameters are touched. Because Success,
            // Reason and ServerError are ref, their current values go out with ErrorString as part
            // of the request. The reply array holds the FS4Document return at index 0, then the
            // three ref values in declaration order at 1, 2 and 3.
            object[] results = this.Invoke("SetDocumentError", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        ErrorString,
                        Success,
                        Reason,
                        ServerError});
            // This cast unboxes to bool, so a null at index 1 would throw; the string casts on the
            // next two lines let null through instead.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The ref parameters are already written before this cast, so if it throws the caller
            // still sees the server's Success, Reason and ServerError.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Short form: adds a null userState and defers to the full overload.
        /// </summary>
        public void SetDocumentErrorAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ErrorString, bool Success, string Reason, string ServerError) {
            this.SetDocumentErrorAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, ErrorString, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Queues the same eight values the blocking SetDocumentError sends. The caller passes
        /// Success, Reason and ServerError by value only so they can be serialized; the updated
        /// values arrive in the completion args.
        /// </summary>
        public void SetDocumentErrorAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ErrorString, bool Success, string Reason, string ServerError, object userState) {
            // Lazy, one-time creation of the stored callback; after the first call this branch is
            // skipped.
            if ((this.SetDocumentErrorOperationCompleted == null)) {
                this.SetDocumentErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentErrorOperationCompleted);
            }
            // Parameter order here must stay identical to the blocking SetDocumentError signature,
            // since both map the array onto that method's parameters by position.
            this.InvokeAsync("SetDocumentError", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        ErrorString,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentErrorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the error call. The cast and the construction of the args object
        /// only happen when ea is not null; otherwise the result is discarded.
        /// </summary>
        private void OnSetDocumentErrorOperationCompleted(object arg) {
            if ((this.ea != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array keeps the blocking layout, with the FS4Document first and the
                // three former ref values after it, for whoever reads the args.
                this.ea(this, new SetDocumentErrorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same binding style as the other operations; only the action name and wrapper element
        /// name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentNotes", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentNotes(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NotesXML, string RevisionAction, ref bool Success, ref string Reason, ref string ServerError) {
            // NotesXML is a string parameter, so the serializer escapes any markup in it and the
            // server receives it as text inside its element rather than as nested XML.
            // RevisionAction is sent next, then the three ref values. Nine request entries; the
            // reply still has four entries, since only the return and ref values come back.
            object[] results = this.Invoke("SetDocumentNotes", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        NotesXML,
                        RevisionAction,
                        Success,
                        Reason,
                        ServerError});
            // Indices 1 to 3 follow the declaration order of the ref parameters, not their
            // position in the request: Success is ninth of nine going out but second of four
            // coming back.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // FS4Document is at index 0 because a return value always comes before ref values in
            // the reply array.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Delegates to the full async overload with a null userState.
        /// </summary>
        public void SetDocumentNotesAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NotesXML, string RevisionAction, bool Success, string Reason, string ServerError) {
            this.SetDocumentNotesAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, NotesXML, RevisionAction, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Ten parameters, the last being userState, which is not sent to the server and only
        /// returns in the completion args.
        /// </summary>
        public void SetDocumentNotesAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string NotesXML, string RevisionAction, bool Success, string Reason, string ServerError, object userState) {
            // Builds the notes callback once and keeps it for every later async notes call on this
            // client.
            if ((this.SetDocumentNotesOperationCompleted == null)) {
                this.SetDocumentNotesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentNotesOperationCompleted);
            }
            // NotesXML and RevisionAction stay in positions five and six to match the blocking
            // SetDocumentNotes parameters.
            this.InvokeAsync("SetDocumentNotes", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        NotesXML,
                        RevisionAction,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentNotesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the completed notes call on to eb only if eb is set; nothing is raised otherwise.
        /// </summary>
        private void OnSetDocumentNotesOperationCompleted(object arg) {
            if ((this.eb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.eb(this, new SetDocumentNotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string must match the server's operation name exactly, or the server cannot
        /// route the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/AddDocumentNote", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddDocumentNote(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool PrivateNote, string NoteSubject, string NoteContent, string RevisionAction, ref string Reason, ref string ServerError) {
            // Void operation: there is no return value, so the reply array holds only the two ref
            // values. There is also no Success parameter here, unlike the other operations in this
            // class. PrivateNote, NoteSubject, NoteContent and RevisionAction are inputs only and
            // never read back.
            object[] results = this.Invoke("AddDocumentNote", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        PrivateNote,
                        NoteSubject,
                        NoteContent,
                        RevisionAction,
                        Reason,
                        ServerError});
            // With no return value the indices shift down: Reason is at 0 and ServerError at 1, a
            // two-entry array instead of the four-entry one the other blocking methods read.
            // Reading index 2 or 3 here would throw.
            Reason = ((string)(results[0]));
            // String casts accept null, so a reply that omits ServerError leaves the caller's
            // variable set to null rather than failing.
            ServerError = ((string)(results[1]));
        }

        /// <summary>
        /// Short form of the async note addition, with a null userState.
        /// </summary>
        public void AddDocumentNoteAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool PrivateNote, string NoteSubject, string NoteContent, string RevisionAction, string Reason, string ServerError) {
            this.AddDocumentNoteAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, PrivateNote, NoteSubject, NoteContent, RevisionAction, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Reason and ServerError go out by value; their replies appear in the Results of the
        /// completion args at indices 0 and 1, the same layout as the blocking call.
        /// </summary>
        public void AddDocumentNoteAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool PrivateNote, string NoteSubject, string NoteContent, string RevisionAction, string Reason, string ServerError, object userState) {
            // Callback created only the first time an async note is added through this client.
            if ((this.AddDocumentNoteOperationCompleted == null)) {
                this.AddDocumentNoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocumentNoteOperationCompleted);
            }
            // Ten request values, in the same order as the blocking AddDocumentNote parameters.
            this.InvokeAsync("AddDocumentNote", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        PrivateNote,
                        NoteSubject,
                        NoteContent,
                        RevisionAction,
                        Reason,
                        ServerError}, this.AddDocumentNoteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises nothing when ec is null; the args it builds wrap the same two-entry Results array
        /// described for the blocking call.
        /// </summary>
        private void OnAddDocumentNoteOperationCompleted(object arg) {
            if ((this.ec != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ec(this, new AddDocumentNoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal wrapped binding, like every other operation in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentRead", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentRead(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Read, ref bool Success, ref string Reason, ref string ServerError) {
            // Read is a single bool, so the call can only set or clear that state; the current
            // values of the ref parameters are sent along with it.
            object[] results = this.Invoke("SetDocumentRead", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Read,
                        Success,
                        Reason,
                        ServerError});
            // If the server omits the Success value, this unboxing throws after Invoke has already
            // returned without error.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The returned FS4Document is whatever object the server sent back; this method
            // performs no check on its contents.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Async read-state update with no userState.
        /// </summary>
        public void SetDocumentReadAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Read, bool Success, string Reason, string ServerError) {
            this.SetDocumentReadAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Read, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Success is the sixth value and Read the fifth, matching the blocking method's parameter
        /// order.
        /// </summary>
        public void SetDocumentReadAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Read, bool Success, string Reason, string ServerError, object userState) {
            // The read callback is built once, then reused for every later call.
            if ((this.SetDocumentReadOperationCompleted == null)) {
                this.SetDocumentReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentReadOperationCompleted);
            }
            // Queued request; the handler below runs when it ends.
            this.InvokeAsync("SetDocumentRead", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Read,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentReadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips all work when ed is null; otherwise wraps the completion data and passes it to ed.
        /// </summary>
        private void OnSetDocumentReadOperationCompleted(object arg) {
            if ((this.ed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ed(this, new SetDocumentReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding attributes follow the same pattern as the rest; only the action name changes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentLocked", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentLocked(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Locked, ref bool Success, ref string Reason, ref string ServerError) {
            // Locked is sent as a bool in position five. The reply has the usual four entries.
            object[] results = this.Invoke("SetDocumentLocked", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Locked,
                        Success,
                        Reason,
                        ServerError});
            // Success, Reason and ServerError are overwritten in that order; an exception partway
            // through leaves the earlier ones already updated.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // Returned last, after all three ref values have been assigned.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState to the full overload.
        /// </summary>
        public void SetDocumentLockedAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Locked, bool Success, string Reason, string ServerError) {
            this.SetDocumentLockedAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Locked, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The lock state and the three status values are sent by value; results come back through
        /// the completion args only.
        /// </summary>
        public void SetDocumentLockedAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, bool Locked, bool Success, string Reason, string ServerError, object userState) {
            // One SendOrPostCallback per operation: this field is separate from the other
            // operations' callbacks, so completions never cross between operations.
            if ((this.SetDocumentLockedOperationCompleted == null)) {
                this.SetDocumentLockedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentLockedOperationCompleted);
            }
            // Array order mirrors the blocking SetDocumentLocked parameters.
            this.InvokeAsync("SetDocumentLocked", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Locked,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentLockedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards to ee when it is set; otherwise the completion is ignored.
        /// </summary>
        private void OnSetDocumentLockedOperationCompleted(object arg) {
            if ((this.ee != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ee(this, new SetDocumentLockedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal wrapped style as every other operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentFlag", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentFlag(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int Flag, ref bool Success, ref string Reason, ref string ServerError) {
            // Flag is an int and is sent as-is with no range check in this method; zero, negative
            // or large values all go to the server unchanged.
            object[] results = this.Invoke("SetDocumentFlag", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Flag,
                        Success,
                        Reason,
                        ServerError});
            // Index 1 is Success because index 0 is reserved for the returned document.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // A null at index 0 becomes a null return, since casting null to a reference type does
            // not throw.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Async flag update with a null userState.
        /// </summary>
        public void SetDocumentFlagAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int Flag, bool Success, string Reason, string ServerError) {
            this.SetDocumentFlagAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Flag, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Same parameters as the blocking SetDocumentFlag, plus userState, which never leaves the
        /// client.
        /// </summary>
        public void SetDocumentFlagAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, int Flag, bool Success, string Reason, string ServerError, object userState) {
            // Created on the first async flag call only.
            if ((this.SetDocumentFlagOperationCompleted == null)) {
                this.SetDocumentFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentFlagOperationCompleted);
            }
            // Position five carries the int flag, matching the blocking signature.
            this.InvokeAsync("SetDocumentFlag", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Flag,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentFlagOperationCompleted, userState);
        }
        
        /// <summary>
        /// Calls ef with the wrapped completion data when ef is not null.
        /// </summary>
        private void OnSetDocumentFlagOperationCompleted(object arg) {
            if ((this.ef != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ef(this, new SetDocumentFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action name here is used both for the SOAPAction header and for the wrapper element
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentApproval", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentApproval(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Approval, string RevisionAction, ref bool Success, ref string Reason, ref string ServerError) {
            // Approval and RevisionAction are both strings and are sent in that order before the
            // three ref values, nine entries in total.
            object[] results = this.Invoke("SetDocumentApproval", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Approval,
                        RevisionAction,
                        Success,
                        Reason,
                        ServerError});
            // The reply shape is unchanged by the extra input: four entries, with the ref values
            // at 1 to 3.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The returned FS4Document comes from index 0 of the reply.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Async approval update, forwarding a null userState.
        /// </summary>
        public void SetDocumentApprovalAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Approval, string RevisionAction, bool Success, string Reason, string ServerError) {
            this.SetDocumentApprovalAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Approval, RevisionAction, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Approval and RevisionAction keep positions five and six, as in the blocking method.
        /// </summary>
        public void SetDocumentApprovalAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Approval, string RevisionAction, bool Success, string Reason, string ServerError, object userState) {
            // The approval callback is built lazily and then kept.
            if ((this.SetDocumentApprovalOperationCompleted == null)) {
                this.SetDocumentApprovalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentApprovalOperationCompleted);
            }
            // Queued; completion reaches OnSetDocumentApprovalOperationCompleted.
            this.InvokeAsync("SetDocumentApproval", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Approval,
                        RevisionAction,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentApprovalOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only builds and passes on the args when eg is set; otherwise the reply, including any
        /// error, goes unobserved.
        /// </summary>
        private void OnSetDocumentApprovalOperationCompleted(object arg) {
            if ((this.eg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.eg(this, new SetDocumentApprovalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding settings as the neighbouring operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentClassification", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentClassification(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Classification, ref bool Success, ref string Reason, ref string ServerError) {
            // Classification is a single string in position five; a null string is passed to the
            // serializer as it stands.
            object[] results = this.Invoke("SetDocumentClassification", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Classification,
                        Success,
                        Reason,
                        ServerError});
            // Success comes back at index 1, and its cast throws if that entry is null.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // Returns the FS4Document at index 0 after the ref values are set.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Async classification update with no userState.
        /// </summary>
        public void SetDocumentClassificationAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Classification, bool Success, string Reason, string ServerError) {
            this.SetDocumentClassificationAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Classification, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The three status parameters are by value; their replies appear in the completion args'
        /// Results.
        /// </summary>
        public void SetDocumentClassificationAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Classification, bool Success, string Reason, string ServerError, object userState) {
            // One-time setup of the classification callback.
            if ((this.SetDocumentClassificationOperationCompleted == null)) {
                this.SetDocumentClassificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentClassificationOperationCompleted);
            }
            // Order matches the blocking SetDocumentClassification parameters.
            this.InvokeAsync("SetDocumentClassification", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Classification,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentClassificationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the completion to eh when eh is not null.
        /// </summary>
        private void OnSetDocumentClassificationOperationCompleted(object arg) {
            if ((this.eh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.eh(this, new SetDocumentClassificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal wrapped binding as the rest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentRetentionDate", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentRetentionDate(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.DateTime RetentionDate, bool ReviseAudit, ref bool Success, ref string Reason, ref string ServerError) {
            // RetentionDate is written as an XML dateTime, and its Kind decides whether a
            // time-zone designator appears in the text. ReviseAudit follows as a bool. Nine
            // request entries, four reply entries.
            object[] results = this.Invoke("SetDocumentRetentionDate", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        RetentionDate,
                        ReviseAudit,
                        Success,
                        Reason,
                        ServerError});
            // The ref values come back at indices 1 to 3 no matter how many inputs precede them in
            // the request.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // The returned document is read last, from index 0.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Async retention-date update with a null userState.
        /// </summary>
        public void SetDocumentRetentionDateAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.DateTime RetentionDate, bool ReviseAudit, bool Success, string Reason, string ServerError) {
            this.SetDocumentRetentionDateAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, RetentionDate, ReviseAudit, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// RetentionDate and ReviseAudit are fifth and sixth, as in the blocking signature;
        /// userState stays local.
        /// </summary>
        public void SetDocumentRetentionDateAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, System.DateTime RetentionDate, bool ReviseAudit, bool Success, string Reason, string ServerError, object userState) {
            // Built on first use so all async retention calls share one callback.
            if ((this.SetDocumentRetentionDateOperationCompleted == null)) {
                this.SetDocumentRetentionDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentRetentionDateOperationCompleted);
            }
            // InvokeAsync returns immediately; the date is serialized when the request is sent.
            this.InvokeAsync("SetDocumentRetentionDate", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        RetentionDate,
                        ReviseAudit,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentRetentionDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Calls ei with the wrapped results when ei is set.
        /// </summary>
        private void OnSetDocumentRetentionDateOperationCompleted(object arg) {
            if ((this.ei != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ei(this, new SetDocumentRetentionDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding style; the action name selects the index-values operation on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/SetDocumentIndexValuesXML", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document SetDocumentIndexValuesXML(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string IndexValuesXML, ref bool Success, ref string Reason, ref string ServerError) {
            // IndexValuesXML is sent as an escaped string, the same way as NotesXML, so the server
            // gets the markup as text rather than as child elements.
            object[] results = this.Invoke("SetDocumentIndexValuesXML", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        IndexValuesXML,
                        Success,
                        Reason,
                        ServerError});
            // Reply layout as elsewhere: document at 0, then Success, Reason and ServerError.
            Success = ((bool)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
            // Last of the blocking methods; it follows the same read order as the others: ref
            // values first, return value last.
            return ((FS4Document)(results[0]));
        }

        /// <summary>
        /// Async index-values update with a null userState.
        /// </summary>
        public void SetDocumentIndexValuesXMLAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string IndexValuesXML, bool Success, string Reason, string ServerError) {
            this.SetDocumentIndexValuesXMLAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, IndexValuesXML, Success, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The XML string and the three status values go out by value; the updated status values
        /// return through the completion args.
        /// </summary>
        public void SetDocumentIndexValuesXMLAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string IndexValuesXML, bool Success, string Reason, string ServerError, object userState) {
            // The index-values callback is created once and reused.
            if ((this.SetDocumentIndexValuesXMLOperationCompleted == null)) {
                this.SetDocumentIndexValuesXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentIndexValuesXMLOperationCompleted);
            }
            // Parameter order must stay in step with the blocking SetDocumentIndexValuesXML
            // signature.
            this.InvokeAsync("SetDocumentIndexValuesXML", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        IndexValuesXML,
                        Success,
                        Reason,
                        ServerError}, this.SetDocumentIndexValuesXMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the completion to ej only when ej is not null; when it is null, the Results and
        /// any Error are dropped.
        /// </summary>
        private void OnSetDocumentIndexValuesXMLOperationCompleted(object arg) {
            if ((this.ej != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ej(this, new SetDocumentIndexValuesXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
