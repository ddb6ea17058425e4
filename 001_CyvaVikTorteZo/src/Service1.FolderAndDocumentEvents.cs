/*
 * Declares, for the Service1 SOAP client, twenty-six completion events, each backed by its own
 * private delegate field of the matching handler type. Every event has hand-written add and remove
 * accessors that update the backing field with the same lock-free loop. The loop reads the field,
 * builds a new combined or reduced delegate, and publishes it with Interlocked.CompareExchange
 * only if no other thread changed the field in the meantime; otherwise it retries. Delegates are
 * immutable, so each successful exchange swaps in a whole new invocation list, and a copy of a
 * field is a stable snapshot even while subscriptions change. Each accessor pair touches only its
 * own field and needs no call order.
 */
namespace CyvaVik.TorteZo {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        // The fields that hold the handlers of the events below.
        private GetAllFolderGroupsCompletedEventHandler dg;
        /// <summary>
        /// Like dg, each field below starts as null, which means there are no subscribers, and only
        /// its event's accessors write it. These events declare their own add and remove, so C#
        /// does not let code in this class invoke one by name; raising an event means reading its
        /// field.
        /// </summary>
        private GetAllFoldersCompletedEventHandler dh;
        private GetCurrentUsersIntraysCompletedEventHandler di;
        private GetOtherUsersIntraysCompletedEventHandler dj;
        private InsertSubIntrayCompletedEventHandler dk;
        private RenameIntrayCompletedEventHandler dl;
        private ShareIntrayCompletedEventHandler dm;
        private DeleteIntrayAndContentsCompletedEventHandler dn;
        private GetMetadataFieldsCompletedEventHandler dp;
        private UpdateMetadataListItemsCompletedEventHandler dq;
        private SetMetadataFieldIsIndexedCompletedEventHandler dr;
        private InsertAuditEntryCompletedEventHandler ds;
        private DestroyDocumentCompletedEventHandler dt;
        private MoveDocumentToDeletedItemsCompletedEventHandler du;
        private MoveDocumentToFolderCompletedEventHandler dv;
        private CopyDocumentToIntrayFolderCompletedEventHandler dw;
        private RenameDocumentCompletedEventHandler dx;
        private SetDocumentSubjectCompletedEventHandler dy;
        private SetDocumentEMailFieldsCompletedEventHandler dz;
        private SetDocumentErrorCompletedEventHandler ea;
        private SetDocumentNotesCompletedEventHandler eb;
        private AddDocumentNoteCompletedEventHandler ec;
        private SetDocumentReadCompletedEventHandler ed;
        private SetDocumentLockedCompletedEventHandler ee;
        private SetDocumentFlagCompletedEventHandler ef;
        private SetDocumentApprovalCompletedEventHandler eg;

        /// <summary>
        /// Every event in this file repeats this accessor pair with only the backing field and
        /// delegate type changed, so a change to the pattern has to be made in all of them.
        /// </summary>
        public event GetAllFolderGroupsCompletedEventHandler GetAllFolderGroupsCompleted {
            // Subscribing appends value after the existing entries, so handlers run in the order
            // they were added. Adding the same handler twice makes it run twice.
            add {
                // This is a plain first read of dg. It may already be out of date by the time it
                // is used, and the exchange below detects that.
                GetAllFolderGroupsCompletedEventHandler d = dg;
				GetAllFolderGroupsCompletedEventHandler comparand;
				// The loop ends only when the exchange really wrote. The bottom test casts to
				// object so it compares references, which is the identity CompareExchange checks.
				// Delegate equality would treat a distinct list with the same entries as equal and
				// could hide a lost update.
				do {
					// comparand fixes the exact list this attempt builds on.
					comparand = d;
					// Combine returns a new delegate and leaves the old one unchanged; for a null
					// value it returns comparand itself. CompareExchange stores the new list only
					// if dg still refers to comparand, and it returns whatever dg held. Example:
					// dg holds [A], and this thread adds B while another thread stores [A, C]. The
					// call returns [A, C] and writes nothing, so the next pass builds [A, C, B].
					d = System.Threading.Interlocked.CompareExchange(ref dg, (GetAllFolderGroupsCompletedEventHandler)System.Delegate.Combine((GetAllFolderGroupsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            // Unsubscribing uses the same compare-and-retry loop, with Delegate.Remove in place of
            // Combine.
            remove {
                GetAllFolderGroupsCompletedEventHandler d = dg;
				GetAllFolderGroupsCompletedEventHandler comparand;
				do {
					comparand = d;
					// Remove drops the last occurrence of value, so dg holding [A, B, A] minus A
					// gives [A, B]. Removing a handler that is absent, or passing null, returns
					// comparand unchanged: the exchange writes the same reference and the loop
					// stops. Removing the only handler returns null, which puts dg back into its
					// no-subscriber state.
					d = System.Threading.Interlocked.CompareExchange(ref dg, (GetAllFolderGroupsCompletedEventHandler)System.Delegate.Remove((GetAllFolderGroupsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// GetAllFoldersCompleted keeps its list in dh alone. Each accessor reads and exchanges
        /// only its own field, so subscribing to one event never touches another.
        /// </summary>
        public event GetAllFoldersCompletedEventHandler GetAllFoldersCompleted {
            add {
                GetAllFoldersCompletedEventHandler d = dh;
				GetAllFoldersCompletedEventHandler comparand;
				do {
					comparand = d;
					// A multicast value appends its whole invocation list: dh holding [A] plus [B,
					// C] becomes [A, B, C].
					d = System.Threading.Interlocked.CompareExchange(ref dh, (GetAllFoldersCompletedEventHandler)System.Delegate.Combine((GetAllFoldersCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                GetAllFoldersCompletedEventHandler d = dh;
				GetAllFoldersCompletedEventHandler comparand;
				do {
					comparand = d;
					// Combine and Remove return the base Delegate type, hence the outer cast back
					// to the handler type. The cast cannot fail here because both operands already
					// have that type.
					d = System.Threading.Interlocked.CompareExchange(ref dh, (GetAllFoldersCompletedEventHandler)System.Delegate.Remove((GetAllFoldersCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// GetCurrentUsersIntraysCompleted over di uses the same scheme. No lock is taken, so a
        /// subscribing thread never blocks and repeats the loop only while other threads keep
        /// winning the exchange.
        /// </summary>
        public event GetCurrentUsersIntraysCompletedEventHandler GetCurrentUsersIntraysCompleted {
            add {
                GetCurrentUsersIntraysCompletedEventHandler d = di;
				GetCurrentUsersIntraysCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref di, (GetCurrentUsersIntraysCompletedEventHandler)System.Delegate.Combine((GetCurrentUsersIntraysCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                GetCurrentUsersIntraysCompletedEventHandler d = di;
				GetCurrentUsersIntraysCompletedEventHandler comparand;
				do {
					comparand = d;
					// Remove matches a multicast value only as a contiguous run, taking its last
					// occurrence. [A, B, C] minus [B, C] gives [A], while [A, B, C] minus [A, C]
					// finds no run and leaves di unchanged.
					d = System.Threading.Interlocked.CompareExchange(ref di, (GetCurrentUsersIntraysCompletedEventHandler)System.Delegate.Remove((GetCurrentUsersIntraysCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// GetOtherUsersIntraysCompleted over dj. A concurrent add and remove on dj both take
        /// effect, because the losing exchange writes nothing and rebuilds from the winner's list.
        /// </summary>
        public event GetOtherUsersIntraysCompletedEventHandler GetOtherUsersIntraysCompleted {
            add {
                GetOtherUsersIntraysCompletedEventHandler d = dj;
				GetOtherUsersIntraysCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dj, (GetOtherUsersIntraysCompletedEventHandler)System.Delegate.Combine((GetOtherUsersIntraysCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                GetOtherUsersIntraysCompletedEventHandler d = dj;
				GetOtherUsersIntraysCompletedEventHandler comparand;
				do {
					comparand = d;
					// A copy of dj taken before this removal still holds the removed handler, so
					// that handler can still run from the older snapshot.
					d = System.Threading.Interlocked.CompareExchange(ref dj, (GetOtherUsersIntraysCompletedEventHandler)System.Delegate.Remove((GetOtherUsersIntraysCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// InsertSubIntrayCompleted over dk. With no subscribers dk is null, and Combine of null
        /// with value yields value, so the first add stores the handler itself.
        /// </summary>
        public event InsertSubIntrayCompletedEventHandler InsertSubIntrayCompleted {
            add {
                InsertSubIntrayCompletedEventHandler d = dk;
				InsertSubIntrayCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dk, (InsertSubIntrayCompletedEventHandler)System.Delegate.Combine((InsertSubIntrayCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                InsertSubIntrayCompletedEventHandler d = dk;
				InsertSubIntrayCompletedEventHandler comparand;
				do {
					comparand = d;
					// Removing dk's last handler stores null again, which returns the event to its
					// starting state.
					d = System.Threading.Interlocked.CompareExchange(ref dk, (InsertSubIntrayCompletedEventHandler)System.Delegate.Remove((InsertSubIntrayCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// RenameIntrayCompleted over dl uses the same lock-free add and remove.
        /// </summary>
        public event RenameIntrayCompletedEventHandler RenameIntrayCompleted {
            add {
                RenameIntrayCompletedEventHandler d = dl;
				RenameIntrayCompletedEventHandler comparand;
				do {
					comparand = d;
					// Subscribing null leaves dl as it was. Combine returns comparand, the
					// exchange writes back the same reference, and the loop stops after one pass.
					d = System.Threading.Interlocked.CompareExchange(ref dl, (RenameIntrayCompletedEventHandler)System.Delegate.Combine((RenameIntrayCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                RenameIntrayCompletedEventHandler d = dl;
				RenameIntrayCompletedEventHandler comparand;
				do {
					comparand = d;
					// Unsubscribing a handler that was never added is a no-op, not an error;
					// Remove returns comparand and dl keeps its entries.
					d = System.Threading.Interlocked.CompareExchange(ref dl, (RenameIntrayCompletedEventHandler)System.Delegate.Remove((RenameIntrayCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// ShareIntrayCompleted over dm. Every successful exchange installs a new list object, so
        /// readers never see a half-updated list.
        /// </summary>
        public event ShareIntrayCompletedEventHandler ShareIntrayCompleted {
            add {
                ShareIntrayCompletedEventHandler d = dm;
				ShareIntrayCompletedEventHandler comparand;
				do {
					comparand = d;
					// The inner cast of comparand is to the type it already has, so it converts
					// nothing.
					d = System.Threading.Interlocked.CompareExchange(ref dm, (ShareIntrayCompletedEventHandler)System.Delegate.Combine((ShareIntrayCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                ShareIntrayCompletedEventHandler d = dm;
				ShareIntrayCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dm, (ShareIntrayCompletedEventHandler)System.Delegate.Remove((ShareIntrayCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// DeleteIntrayAndContentsCompleted over dn follows the same pattern.
        /// </summary>
        public event DeleteIntrayAndContentsCompletedEventHandler DeleteIntrayAndContentsCompleted {
            add {
                DeleteIntrayAndContentsCompletedEventHandler d = dn;
				DeleteIntrayAndContentsCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dn, (DeleteIntrayAndContentsCompletedEventHandler)System.Delegate.Combine((DeleteIntrayAndContentsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                DeleteIntrayAndContentsCompletedEventHandler d = dn;
				DeleteIntrayAndContentsCompletedEventHandler comparand;
				do {
					comparand = d;
					// With dn holding [A, B, A], removing A drops the later A and leaves [A, B]. A
					// second removal of A is needed to take out the first.
					d = System.Threading.Interlocked.CompareExchange(ref dn, (DeleteIntrayAndContentsCompletedEventHandler)System.Delegate.Remove((DeleteIntrayAndContentsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// GetMetadataFieldsCompleted over dp follows the same pattern.
        /// </summary>
        public event GetMetadataFieldsCompletedEventHandler GetMetadataFieldsCompleted {
            add {
                GetMetadataFieldsCompletedEventHandler d = dp;
				GetMetadataFieldsCompletedEventHandler comparand;
				do {
					comparand = d;
					// If dp changes between the first read and this call, the exchange returns the
					// newer list and the next pass combines value onto it, so no other subscriber
					// is lost.
					d = System.Threading.Interlocked.CompareExchange(ref dp, (GetMetadataFieldsCompletedEventHandler)System.Delegate.Combine((GetMetadataFieldsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                GetMetadataFieldsCompletedEventHandler d = dp;
				GetMetadataFieldsCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dp, (GetMetadataFieldsCompletedEventHandler)System.Delegate.Remove((GetMetadataFieldsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// UpdateMetadataListItemsCompleted over dq. Its add and remove loops differ only in
        /// Combine versus Remove.
        /// </summary>
        public event UpdateMetadataListItemsCompletedEventHandler UpdateMetadataListItemsCompleted {
            add {
                UpdateMetadataListItemsCompletedEventHandler d = dq;
				UpdateMetadataListItemsCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dq, (UpdateMetadataListItemsCompletedEventHandler)System.Delegate.Combine((UpdateMetadataListItemsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                UpdateMetadataListItemsCompletedEventHandler d = dq;
				UpdateMetadataListItemsCompletedEventHandler comparand;
				do {
					comparand = d;
					// A failed exchange leaves dq untouched, so a retry of this removal never sees
					// a partly applied earlier attempt.
					d = System.Threading.Interlocked.CompareExchange(ref dq, (UpdateMetadataListItemsCompletedEventHandler)System.Delegate.Remove((UpdateMetadataListItemsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetMetadataFieldIsIndexedCompleted over dr follows the same pattern.
        /// </summary>
        public event SetMetadataFieldIsIndexedCompletedEventHandler SetMetadataFieldIsIndexedCompleted {
            add {
                SetMetadataFieldIsIndexedCompletedEventHandler d = dr;
				SetMetadataFieldIsIndexedCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dr, (SetMetadataFieldIsIndexedCompletedEventHandler)System.Delegate.Combine((SetMetadataFieldIsIndexedCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetMetadataFieldIsIndexedCompletedEventHandler d = dr;
				SetMetadataFieldIsIndexedCompletedEventHandler comparand;
				do {
					comparand = d;
					// Remove with a null value returns comparand, so unsubscribing null changes
					// nothing in dr.
					d = System.Threading.Interlocked.CompareExchange(ref dr, (SetMetadataFieldIsIndexedCompletedEventHandler)System.Delegate.Remove((SetMetadataFieldIsIndexedCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// InsertAuditEntryCompleted over ds follows the same pattern.
        /// </summary>
        public event InsertAuditEntryCompletedEventHandler InsertAuditEntryCompleted {
            add {
                InsertAuditEntryCompletedEventHandler d = ds;
				InsertAuditEntryCompletedEventHandler comparand;
				do {
					comparand = d;
					// A retry does no separate read. d already holds what ds contained at the
					// failed exchange, and that becomes the next comparand.
					d = System.Threading.Interlocked.CompareExchange(ref ds, (InsertAuditEntryCompletedEventHandler)System.Delegate.Combine((InsertAuditEntryCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                InsertAuditEntryCompletedEventHandler d = ds;
				InsertAuditEntryCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref ds, (InsertAuditEntryCompletedEventHandler)System.Delegate.Remove((InsertAuditEntryCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// DestroyDocumentCompleted over dt follows the same pattern.
        /// </summary>
        public event DestroyDocumentCompletedEventHandler DestroyDocumentCompleted {
            add {
                DestroyDocumentCompletedEventHandler d = dt;
				DestroyDocumentCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dt, (DestroyDocumentCompletedEventHandler)System.Delegate.Combine((DestroyDocumentCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                DestroyDocumentCompletedEventHandler d = dt;
				DestroyDocumentCompletedEventHandler comparand;
				do {
					comparand = d;
					// Each pass computes a fresh Remove result from the current comparand, so a
					// retry never reuses a list built from stale contents.
					d = System.Threading.Interlocked.CompareExchange(ref dt, (DestroyDocumentCompletedEventHandler)System.Delegate.Remove((DestroyDocumentCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// MoveDocumentToDeletedItemsCompleted over du follows the same pattern.
        /// </summary>
        public event MoveDocumentToDeletedItemsCompletedEventHandler MoveDocumentToDeletedItemsCompleted {
            add {
                MoveDocumentToDeletedItemsCompletedEventHandler d = du;
				MoveDocumentToDeletedItemsCompletedEventHandler comparand;
				do {
					comparand = d;
					// Handlers added here run in subscription order when du's list is invoked,
					// because Combine always appends.
					d = System.Threading.Interlocked.CompareExchange(ref du, (MoveDocumentToDeletedItemsCompletedEventHandler)System.Delegate.Combine((MoveDocumentToDeletedItemsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                MoveDocumentToDeletedItemsCompletedEventHandler d = du;
				MoveDocumentToDeletedItemsCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref du, (MoveDocumentToDeletedItemsCompletedEventHandler)System.Delegate.Remove((MoveDocumentToDeletedItemsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// MoveDocumentToFolderCompleted over dv follows the same pattern.
        /// </summary>
        public event MoveDocumentToFolderCompletedEventHandler MoveDocumentToFolderCompleted {
            add {
                MoveDocumentToFolderCompletedEventHandler d = dv;
				MoveDocumentToFolderCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dv, (MoveDocumentToFolderCompletedEventHandler)System.Delegate.Combine((MoveDocumentToFolderCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                MoveDocumentToFolderCompletedEventHandler d = dv;
				MoveDocumentToFolderCompletedEventHandler comparand;
				do {
					comparand = d;
					// Removing the last handler from dv sets it to null, so anything reading dv
					// has to allow for null.
					d = System.Threading.Interlocked.CompareExchange(ref dv, (MoveDocumentToFolderCompletedEventHandler)System.Delegate.Remove((MoveDocumentToFolderCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// CopyDocumentToIntrayFolderCompleted over dw follows the same pattern.
        /// </summary>
        public event CopyDocumentToIntrayFolderCompletedEventHandler CopyDocumentToIntrayFolderCompleted {
            add {
                CopyDocumentToIntrayFolderCompletedEventHandler d = dw;
				CopyDocumentToIntrayFolderCompletedEventHandler comparand;
				do {
					comparand = d;
					// Adding a handler already in dw does not replace it; the list gains a second
					// entry, and one removal later takes out only the later one.
					d = System.Threading.Interlocked.CompareExchange(ref dw, (CopyDocumentToIntrayFolderCompletedEventHandler)System.Delegate.Combine((CopyDocumentToIntrayFolderCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                CopyDocumentToIntrayFolderCompletedEventHandler d = dw;
				CopyDocumentToIntrayFolderCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dw, (CopyDocumentToIntrayFolderCompletedEventHandler)System.Delegate.Remove((CopyDocumentToIntrayFolderCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// RenameDocumentCompleted over dx follows the same pattern.
        /// </summary>
        public event RenameDocumentCompletedEventHandler RenameDocumentCompleted {
            add {
                RenameDocumentCompletedEventHandler d = dx;
				RenameDocumentCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dx, (RenameDocumentCompletedEventHandler)System.Delegate.Combine((RenameDocumentCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                RenameDocumentCompletedEventHandler d = dx;
				RenameDocumentCompletedEventHandler comparand;
				do {
					comparand = d;
					// Under contention this loop may run several times, but at most one exchange
					// per call succeeds, so the handler is removed once.
					d = System.Threading.Interlocked.CompareExchange(ref dx, (RenameDocumentCompletedEventHandler)System.Delegate.Remove((RenameDocumentCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetDocumentSubjectCompleted over dy follows the same pattern.
        /// </summary>
        public event SetDocumentSubjectCompletedEventHandler SetDocumentSubjectCompleted {
            add {
                SetDocumentSubjectCompletedEventHandler d = dy;
				SetDocumentSubjectCompletedEventHandler comparand;
				do {
					comparand = d;
					// Under contention this loop may run several times, but at most one exchange
					// per call succeeds, so value is appended once.
					d = System.Threading.Interlocked.CompareExchange(ref dy, (SetDocumentSubjectCompletedEventHandler)System.Delegate.Combine((SetDocumentSubjectCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetDocumentSubjectCompletedEventHandler d = dy;
				SetDocumentSubjectCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dy, (SetDocumentSubjectCompletedEventHandler)System.Delegate.Remove((SetDocumentSubjectCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetDocumentEMailFieldsCompleted over dz follows the same pattern.
        /// </summary>
        public event SetDocumentEMailFieldsCompletedEventHandler SetDocumentEMailFieldsCompleted {
            add {
                SetDocumentEMailFieldsCompletedEventHandler d = dz;
				SetDocumentEMailFieldsCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref dz, (SetDocumentEMailFieldsCompletedEventHandler)System.Delegate.Combine((SetDocumentEMailFieldsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetDocumentEMailFieldsCompletedEventHandler d = dz;
				SetDocumentEMailFieldsCompletedEventHandler comparand;
				do {
					comparand = d;
					// Removing a multicast value that matches all of dz in order, such as [A, B]
					// from [A, B], yields null.
					d = System.Threading.Interlocked.CompareExchange(ref dz, (SetDocumentEMailFieldsCompletedEventHandler)System.Delegate.Remove((SetDocumentEMailFieldsCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetDocumentErrorCompleted over ea follows the same pattern.
        /// </summary>
        public event SetDocumentErrorCompletedEventHandler SetDocumentErrorCompleted {
            add {
                SetDocumentErrorCompletedEventHandler d = ea;
				SetDocumentErrorCompletedEventHandler comparand;
				do {
					comparand = d;
					// The exchange compares by reference only. A new list equal in content to
					// comparand still counts as a change and forces a retry.
					d = System.Threading.Interlocked.CompareExchange(ref ea, (SetDocumentErrorCompletedEventHandler)System.Delegate.Combine((SetDocumentErrorCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetDocumentErrorCompletedEventHandler d = ea;
				SetDocumentErrorCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref ea, (SetDocumentErrorCompletedEventHandler)System.Delegate.Remove((SetDocumentErrorCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetDocumentNotesCompleted over eb follows the same pattern.
        /// </summary>
        public event SetDocumentNotesCompletedEventHandler SetDocumentNotesCompleted {
            add {
                SetDocumentNotesCompletedEventHandler d = eb;
				SetDocumentNotesCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref eb, (SetDocumentNotesCompletedEventHandler)System.Delegate.Combine((SetDocumentNotesCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetDocumentNotesCompletedEventHandler d = eb;
				SetDocumentNotesCompletedEventHandler comparand;
				do {
					comparand = d;
					// A removal racing with an add on eb keeps both results, whichever thread's
					// exchange lands first.
					d = System.Threading.Interlocked.CompareExchange(ref eb, (SetDocumentNotesCompletedEventHandler)System.Delegate.Remove((SetDocumentNotesCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// AddDocumentNoteCompleted over ec follows the same pattern.
        /// </summary>
        public event AddDocumentNoteCompletedEventHandler AddDocumentNoteCompleted {
            add {
                AddDocumentNoteCompletedEventHandler d = ec;
				AddDocumentNoteCompletedEventHandler comparand;
				do {
					comparand = d;
					// With ec holding [A] and value [A], the result is [A, A], so A then runs
					// twice per invocation.
					d = System.Threading.Interlocked.CompareExchange(ref ec, (AddDocumentNoteCompletedEventHandler)System.Delegate.Combine((AddDocumentNoteCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                AddDocumentNoteCompletedEventHandler d = ec;
				AddDocumentNoteCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref ec, (AddDocumentNoteCompletedEventHandler)System.Delegate.Remove((AddDocumentNoteCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetDocumentReadCompleted over ed follows the same pattern.
        /// </summary>
        public event SetDocumentReadCompletedEventHandler SetDocumentReadCompleted {
            add {
                SetDocumentReadCompletedEventHandler d = ed;
				SetDocumentReadCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref ed, (SetDocumentReadCompletedEventHandler)System.Delegate.Combine((SetDocumentReadCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetDocumentReadCompletedEventHandler d = ed;
				SetDocumentReadCompletedEventHandler comparand;
				do {
					comparand = d;
					// If ed is null, Remove returns null, the exchange writes null over null, and
					// the loop ends at once.
					d = System.Threading.Interlocked.CompareExchange(ref ed, (SetDocumentReadCompletedEventHandler)System.Delegate.Remove((SetDocumentReadCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetDocumentLockedCompleted over ee follows the same pattern.
        /// </summary>
        public event SetDocumentLockedCompletedEventHandler SetDocumentLockedCompleted {
            add {
                SetDocumentLockedCompletedEventHandler d = ee;
				SetDocumentLockedCompletedEventHandler comparand;
				do {
					comparand = d;
					// Nothing is written to ee except through this exchange, so concurrent
					// subscribers cannot overwrite each other.
					d = System.Threading.Interlocked.CompareExchange(ref ee, (SetDocumentLockedCompletedEventHandler)System.Delegate.Combine((SetDocumentLockedCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetDocumentLockedCompletedEventHandler d = ee;
				SetDocumentLockedCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref ee, (SetDocumentLockedCompletedEventHandler)System.Delegate.Remove((SetDocumentLockedCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetDocumentFlagCompleted over ef follows the same pattern.
        /// </summary>
        public event SetDocumentFlagCompletedEventHandler SetDocumentFlagCompleted {
            add {
                SetDocumentFlagCompletedEventHandler d = ef;
				SetDocumentFlagCompletedEventHandler comparand;
				do {
					comparand = d;
					d = System.Threading.Interlocked.CompareExchange(ref ef, (SetDocumentFlagCompletedEventHandler)System.Delegate.Combine((SetDocumentFlagCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetDocumentFlagCompletedEventHandler d = ef;
				SetDocumentFlagCompletedEventHandler comparand;
				do {
					comparand = d;
					// Removing B from ef holding [A, B, C] gives [A, C], and the remaining
					// handlers keep their order.
					d = System.Threading.Interlocked.CompareExchange(ref ef, (SetDocumentFlagCompletedEventHandler)System.Delegate.Remove((SetDocumentFlagCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
        
        /// <summary>
        /// SetDocumentApprovalCompleted over eg is the last event; its accessors match all the
        /// others.
        /// </summary>
        public event SetDocumentApprovalCompletedEventHandler SetDocumentApprovalCompleted {
            add {
                SetDocumentApprovalCompletedEventHandler d = eg;
				SetDocumentApprovalCompletedEventHandler comparand;
				do {
					comparand = d;
					// As with every add above, subscribing to eg only ever appends, and removal
					// undoes one append at a time.
					d = System.Threading.Interlocked.CompareExchange(ref eg, (SetDocumentApprovalCompletedEventHandler)System.Delegate.Combine((SetDocumentApprovalCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
            remove {
                SetDocumentApprovalCompletedEventHandler d = eg;
				SetDocumentApprovalCompletedEventHandler comparand;
				do {
					comparand = d;
					// Once this exchange succeeds, a later copy of eg no longer includes the
					// removed handler.
					d = System.Threading.Interlocked.CompareExchange(ref eg, (SetDocumentApprovalCompletedEventHandler)System.Delegate.Remove((SetDocumentApprovalCompletedEventHandler)comparand, value), comparand);
				} while ((object)d != comparand);
            }
        }
    }
}
