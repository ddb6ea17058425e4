/*
 * Calls a remote document service over SOAP through the SoapHttpClientProtocol base class,
 * covering document search and counting, linked documents, single-document lookups, deletion by
 * URL, import with indexing, reindexing, starting a download and reading cabinet metadata. Most
 * operations come as a blocking method plus two asynchronous overloads. A blocking method packs
 * its arguments into an object array in parameter order and hands it to Invoke. Invoke returns an
 * object array holding the return value, if any, followed by each ref parameter, and the method
 * copies those back out. An asynchronous call goes through InvokeAsync with a completion delegate
 * created on first use, and the matching On...Completed method wraps the base class's
 * InvokeCompletedEventArgs into an operation-specific args object. It passes that object to a
 * single-letter field only when the field is not null.
 */
namespace CyvaVik.TorteZo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts CountDocumentsInSearch in the background and returns at once, so nothing comes
        /// back through this method. ServerError is sent as a plain input value here, so whatever
        /// the server replies for it can reach the caller only through the completion args built
        /// from the response's Results.
        /// </summary>
        public void CountDocumentsInSearchAsync(System.Guid SessionId, string SearchCriteria, int Year, int Period, string ServerError, object userState) {
            // The completion delegate is created on the first call and kept in a field, so later
            // calls reuse the same SendOrPostCallback instead of allocating a new one each time.
            if ((this.CountDocumentsInSearchOperationCompleted == null)) {
                this.CountDocumentsInSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCountDocumentsInSearchOperationCompleted);
            }
            // The array order must match the operation's parameter order, because the base class
            // maps entries to request elements by position. userState comes back unchanged in the
            // completion args and is also the key CancelAsync accepts to cancel this pending call.
            this.InvokeAsync("CountDocumentsInSearch", new object[] {
                        SessionId,
                        SearchCriteria,
                        Year,
                        Period,
                        ServerError}, this.CountDocumentsInSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes, posted through the synchronization context captured when
        /// the call started, such as a forms UI thread. It turns the generic completion data into
        /// the operation-specific args type.
        /// </summary>
        private void OnCountDocumentsInSearchOperationCompleted(object arg) {
            // When g is null nothing is called, and the response data read by the base class is
            // discarded here.
            if ((this.g != null)) {
                // The base class passes an InvokeCompletedEventArgs as the callback argument, so
                // this cast matches what InvokeAsync delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through as received. On a
                // failed or cancelled call, Error or Cancelled is set and Results carries no
                // reply.
                this.g(this, new CountDocumentsInSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first attribute argument is the SOAPAction header value. Literal use with Wrapped
        /// style means the request body is one element named after the operation in the given
        /// namespace, with one child element per parameter in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetDocumentsInSearch", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document[] GetDocumentsInSearch(System.Guid SessionId, string SearchCriteria, int Year, int Period, int MaxCount, ref int FoundCount, ref string ServerError) {
            // Invoke blocks until the response arrives and throws on transport errors or SOAP
            // faults. Because FoundCount and ServerError are ref parameters, their current values
            // are also sent in the request, not just read back.
            object[] results = this.Invoke("GetDocumentsInSearch", new object[] {
                        SessionId,
                        SearchCriteria,
                        Year,
                        Period,
                        MaxCount,
                        FoundCount,
                        ServerError});
            // Invoke's result array holds the return value first and then each ref parameter in
            // declaration order, so index 0 is the documents, 1 is FoundCount and 2 is
            // ServerError. The ref arguments are assigned only after Invoke returns, so a thrown
            // exception leaves the caller's variables unchanged.
            FoundCount = ((int)(results[1]));
            ServerError = ((string)(results[2]));
            // The cast result is returned as is, and whether the array is null or empty depends
            // only on what the response contained.
            return ((FS4Document[])(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with userState null, so the completion args carry a null
        /// UserState.
        /// </summary>
        public void GetDocumentsInSearchAsync(System.Guid SessionId, string SearchCriteria, int Year, int Period, int MaxCount, int FoundCount, string ServerError) {
            this.GetDocumentsInSearchAsync(SessionId, SearchCriteria, Year, Period, MaxCount, FoundCount, ServerError, null);
        }
        
        /// <summary>
        /// MaxCount, FoundCount and ServerError all travel as plain inputs. FoundCount and
        /// ServerError as the server returns them reach the caller only through the completion
        /// args, since nothing here writes to the caller's variables.
        /// </summary>
        public void GetDocumentsInSearchAsync(System.Guid SessionId, string SearchCriteria, int Year, int Period, int MaxCount, int FoundCount, string ServerError, object userState) {
            // Lazily creates the shared delegate for this operation, as for every asynchronous
            // method in this class.
            if ((this.GetDocumentsInSearchOperationCompleted == null)) {
                this.GetDocumentsInSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentsInSearchOperationCompleted);
            }
            // Uses the same parameter order as the blocking GetDocumentsInSearch, so the base
            // class builds an identical request body for both paths.
            this.InvokeAsync("GetDocumentsInSearch", new object[] {
                        SessionId,
                        SearchCriteria,
                        Year,
                        Period,
                        MaxCount,
                        FoundCount,
                        ServerError}, this.GetDocumentsInSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for GetDocumentsInSearch. It calls h only when h is non-null, and the Results
        /// it wraps have the same layout as the blocking method's result array: documents,
        /// FoundCount, ServerError.
        /// </summary>
        private void OnGetDocumentsInSearchOperationCompleted(object arg) {
            if ((this.h != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.h(this, new GetDocumentsInSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAPAction and wrapping rules as above, for the GetLinkedDocuments operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetLinkedDocuments", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FS4Document[] GetLinkedDocuments(System.Guid SessionId, FS4LinkedDocument[] LinkedDocsColl, int MaxCount, ref int FoundCount, ref string ServerError) {
            // LinkedDocsColl is serialized as an array of FS4LinkedDocument elements inside the
            // request. MaxCount is sent before the two ref values, matching the method signature.
            object[] results = this.Invoke("GetLinkedDocuments", new object[] {
                        SessionId,
                        LinkedDocsColl,
                        MaxCount,
                        FoundCount,
                        ServerError});
            // The index rule is the same as for GetDocumentsInSearch: 0 is the FS4Document array,
            // 1 is FoundCount and 2 is ServerError.
            FoundCount = ((int)(results[1]));
            ServerError = ((string)(results[2]));
            return ((FS4Document[])(results[0]));
        }
        
        /// <summary>
        /// Shorter overload that supplies a null userState.
        /// </summary>
        public void GetLinkedDocumentsAsync(System.Guid SessionId, FS4LinkedDocument[] LinkedDocsColl, int MaxCount, int FoundCount, string ServerError) {
            this.GetLinkedDocumentsAsync(SessionId, LinkedDocsColl, MaxCount, FoundCount, ServerError, null);
        }
        
        /// <summary>
        /// Starts GetLinkedDocuments without blocking. The caller's FoundCount and ServerError
        /// values are only sent, never updated by this method.
        /// </summary>
        public void GetLinkedDocumentsAsync(System.Guid SessionId, FS4LinkedDocument[] LinkedDocsColl, int MaxCount, int FoundCount, string ServerError, object userState) {
            if ((this.GetLinkedDocumentsOperationCompleted == null)) {
                this.GetLinkedDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLinkedDocumentsOperationCompleted);
            }
            // The five request values keep the blocking method's order so both paths produce the
            // same request shape.
            this.InvokeAsync("GetLinkedDocuments", new object[] {
                        SessionId,
                        LinkedDocsColl,
                        MaxCount,
                        FoundCount,
                        ServerError}, this.GetLinkedDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for GetLinkedDocuments, which does nothing unless i is non-null.
        /// </summary>
        private void OnGetLinkedDocumentsOperationCompleted(object arg) {
            if ((this.i != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.i(this, new GetLinkedDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// FindSingleDocument returns a plain string, not a typed object. Its content is whatever
        /// the server serializes into the result element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/FindSingleDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FindSingleDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, ref string Reason, ref string ServerError) {
            // The document's Guid, year and period are all part of the request, followed by the
            // two ref strings.
            object[] results = this.Invoke("FindSingleDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Reason,
                        ServerError});
            // For a reply of result, Reason, ServerError, results has length 3: results[0] is the
            // returned string, results[1] goes to Reason and results[2] goes to ServerError.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindSingleDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Reason, string ServerError) {
            this.FindSingleDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Reason and ServerError are sent as inputs only. Their replies appear in the Results of
        /// the completion args.
        /// </summary>
        public void FindSingleDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string Reason, string ServerError, object userState) {
            if ((this.FindSingleDocumentOperationCompleted == null)) {
                this.FindSingleDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindSingleDocumentOperationCompleted);
            }
            this.InvokeAsync("FindSingleDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        Reason,
                        ServerError}, this.FindSingleDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for FindSingleDocument. The args object is built only when j is non-null.
        /// </summary>
        private void OnFindSingleDocumentOperationCompleted(object arg) {
            if ((this.j != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.j(this, new FindSingleDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same parameter list and result layout as SearchSingleDocument below but targets
        /// a separate operation and SOAPAction, so the two produce different requests on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/SearchSingleDocumentExUsingSessionId", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchSingleDocumentExUsingSessionId(System.Guid SessionId, string CabinetName, string SearchCriteria, ref string Reason, ref string ServerError) {
            // Sends the session, cabinet name and criteria, then the current Reason and
            // ServerError.
            object[] results = this.Invoke("SearchSingleDocumentExUsingSessionId", new object[] {
                        SessionId,
                        CabinetName,
                        SearchCriteria,
                        Reason,
                        ServerError});
            // Reason is read from index 1 and ServerError from index 2, because index 0 holds the
            // returned string.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SearchSingleDocumentExUsingSessionIdAsync(System.Guid SessionId, string CabinetName, string SearchCriteria, string Reason, string ServerError) {
            this.SearchSingleDocumentExUsingSessionIdAsync(SessionId, CabinetName, SearchCriteria, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Lazily creates this operation's delegate, then starts the call and returns immediately.
        /// </summary>
        public void SearchSingleDocumentExUsingSessionIdAsync(System.Guid SessionId, string CabinetName, string SearchCriteria, string Reason, string ServerError, object userState) {
            if ((this.SearchSingleDocumentExUsingSessionIdOperationCompleted == null)) {
                this.SearchSingleDocumentExUsingSessionIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchSingleDocumentExUsingSessionIdOperationCompleted);
            }
            this.InvokeAsync("SearchSingleDocumentExUsingSessionId", new object[] {
                        SessionId,
                        CabinetName,
                        SearchCriteria,
                        Reason,
                        ServerError}, this.SearchSingleDocumentExUsingSessionIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for SearchSingleDocumentExUsingSessionId. Nothing is called when k is null.
        /// </summary>
        private void OnSearchSingleDocumentExUsingSessionIdOperationCompleted(object arg) {
            if ((this.k != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.k(this, new SearchSingleDocumentExUsingSessionIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the session-based searches, this operation takes database, login and password
        /// strings and sends them in the request body alongside the cabinet name and criteria.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/SearchSingleDocumentEx", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchSingleDocumentEx(string DatabaseName, string LoginName, string Password, string CabinetName, string SearchCriteria, ref string Reason, ref string ServerError) {
            // Seven values go out, but only three come back: the return value and the two ref
            // strings.
            object[] results = this.Invoke("SearchSingleDocumentEx", new object[] {
                        DatabaseName,
                        LoginName,
                        Password,
                        CabinetName,
                        SearchCriteria,
                        Reason,
                        ServerError});
            // Uses the same layout as the other string-returning searches: Reason at index 1,
            // ServerError at index 2, result at index 0.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SearchSingleDocumentExAsync(string DatabaseName, string LoginName, string Password, string CabinetName, string SearchCriteria, string Reason, string ServerError) {
            this.SearchSingleDocumentExAsync(DatabaseName, LoginName, Password, CabinetName, SearchCriteria, Reason, ServerError, null);
        }
        
        /// <summary>
        /// The credential strings are passed through to InvokeAsync exactly as given, in the same
        /// order as the blocking call.
        /// </summary>
        public void SearchSingleDocumentExAsync(string DatabaseName, string LoginName, string Password, string CabinetName, string SearchCriteria, string Reason, string ServerError, object userState) {
            if ((this.SearchSingleDocumentExOperationCompleted == null)) {
                this.SearchSingleDocumentExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchSingleDocumentExOperationCompleted);
            }
            this.InvokeAsync("SearchSingleDocumentEx", new object[] {
                        DatabaseName,
                        LoginName,
                        Password,
                        CabinetName,
                        SearchCriteria,
                        Reason,
                        ServerError}, this.SearchSingleDocumentExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for SearchSingleDocumentEx, which calls l only when l is set.
        /// </summary>
        private void OnSearchSingleDocumentExOperationCompleted(object arg) {
            if ((this.l != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.l(this, new SearchSingleDocumentExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Session-based search with the same parameter order as
        /// SearchSingleDocumentExUsingSessionId but a different operation name and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/SearchSingleDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchSingleDocument(System.Guid SessionId, string CabinetName, string SearchCriteria, ref string Reason, ref string ServerError) {
            // Reason and ServerError follow the three inputs, so the server sees five parameters
            // in this order.
            object[] results = this.Invoke("SearchSingleDocument", new object[] {
                        SessionId,
                        CabinetName,
                        SearchCriteria,
                        Reason,
                        ServerError});
            // Copies the ref values from indices 1 and 2 back into the caller's variables after a
            // successful Invoke.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SearchSingleDocumentAsync(System.Guid SessionId, string CabinetName, string SearchCriteria, string Reason, string ServerError) {
            this.SearchSingleDocumentAsync(SessionId, CabinetName, SearchCriteria, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Starts SearchSingleDocument in the background on the shared, lazily created delegate.
        /// </summary>
        public void SearchSingleDocumentAsync(System.Guid SessionId, string CabinetName, string SearchCriteria, string Reason, string ServerError, object userState) {
            if ((this.SearchSingleDocumentOperationCompleted == null)) {
                this.SearchSingleDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchSingleDocumentOperationCompleted);
            }
            this.InvokeAsync("SearchSingleDocument", new object[] {
                        SessionId,
                        CabinetName,
                        SearchCriteria,
                        Reason,
                        ServerError}, this.SearchSingleDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for SearchSingleDocument. With m null, the reply is dropped here.
        /// </summary>
        private void OnSearchSingleDocumentOperationCompleted(object arg) {
            if ((this.m != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.m(this, new SearchSingleDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Invoke still waits for the server's reply, so a SOAP fault raised by the server surfaces
        /// here as an exception even though this method returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DeleteSingleDocumentUrl", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSingleDocumentUrl(System.Guid SessionId, string Url) {
            // The result array is ignored because the operation has neither a return value nor ref
            // parameters.
            this.Invoke("DeleteSingleDocumentUrl", new object[] {
                        SessionId,
                        Url});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DeleteSingleDocumentUrlAsync(System.Guid SessionId, string Url) {
            this.DeleteSingleDocumentUrlAsync(SessionId, Url, null);
        }
        
        /// <summary>
        /// Starts DeleteSingleDocumentUrl. Completion reports only success, failure or
        /// cancellation.
        /// </summary>
        public void DeleteSingleDocumentUrlAsync(System.Guid SessionId, string Url, object userState) {
            if ((this.DeleteSingleDocumentUrlOperationCompleted == null)) {
                this.DeleteSingleDocumentUrlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSingleDocumentUrlOperationCompleted);
            }
            this.InvokeAsync("DeleteSingleDocumentUrl", new object[] {
                        SessionId,
                        Url}, this.DeleteSingleDocumentUrlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to carry, so only
        /// Error, Cancelled and UserState reach n when n is non-null.
        /// </summary>
        private void OnDeleteSingleDocumentUrlOperationCompleted(object arg) {
            if ((this.n != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.n(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the search as one XML string plus a document limit, and returns a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/UniversalSearch", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UniversalSearch(System.Guid SessionId, string SearchXML, int MaxDocuments, ref string Reason, ref string ServerError) {
            // SearchXML is a string parameter, so the serializer escapes any markup in it and the
            // server receives it as text content, not as nested XML elements.
            object[] results = this.Invoke("UniversalSearch", new object[] {
                        SessionId,
                        SearchXML,
                        MaxDocuments,
                        Reason,
                        ServerError});
            // Reason comes from index 1 and ServerError from index 2, after the returned string at
            // index 0.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UniversalSearchAsync(System.Guid SessionId, string SearchXML, int MaxDocuments, string Reason, string ServerError) {
            this.UniversalSearchAsync(SessionId, SearchXML, MaxDocuments, Reason, ServerError, null);
        }
        
        /// <summary>
        /// MaxDocuments, Reason and ServerError are sent as plain inputs, and replies arrive only
        /// through the completion args.
        /// </summary>
        public void UniversalSearchAsync(System.Guid SessionId, string SearchXML, int MaxDocuments, string Reason, string ServerError, object userState) {
            if ((this.UniversalSearchOperationCompleted == null)) {
                this.UniversalSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUniversalSearchOperationCompleted);
            }
            this.InvokeAsync("UniversalSearch", new object[] {
                        SessionId,
                        SearchXML,
                        MaxDocuments,
                        Reason,
                        ServerError}, this.UniversalSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for UniversalSearch, which calls o only when o is set.
        /// </summary>
        private void OnUniversalSearchOperationCompleted(object arg) {
            if ((this.o != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.o(this, new UniversalSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ImportAndIndexEx returns nothing itself. Its outcome is reported only through the Reason
        /// and ServerError ref strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ImportAndIndexEx", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ImportAndIndexEx(string DatabaseName, string LoginName, string Password, string FileName, string IndexSpec, ref string Reason, ref string ServerError) {
            // FileName and IndexSpec are sent as strings. This method reads or transfers no file
            // contents.
            object[] results = this.Invoke("ImportAndIndexEx", new object[] {
                        DatabaseName,
                        LoginName,
                        Password,
                        FileName,
                        IndexSpec,
                        Reason,
                        ServerError});
            // With a void method there is no return slot, so the ref values start at index 0:
            // results[0] is Reason and results[1] is ServerError, one position lower than in the
            // value-returning operations.
            Reason = ((string)(results[0]));
            ServerError = ((string)(results[1]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ImportAndIndexExAsync(string DatabaseName, string LoginName, string Password, string FileName, string IndexSpec, string Reason, string ServerError) {
            this.ImportAndIndexExAsync(DatabaseName, LoginName, Password, FileName, IndexSpec, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Starts ImportAndIndexEx without blocking, sending the credentials, file name and index
        /// spec in the blocking method's order.
        /// </summary>
        public void ImportAndIndexExAsync(string DatabaseName, string LoginName, string Password, string FileName, string IndexSpec, string Reason, string ServerError, object userState) {
            if ((this.ImportAndIndexExOperationCompleted == null)) {
                this.ImportAndIndexExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportAndIndexExOperationCompleted);
            }
            this.InvokeAsync("ImportAndIndexEx", new object[] {
                        DatabaseName,
                        LoginName,
                        Password,
                        FileName,
                        IndexSpec,
                        Reason,
                        ServerError}, this.ImportAndIndexExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Still builds a typed args object from Results, because the reply carries the two ref
        /// strings even though there is no return value. It does so only when p is non-null.
        /// </summary>
        private void OnImportAndIndexExOperationCompleted(object arg) {
            if ((this.p != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.p(this, new ImportAndIndexExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reindexes the document identified by Guid, year and period using values given as one XML
        /// string, and returns a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/UniversalReIndexDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UniversalReIndexDocument(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ReIndexValuesXML, ref string Reason, ref string ServerError) {
            // ReIndexValuesXML, like SearchXML, is sent as an escaped string rather than as XML
            // elements.
            object[] results = this.Invoke("UniversalReIndexDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        ReIndexValuesXML,
                        Reason,
                        ServerError});
            // Copies Reason from index 1 and ServerError from index 2, after the bool at index 0.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            // results[0] is unboxed to bool, matching the declared return type that the serializer
            // reads the reply against.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UniversalReIndexDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ReIndexValuesXML, string Reason, string ServerError) {
            this.UniversalReIndexDocumentAsync(SessionId, DocumentId, DocumentYear, DocumentPeriod, ReIndexValuesXML, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Starts UniversalReIndexDocument in the background. The bool result arrives only in the
        /// completion args.
        /// </summary>
        public void UniversalReIndexDocumentAsync(System.Guid SessionId, System.Guid DocumentId, int DocumentYear, int DocumentPeriod, string ReIndexValuesXML, string Reason, string ServerError, object userState) {
            if ((this.UniversalReIndexDocumentOperationCompleted == null)) {
                this.UniversalReIndexDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUniversalReIndexDocumentOperationCompleted);
            }
            this.InvokeAsync("UniversalReIndexDocument", new object[] {
                        SessionId,
                        DocumentId,
                        DocumentYear,
                        DocumentPeriod,
                        ReIndexValuesXML,
                        Reason,
                        ServerError}, this.UniversalReIndexDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for UniversalReIndexDocument, which calls q only when q is non-null.
        /// </summary>
        private void OnUniversalReIndexDocumentOperationCompleted(object arg) {
            if ((this.q != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.q(this, new UniversalReIndexDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the document's Guid, year, period, major and minor revision and a file name. It
        /// gets back a server-side file name and size plus Reason and ServerError, all through ref
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/StartDocumentDownload", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StartDocumentDownload(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, ref string ServerFileName, ref long ServerFileSize, ref string Reason, ref string ServerError) {
            // All four ref values are also sent in the request, holding whatever the caller's
            // variables contained at call time.
            object[] results = this.Invoke("StartDocumentDownload", new object[] {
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
            // With no return value, the four ref parameters fill indices 0 to 3 in declaration
            // order: ServerFileName, ServerFileSize, Reason, ServerError.
            ServerFileName = ((string)(results[0]));
            // Unboxed as long to match the declared type, so sizes beyond the int range are
            // carried intact.
            ServerFileSize = ((long)(results[1]));
            Reason = ((string)(results[2]));
            ServerError = ((string)(results[3]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void StartDocumentDownloadAsync(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, string ServerFileName, long ServerFileSize, string Reason, string ServerError) {
            this.StartDocumentDownloadAsync(SessionId, DocId, Year, Period, RevisionMajor, RevisionMinor, FileName, ServerFileName, ServerFileSize, Reason, ServerError, null);
        }
        
        /// <summary>
        /// All eleven request values are passed in the blocking method's order. The four ref-style
        /// values are inputs only here.
        /// </summary>
        public void StartDocumentDownloadAsync(System.Guid SessionId, System.Guid DocId, int Year, int Period, int RevisionMajor, int RevisionMinor, string FileName, string ServerFileName, long ServerFileSize, string Reason, string ServerError, object userState) {
            if ((this.StartDocumentDownloadOperationCompleted == null)) {
                this.StartDocumentDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartDocumentDownloadOperationCompleted);
            }
            this.InvokeAsync("StartDocumentDownload", new object[] {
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
                        ServerError}, this.StartDocumentDownloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for StartDocumentDownload. The server file name and size reach the caller
        /// only through the args passed to r, and only when r is set.
        /// </summary>
        private void OnStartDocumentDownloadOperationCompleted(object arg) {
            if ((this.r != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.r(this, new StartDocumentDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes just the session and cabinet name and returns a string, with Reason and
        /// ServerError as ref outputs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetCabinetMetadataInfo", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCabinetMetadataInfo(System.Guid SessionId, string CabinetName, ref string Reason, ref string ServerError) {
            // Four values are sent: the two inputs followed by the current Reason and ServerError.
            object[] results = this.Invoke("GetCabinetMetadataInfo", new object[] {
                        SessionId,
                        CabinetName,
                        Reason,
                        ServerError});
            // Three values are read back: results[0] is the returned string, results[1] is Reason
            // and results[2] is ServerError.
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetCabinetMetadataInfoAsync(System.Guid SessionId, string CabinetName, string Reason, string ServerError) {
            this.GetCabinetMetadataInfoAsync(SessionId, CabinetName, Reason, ServerError, null);
        }
        
        /// <summary>
        /// Lazily creates the delegate, then starts GetCabinetMetadataInfo and returns immediately.
        /// </summary>
        public void GetCabinetMetadataInfoAsync(System.Guid SessionId, string CabinetName, string Reason, string ServerError, object userState) {
            if ((this.GetCabinetMetadataInfoOperationCompleted == null)) {
                this.GetCabinetMetadataInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCabinetMetadataInfoOperationCompleted);
            }
            this.InvokeAsync("GetCabinetMetadataInfo", new object[] {
                        SessionId,
                        CabinetName,
                        Reason,
                        ServerError}, this.GetCabinetMetadataInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for GetCabinetMetadataInfo. The returned string is reachable only through the
        /// args passed to s when s is non-null.
        /// </summary>
        private void OnGetCabinetMetadataInfoOperationCompleted(object arg) {
            if ((this.s != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.s(this, new GetCabinetMetadataInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
