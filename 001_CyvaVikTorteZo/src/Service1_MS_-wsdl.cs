/*
 * Gives a SOAP client class one completion event per remote operation, covering document links,
 * workflow assignments and tasks, temp-file transfer, license status, classification and filter
 * lists, list data and image extraction. Each event is backed by its own private delegate field.
 * Adding and removing handlers go through two shared generic helpers, which build a new multicast
 * delegate and publish it with a compare-and-swap loop instead of a lock. Concurrent subscribe and
 * unsubscribe calls on different threads therefore never overwrite each other's changes. A field
 * is only ever replaced, so code that copied the old delegate still holds a complete, unchanging
 * invocation list.
 */
namespace CyvaVik.TorteZo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Threading;
    using System.Xml.Serialization;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        // The fields that hold the handlers of the events below.
        private GetDocumentLinksCompletedEventHandler bg;
        /// <summary>
        /// Each field starts as null, meaning no subscribers, and afterwards holds one multicast
        /// delegate; once the last handler is removed it goes back to null.
        /// </summary>
        private AddToDocumentLinksCompletedEventHandler bh;
        private DeleteDocumentLinksCompletedEventHandler bi;
        private GetAllWorkflowsCompletedEventHandler bj;
        private GetWorkflowAssignmentsForDocumentCompletedEventHandler bk;
        private GetWorkflowAssignmentsForUserCompletedEventHandler bl;
        private GetWorkflowAssignmentsForWorkflowAndUserCompletedEventHandler bm;
        private DeleteWorkflowAssignmentsForDocumentCompletedEventHandler bn;
        private SetDocumentWorkflowTaskStatusCompletedEventHandler bo;
        private AssignWorkflowTaskCompletedEventHandler bp;
        private CountOverdueWorkflowTasksForUserCompletedEventHandler bq;
        private UploadTempFileCompletedEventHandler br;
        private PrepareToDownloadContainerItemCompletedEventHandler bs;
        private DownloadFileChunkCompletedEventHandler bt;
        private DeleteServerTempFileCompletedEventHandler bu;
        private LicenseStatusCompletedEventHandler bv;
        private GetClassificationsListCompletedEventHandler bw;
        private GetFieldFiltersListCompletedEventHandler bx;
        private ListData_GetListCompletedEventHandler bz;
        private ListData_AddNewItemsCompletedEventHandler ca;
        private ListData_RenameItemCompletedEventHandler cb;
        private ListData_DeleteItemsCompletedEventHandler cc;
        private ListData_ReloadListCompletedEventHandler cd;
        private ListData_ReplaceListCompletedEventHandler ce;
        private AF_ExtractImagesCompletedEventHandler cf;
        
        /// <summary>
        /// Adds a handler without locking: it combines the handler into a snapshot of the field and
        /// writes the result only if no other thread has replaced the field meanwhile. Example: the
        /// field holds A, and threads 1 and 2 add B and C at once, both reading A; thread 1 stores
        /// A+B, thread 2's exchange sees A+B instead of A, retries with A+B and stores A+B+C. The
        /// class constraint is what lets T be used with Interlocked.CompareExchange and the as
        /// casts.
        /// </summary>
        private static void SubscribeHandler<T>(ref T handlerField, T value) where T : class {
            // The field is read directly only once; on a retry the fresh value comes back from
            // CompareExchange.
            T current = handlerField;
            T original;
            do {
                original = current;
                // Combine with a null original returns just the new handler, and a null value
                // leaves the snapshot unchanged; adding the same handler twice keeps both copies,
                // so it will run twice.
                T combined = Delegate.Combine(original as Delegate, value as Delegate) as T;
                // The exchange succeeds only if the field still holds the same reference as the
                // snapshot, and either way it returns what the field held, which the loop test
                // uses to decide whether to retry.
                current = Interlocked.CompareExchange(ref handlerField, combined, original);
            } while (current != original);
        }
        
        /// <summary>
        /// Removes a handler with the same retry loop as SubscribeHandler, so a removal that races
        /// with an add neither drops the added handler nor brings back the removed one.
        /// </summary>
        private static void UnsubscribeHandler<T>(ref T handlerField, T value) where T : class {
            T current = handlerField;
            T original;
            do {
                original = current;
                // Remove takes out only the last occurrence of the handler; if the handler was
                // never added, the snapshot comes back unchanged and the exchange simply writes
                // the same reference back.
                T remaining = Delegate.Remove(original as Delegate, value as Delegate) as T;
                // When the removed handler was the only one left, remaining is null and the field
                // is cleared.
                current = Interlocked.CompareExchange(ref handlerField, remaining, original);
            } while (current != original);
        }
        
        /// <remarks/>
        public event GetDocumentLinksCompletedEventHandler GetDocumentLinksCompleted {
            // T is inferred from both the ref field and the value, so pairing an event with a
            // field of a different delegate type does not compile; each accessor pair must name
            // the field declared for its own handler type.
            add { SubscribeHandler(ref bg, value); }
            remove { UnsubscribeHandler(ref bg, value); }
        }
        
        /// <remarks/>
        public event AddToDocumentLinksCompletedEventHandler AddToDocumentLinksCompleted {
            add { SubscribeHandler(ref bh, value); }
            remove { UnsubscribeHandler(ref bh, value); }
        }
        
        /// <remarks/>
        public event DeleteDocumentLinksCompletedEventHandler DeleteDocumentLinksCompleted {
            add { SubscribeHandler(ref bi, value); }
            remove { UnsubscribeHandler(ref bi, value); }
        }
        
        /// <remarks/>
        public event GetAllWorkflowsCompletedEventHandler GetAllWorkflowsCompleted {
            add { SubscribeHandler(ref bj, value); }
            remove { UnsubscribeHandler(ref bj, value); }
        }
        
        /// <remarks/>
        public event GetWorkflowAssignmentsForDocumentCompletedEventHandler GetWorkflowAssignmentsForDocumentCompleted {
            add { SubscribeHandler(ref bk, value); }
            remove { UnsubscribeHandler(ref bk, value); }
        }
        
        /// <remarks/>
        public event GetWorkflowAssignmentsForUserCompletedEventHandler GetWorkflowAssignmentsForUserCompleted {
            add { SubscribeHandler(ref bl, value); }
            remove { UnsubscribeHandler(ref bl, value); }
        }
        
        /// <remarks/>
        public event GetWorkflowAssignmentsForWorkflowAndUserCompletedEventHandler GetWorkflowAssignmentsForWorkflowAndUserCompleted {
            add { SubscribeHandler(ref bm, value); }
            remove { UnsubscribeHandler(ref bm, value); }
        }
        
        /// <remarks/>
        public event DeleteWorkflowAssignmentsForDocumentCompletedEventHandler DeleteWorkflowAssignmentsForDocumentCompleted {
            add { SubscribeHandler(ref bn, value); }
            remove { UnsubscribeHandler(ref bn, value); }
        }
        
        /// <remarks/>
        public event SetDocumentWorkflowTaskStatusCompletedEventHandler SetDocumentWorkflowTaskStatusCompleted {
            add { SubscribeHandler(ref bo, value); }
            remove { UnsubscribeHandler(ref bo, value); }
        }
        
        /// <remarks/>
        public event AssignWorkflowTaskCompletedEventHandler AssignWorkflowTaskCompleted {
            add { SubscribeHandler(ref bp, value); }
            remove { UnsubscribeHandler(ref bp, value); }
        }
        
        /// <remarks/>
        public event CountOverdueWorkflowTasksForUserCompletedEventHandler CountOverdueWorkflowTasksForUserCompleted {
            add { SubscribeHandler(ref bq, value); }
            remove { UnsubscribeHandler(ref bq, value); }
        }
        
        /// <remarks/>
        public event UploadTempFileCompletedEventHandler UploadTempFileCompleted {
            add { SubscribeHandler(ref br, value); }
            remove { UnsubscribeHandler(ref br, value); }
        }
        
        /// <remarks/>
        public event PrepareToDownloadContainerItemCompletedEventHandler PrepareToDownloadContainerItemCompleted {
            add { SubscribeHandler(ref bs, value); }
            remove { UnsubscribeHandler(ref bs, value); }
        }
        
        /// <remarks/>
        public event DownloadFileChunkCompletedEventHandler DownloadFileChunkCompleted {
            add { SubscribeHandler(ref bt, value); }
            remove { UnsubscribeHandler(ref bt, value); }
        }
        
        /// <remarks/>
        public event DeleteServerTempFileCompletedEventHandler DeleteServerTempFileCompleted {
            add { SubscribeHandler(ref bu, value); }
            remove { UnsubscribeHandler(ref bu, value); }
        }
        
        /// <remarks/>
        public event LicenseStatusCompletedEventHandler LicenseStatusCompleted {
            add { SubscribeHandler(ref bv, value); }
            remove { UnsubscribeHandler(ref bv, value); }
        }
        
        /// <remarks/>
        public event GetClassificationsListCompletedEventHandler GetClassificationsListCompleted {
            add { SubscribeHandler(ref bw, value); }
            remove { UnsubscribeHandler(ref bw, value); }
        }
        
        /// <remarks/>
        public event GetFieldFiltersListCompletedEventHandler GetFieldFiltersListCompleted {
            add { SubscribeHandler(ref bx, value); }
            remove { UnsubscribeHandler(ref bx, value); }
        }
        
        /// <remarks/>
        public event ListData_GetListCompletedEventHandler ListData_GetListCompleted {
            // The list-data events follow the same pattern; the field names skip from bx to bz, so
            // a new event's field must not reuse a name already taken.
            add { SubscribeHandler(ref bz, value); }
            remove { UnsubscribeHandler(ref bz, value); }
        }
        
        /// <remarks/>
        public event ListData_AddNewItemsCompletedEventHandler ListData_AddNewItemsCompleted {
            add { SubscribeHandler(ref ca, value); }
            remove { UnsubscribeHandler(ref ca, value); }
        }
        
        /// <remarks/>
        public event ListData_RenameItemCompletedEventHandler ListData_RenameItemCompleted {
            add { SubscribeHandler(ref cb, value); }
            remove { UnsubscribeHandler(ref cb, value); }
        }
        
        /// <remarks/>
        public event ListData_DeleteItemsCompletedEventHandler ListData_DeleteItemsCompleted {
            add { SubscribeHandler(ref cc, value); }
            remove { UnsubscribeHandler(ref cc, value); }
        }
        
        /// <remarks/>
        public event ListData_ReloadListCompletedEventHandler ListData_ReloadListCompleted {
            add { SubscribeHandler(ref cd, value); }
            remove { UnsubscribeHandler(ref cd, value); }
        }
        
        /// <remarks/>
        public event ListData_ReplaceListCompletedEventHandler ListData_ReplaceListCompleted {
            add { SubscribeHandler(ref ce, value); }
            remove { UnsubscribeHandler(ref ce, value); }
        }
        
        /// <remarks/>
        public event AF_ExtractImagesCompletedEventHandler AF_ExtractImagesCompleted {
            // Last of the accessor pairs; a new event needs its own field, plus add and remove
            // accessors that call the two helpers on that field.
            add { SubscribeHandler(ref cf, value); }
            remove { UnsubscribeHandler(ref cf, value); }
        }
    }
}
