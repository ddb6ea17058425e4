/*
 * Keeps the subscriber lists for the completion events of this SOAP client, with one private
 * delegate field per event, and gives each event add and remove accessors that update that field
 * without taking a lock. Each accessor reads its field and builds a new delegate with
 * Delegate.Combine or Delegate.Remove. It then publishes the result with
 * Interlocked.CompareExchange, and if another thread changed the field in between, it retries from
 * the value it got back. Delegates are immutable, so anything that reads a field sees a whole
 * invocation list, either the old one or the new one, never one half built. Each pair of accessors
 * touches only its own field, and no accessor here invokes a handler.
 */
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services;
using System;
using System.Threading;
using System.CodeDom.Compiler;
namespace CyvaVik.TorteZo {
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        // The fields that hold the handlers of the events below.
        private AF_SearchDocumentCompletedEventHandler cg;
        /// <summary>
        /// A null field means the event has no subscribers; otherwise it holds a multicast delegate
        /// whose invocation list runs in the order handlers were added. The accessors below never
        /// alter a delegate in place; they build a new one and swap the reference. A plain
        /// assignment to one of these fields could overwrite a concurrent add or remove and lose
        /// it.
        /// </summary>
        private AF_SearchDocument2CompletedEventHandler ch;
        private ROM_LoginCompletedEventHandler ci;
        private ROM_LogoutCompletedEventHandler cj;
        private ROM_CabinetsCompletedEventHandler ck;
        private ROM_SearchCompletedEventHandler cl;
        private ROM_StartDownloadCompletedEventHandler cm;
        /// <summary>
        /// cn to cr back the DravaVik_ events, in the same order as ci to cm back the ROM_ events;
        /// pairing a field with the wrong event would merge two unrelated subscriber lists.
        /// </summary>
        private DravaVik_LoginCompletedEventHandler cn;
        private DravaVik_LogoutCompletedEventHandler co;
        private DravaVik_DocumentTypesCompletedEventHandler cp;
        private DravaVik_SearchCompletedEventHandler cq;
        private DravaVik_StartDownloadCompletedEventHandler cr;
        private GetDatabasesCompletedEventHandler cs;
        private ConcurrentUsersCompletedEventHandler ct;
        private LoginSessionsCountCompletedEventHandler cu;
        /// <summary>
        /// cv and cw are separate lists, so a handler added to LoginCompleted is not in cv's list
        /// and the reverse.
        /// </summary>
        private LoginEncryptedCompletedEventHandler cv;
        private LoginCompletedEventHandler cw;
        private LogoutCompletedEventHandler cx;
        private GetDBConnectionContextSettingsCompletedEventHandler cy;
        private SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler cz;
        private SystemOption_ReviseOnAnnotationsCompletedEventHandler da;
        private GetCurrentUserCompletedEventHandler db;
        private GetAllUsersCompletedEventHandler dc;
        private GetAllGroupsCompletedEventHandler dd;
        private ChangeCurrentUsersEMailAddressCompletedEventHandler de;
        private GetAllUserGroupsCompletedEventHandler df;
        
        /// <summary>
        /// Adding the same handler twice puts it in cg's list twice, and it stays subscribed until
        /// it has been removed twice; nothing here checks for duplicates.
        /// </summary>
        public event AF_SearchDocumentCompletedEventHandler AF_SearchDocumentCompleted {
            // Lock-free add: it retries until its compare-and-swap finds cg still holding the
            // exact delegate this attempt was built from.
            add {
                // The only plain read of cg; later passes reuse the value CompareExchange
                // returned, which is at least as recent.
                AF_SearchDocumentCompletedEventHandler handler = cg;
                // Race example: thread 1 reads A, thread 2 installs [A,C], and thread 1's swap
                // returns [A,C] instead of A and writes nothing. Its next pass builds [A,C,B] from
                // the returned value, so neither addition is lost.
                AF_SearchDocumentCompletedEventHandler snapshot;
                // The loop test uses ReferenceEquals, not ==, because delegate equality compares
                // invocation lists: a different object with the same targets would look equal and
                // hide a lost update.
                do {
                    // snapshot is the value this pass assumes cg still holds; being an immutable
                    // delegate, it cannot change under the loop even when cg does.
                    snapshot = handler;
                    // Combine of a null snapshot with value returns value itself, and of a
                    // snapshot with a null value returns the snapshot. For example, snapshot [A]
                    // and value B give a new delegate that invokes A then B.
                    AF_SearchDocumentCompletedEventHandler updated = (AF_SearchDocumentCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    // CompareExchange writes updated only if cg still references snapshot, and it
                    // always returns what cg held just before the call, which is what the loop
                    // test checks.
                    handler = Interlocked.CompareExchange(ref cg, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            // Lock-free remove: the same retry loop as add, with Delegate.Remove in place of
            // Combine.
            remove {
                AF_SearchDocumentCompletedEventHandler handler = cg;
                AF_SearchDocumentCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    // Remove deletes the last occurrence of value's invocation list. From [A,B,A],
                    // removing A leaves [A,B]. Removing a handler that is not present returns
                    // snapshot unchanged, and removing the only handler returns null, which
                    // restores the no-subscriber state.
                    AF_SearchDocumentCompletedEventHandler updated = (AF_SearchDocumentCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    // When nothing was removed, the swap writes the same reference back and the
                    // loop ends after one pass, so an extra unsubscribe changes nothing.
                    handler = Interlocked.CompareExchange(ref cg, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by ch, a list separate from cg, so a handler added to AF_SearchDocumentCompleted
        /// is not in this event's list.
        /// </summary>
        public event AF_SearchDocument2CompletedEventHandler AF_SearchDocument2Completed {
            add {
                AF_SearchDocument2CompletedEventHandler handler = ch;
                AF_SearchDocument2CompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    // Subscribing null is a no-op: Combine returns snapshot, and the swap puts the
                    // same reference back.
                    AF_SearchDocument2CompletedEventHandler updated = (AF_SearchDocument2CompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref ch, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                AF_SearchDocument2CompletedEventHandler handler = ch;
                AF_SearchDocument2CompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    // Removing from an empty list gives Remove(null, value), which yields null, so
                    // unsubscribing before any add leaves ch null.
                    AF_SearchDocument2CompletedEventHandler updated = (AF_SearchDocument2CompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref ch, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by ci. Adding a delegate that is itself a combination, such as [A,B], appends
        /// both entries at once, A then B.
        /// </summary>
        public event ROM_LoginCompletedEventHandler ROM_LoginCompleted {
            add {
                ROM_LoginCompletedEventHandler handler = ci;
                ROM_LoginCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ROM_LoginCompletedEventHandler updated = (ROM_LoginCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref ci, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                ROM_LoginCompletedEventHandler handler = ci;
                ROM_LoginCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    // Removing that combined [A,B] from [A,B,C] strips the pair and leaves [C].
                    // From [A,C,B] it finds no matching run in a row, so the list comes back
                    // unchanged.
                    ROM_LoginCompletedEventHandler updated = (ROM_LoginCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref ci, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cj. An add and a remove that race on this field each end in one atomic swap,
        /// so both take effect in whichever order the swaps land. If the remove of B lands before
        /// the add of B, B ends up subscribed.
        /// </summary>
        public event ROM_LogoutCompletedEventHandler ROM_LogoutCompleted {
            add {
                ROM_LogoutCompletedEventHandler handler = cj;
                ROM_LogoutCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ROM_LogoutCompletedEventHandler updated = (ROM_LogoutCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cj, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                ROM_LogoutCompletedEventHandler handler = cj;
                ROM_LogoutCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ROM_LogoutCompletedEventHandler updated = (ROM_LogoutCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cj, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by ck. Adding A, B and C gives the list [A,B,C]. Removing B then builds a new
        /// [A,C], while the old [A,B,C] object stays intact for any code that read ck earlier.
        /// </summary>
        public event ROM_CabinetsCompletedEventHandler ROM_CabinetsCompleted {
            add {
                ROM_CabinetsCompletedEventHandler handler = ck;
                ROM_CabinetsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ROM_CabinetsCompletedEventHandler updated = (ROM_CabinetsCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref ck, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                ROM_CabinetsCompletedEventHandler handler = ck;
                ROM_CabinetsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ROM_CabinetsCompletedEventHandler updated = (ROM_CabinetsCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref ck, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cl. The loop has no retry limit, but each failed pass means another thread's
        /// swap on cl succeeded, so some thread always makes progress.
        /// </summary>
        public event ROM_SearchCompletedEventHandler ROM_SearchCompleted {
            add {
                ROM_SearchCompletedEventHandler handler = cl;
                ROM_SearchCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ROM_SearchCompletedEventHandler updated = (ROM_SearchCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cl, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                ROM_SearchCompletedEventHandler handler = cl;
                ROM_SearchCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ROM_SearchCompletedEventHandler updated = (ROM_SearchCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cl, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        public event ROM_StartDownloadCompletedEventHandler ROM_StartDownloadCompleted {
            add {
                ROM_StartDownloadCompletedEventHandler handler = cm;
                ROM_StartDownloadCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    // The cast is needed because Delegate.Combine and Delegate.Remove return the
                    // base Delegate type; both operands are of this handler type, so the result is
                    // too.
                    ROM_StartDownloadCompletedEventHandler updated = (ROM_StartDownloadCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cm, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                ROM_StartDownloadCompletedEventHandler handler = cm;
                ROM_StartDownloadCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ROM_StartDownloadCompletedEventHandler updated = (ROM_StartDownloadCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cm, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cn, not ci: the ROM_ and DravaVik_ login events keep separate lists even
        /// though their accessors are built alike.
        /// </summary>
        public event DravaVik_LoginCompletedEventHandler DravaVik_LoginCompleted {
            add {
                DravaVik_LoginCompletedEventHandler handler = cn;
                DravaVik_LoginCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_LoginCompletedEventHandler updated = (DravaVik_LoginCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cn, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                DravaVik_LoginCompletedEventHandler handler = cn;
                DravaVik_LoginCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_LoginCompletedEventHandler updated = (DravaVik_LoginCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cn, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by co. No lock is taken, so a handler can subscribe or unsubscribe here from any
        /// thread, even from inside another handler, without waiting on anything.
        /// </summary>
        public event DravaVik_LogoutCompletedEventHandler DravaVik_LogoutCompleted {
            add {
                DravaVik_LogoutCompletedEventHandler handler = co;
                DravaVik_LogoutCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_LogoutCompletedEventHandler updated = (DravaVik_LogoutCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref co, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                DravaVik_LogoutCompletedEventHandler handler = co;
                DravaVik_LogoutCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_LogoutCompletedEventHandler updated = (DravaVik_LogoutCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref co, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cp. When cp is null, Combine returns value itself, so after the first add cp
        /// references the caller's own delegate object.
        /// </summary>
        public event DravaVik_DocumentTypesCompletedEventHandler DravaVik_DocumentTypesCompleted {
            add {
                DravaVik_DocumentTypesCompletedEventHandler handler = cp;
                DravaVik_DocumentTypesCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_DocumentTypesCompletedEventHandler updated = (DravaVik_DocumentTypesCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cp, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                DravaVik_DocumentTypesCompletedEventHandler handler = cp;
                DravaVik_DocumentTypesCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_DocumentTypesCompletedEventHandler updated = (DravaVik_DocumentTypesCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cp, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cq. Each pass builds a new combined delegate, so a contended add may build and
        /// drop several lists before one is published.
        /// </summary>
        public event DravaVik_SearchCompletedEventHandler DravaVik_SearchCompleted {
            add {
                DravaVik_SearchCompletedEventHandler handler = cq;
                DravaVik_SearchCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_SearchCompletedEventHandler updated = (DravaVik_SearchCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cq, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                DravaVik_SearchCompletedEventHandler handler = cq;
                DravaVik_SearchCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_SearchCompletedEventHandler updated = (DravaVik_SearchCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cq, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cr. The add and remove bodies differ only in Combine versus Remove, and both
        /// update the field in one atomic swap.
        /// </summary>
        public event DravaVik_StartDownloadCompletedEventHandler DravaVik_StartDownloadCompleted {
            add {
                DravaVik_StartDownloadCompletedEventHandler handler = cr;
                DravaVik_StartDownloadCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_StartDownloadCompletedEventHandler updated = (DravaVik_StartDownloadCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cr, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                DravaVik_StartDownloadCompletedEventHandler handler = cr;
                DravaVik_StartDownloadCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    DravaVik_StartDownloadCompletedEventHandler updated = (DravaVik_StartDownloadCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cr, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cs. The first read in each accessor may see a value that another thread has
        /// since replaced; the first failed swap hands back the newer value and the loop retries
        /// with it.
        /// </summary>
        public event GetDatabasesCompletedEventHandler GetDatabasesCompleted {
            add {
                GetDatabasesCompletedEventHandler handler = cs;
                GetDatabasesCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetDatabasesCompletedEventHandler updated = (GetDatabasesCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cs, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                GetDatabasesCompletedEventHandler handler = cs;
                GetDatabasesCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetDatabasesCompletedEventHandler updated = (GetDatabasesCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cs, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by ct. Remove race: thread 1 reads [A,B] to drop A while thread 2 installs
        /// [A,B,C]. Thread 1's swap fails and returns [A,B,C], and its retry produces [B,C].
        /// </summary>
        public event ConcurrentUsersCompletedEventHandler ConcurrentUsersCompleted {
            add {
                ConcurrentUsersCompletedEventHandler handler = ct;
                ConcurrentUsersCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ConcurrentUsersCompletedEventHandler updated = (ConcurrentUsersCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref ct, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                ConcurrentUsersCompletedEventHandler handler = ct;
                ConcurrentUsersCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ConcurrentUsersCompletedEventHandler updated = (ConcurrentUsersCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref ct, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cu. Remove matches by target object and method, so a new delegate made from
        /// the same instance method removes the earlier subscription, while a second lambda with
        /// the same body is a different method and matches nothing.
        /// </summary>
        public event LoginSessionsCountCompletedEventHandler LoginSessionsCountCompleted {
            add {
                LoginSessionsCountCompletedEventHandler handler = cu;
                LoginSessionsCountCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    LoginSessionsCountCompletedEventHandler updated = (LoginSessionsCountCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cu, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                LoginSessionsCountCompletedEventHandler handler = cu;
                LoginSessionsCountCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    LoginSessionsCountCompletedEventHandler updated = (LoginSessionsCountCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cu, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cv. The list holds a reference to each handler's target object, which stays
        /// reachable until that handler is removed.
        /// </summary>
        public event LoginEncryptedCompletedEventHandler LoginEncryptedCompleted {
            add {
                LoginEncryptedCompletedEventHandler handler = cv;
                LoginEncryptedCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    LoginEncryptedCompletedEventHandler updated = (LoginEncryptedCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cv, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                LoginEncryptedCompletedEventHandler handler = cv;
                LoginEncryptedCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    LoginEncryptedCompletedEventHandler updated = (LoginEncryptedCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cv, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cw. Each add copies the existing invocation list into a new delegate, so
        /// adding n handlers one at a time copies 0, 1, up to n−1 earlier entries.
        /// </summary>
        public event LoginCompletedEventHandler LoginCompleted {
            add {
                LoginCompletedEventHandler handler = cw;
                LoginCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    LoginCompletedEventHandler updated = (LoginCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cw, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                LoginCompletedEventHandler handler = cw;
                LoginCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    LoginCompletedEventHandler updated = (LoginCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cw, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Same scheme over cx, independent of the ROM_ and DravaVik_ logout events.
        /// </summary>
        public event LogoutCompletedEventHandler LogoutCompleted {
            // Works on cx in the same way; the first add, with cx null, stores value as it is.
            add {
                LogoutCompletedEventHandler handler = cx;
                LogoutCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    LogoutCompletedEventHandler updated = (LogoutCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cx, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            // A remove that matches nothing leaves cx as it was; one that removes the last handler
            // sets cx to null.
            remove {
                LogoutCompletedEventHandler handler = cx;
                LogoutCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    LogoutCompletedEventHandler updated = (LogoutCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cx, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cy. CompareExchange acts as a full memory barrier, so a thread that later
        /// reads cy sees the new delegate fully built.
        /// </summary>
        public event GetDBConnectionContextSettingsCompletedEventHandler GetDBConnectionContextSettingsCompleted {
            add {
                GetDBConnectionContextSettingsCompletedEventHandler handler = cy;
                GetDBConnectionContextSettingsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetDBConnectionContextSettingsCompletedEventHandler updated = (GetDBConnectionContextSettingsCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cy, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                GetDBConnectionContextSettingsCompletedEventHandler handler = cy;
                GetDBConnectionContextSettingsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetDBConnectionContextSettingsCompletedEventHandler updated = (GetDBConnectionContextSettingsCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cy, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by cz. Removing a handler that was added to some other event finds no match in cz
        /// and leaves this list as it is.
        /// </summary>
        public event SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler SystemOption_RequirePasswordForDocumentApprovalsCompleted {
            add {
                SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler handler = cz;
                SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler updated = (SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cz, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler handler = cz;
                SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler updated = (SystemOption_RequirePasswordForDocumentApprovalsCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref cz, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by da. Passing the field's whole current list as value to remove takes out every
        /// entry at once and leaves da null.
        /// </summary>
        public event SystemOption_ReviseOnAnnotationsCompletedEventHandler SystemOption_ReviseOnAnnotationsCompleted {
            add {
                SystemOption_ReviseOnAnnotationsCompletedEventHandler handler = da;
                SystemOption_ReviseOnAnnotationsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    SystemOption_ReviseOnAnnotationsCompletedEventHandler updated = (SystemOption_ReviseOnAnnotationsCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref da, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                SystemOption_ReviseOnAnnotationsCompletedEventHandler handler = da;
                SystemOption_ReviseOnAnnotationsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    SystemOption_ReviseOnAnnotationsCompletedEventHandler updated = (SystemOption_ReviseOnAnnotationsCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref da, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by db. The same handler added twice and removed once stays in the list once; for
        /// example, [A,A] minus A gives [A].
        /// </summary>
        public event GetCurrentUserCompletedEventHandler GetCurrentUserCompleted {
            add {
                GetCurrentUserCompletedEventHandler handler = db;
                GetCurrentUserCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetCurrentUserCompletedEventHandler updated = (GetCurrentUserCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref db, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                GetCurrentUserCompletedEventHandler handler = db;
                GetCurrentUserCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetCurrentUserCompletedEventHandler updated = (GetCurrentUserCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref db, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by dc. A pass repeats only when another thread swapped dc in between, so without
        /// contention add and remove each finish in one pass.
        /// </summary>
        public event GetAllUsersCompletedEventHandler GetAllUsersCompleted {
            add {
                GetAllUsersCompletedEventHandler handler = dc;
                GetAllUsersCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetAllUsersCompletedEventHandler updated = (GetAllUsersCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref dc, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                GetAllUsersCompletedEventHandler handler = dc;
                GetAllUsersCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetAllUsersCompletedEventHandler updated = (GetAllUsersCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref dc, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by dd. Add, then remove of the same single handler on an empty field returns dd
        /// to null: null→[A]→null.
        /// </summary>
        public event GetAllGroupsCompletedEventHandler GetAllGroupsCompleted {
            add {
                GetAllGroupsCompletedEventHandler handler = dd;
                GetAllGroupsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetAllGroupsCompletedEventHandler updated = (GetAllGroupsCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref dd, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                GetAllGroupsCompletedEventHandler handler = dd;
                GetAllGroupsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetAllGroupsCompletedEventHandler updated = (GetAllGroupsCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref dd, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by de. The returned value never reaches the caller; the accessors have no result,
        /// and their only effect is the new reference in de.
        /// </summary>
        public event ChangeCurrentUsersEMailAddressCompletedEventHandler ChangeCurrentUsersEMailAddressCompleted {
            add {
                ChangeCurrentUsersEMailAddressCompletedEventHandler handler = de;
                ChangeCurrentUsersEMailAddressCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ChangeCurrentUsersEMailAddressCompletedEventHandler updated = (ChangeCurrentUsersEMailAddressCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref de, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                ChangeCurrentUsersEMailAddressCompletedEventHandler handler = de;
                ChangeCurrentUsersEMailAddressCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    ChangeCurrentUsersEMailAddressCompletedEventHandler updated = (ChangeCurrentUsersEMailAddressCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref de, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
        
        /// <summary>
        /// Backed by df, the last of these fields. Any new event added alongside these needs its
        /// own field and this same pair of accessors, so that its updates do not overwrite
        /// concurrent ones.
        /// </summary>
        public event GetAllUserGroupsCompletedEventHandler GetAllUserGroupsCompleted {
            add {
                GetAllUserGroupsCompletedEventHandler handler = df;
                GetAllUserGroupsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetAllUserGroupsCompletedEventHandler updated = (GetAllUserGroupsCompletedEventHandler)System.Delegate.Combine(snapshot, value);
                    handler = Interlocked.CompareExchange(ref df, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
            remove {
                GetAllUserGroupsCompletedEventHandler handler = df;
                GetAllUserGroupsCompletedEventHandler snapshot;
                do {
                    snapshot = handler;
                    GetAllUserGroupsCompletedEventHandler updated = (GetAllUserGroupsCompletedEventHandler)System.Delegate.Remove(snapshot, value);
                    handler = Interlocked.CompareExchange(ref df, updated, snapshot);
                } while (!ReferenceEquals(handler, snapshot));
            }
        }
    }
}
