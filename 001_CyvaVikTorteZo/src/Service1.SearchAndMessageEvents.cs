#pragma warning disable 1591

namespace CyvaVik.TorteZo {
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        // The fields that hold the handlers of the events below.
        private CountDocumentsInSearchCompletedEventHandler g;
        /// <summary>
        /// Each field's type is the delegate type of exactly one event below, and no two events
        /// share a field. Subscribing to one operation's completion therefore never changes the
        /// handlers stored for another.
        /// </summary>
        private GetDocumentsInSearchCompletedEventHandler h;
        private GetLinkedDocumentsCompletedEventHandler i;
        private FindSingleDocumentCompletedEventHandler j;
        private SearchSingleDocumentExUsingSessionIdCompletedEventHandler k;
        private SearchSingleDocumentExCompletedEventHandler l;
        private SearchSingleDocumentCompletedEventHandler m;
        private DeleteSingleDocumentUrlCompletedEventHandler n;
        private UniversalSearchCompletedEventHandler o;
        private ImportAndIndexExCompletedEventHandler p;
        private UniversalReIndexDocumentCompletedEventHandler q;
        private StartDocumentDownloadCompletedEventHandler r;
        private GetCabinetMetadataInfoCompletedEventHandler s;
        private ImportToIntrayCompletedEventHandler t;
        private UpdateImageFileAndMajorRevisionCompletedEventHandler u;
        private GetDocumentAssetFilesInfoCompletedEventHandler v;
        /// <summary>
        /// From here on the fields back the inbox, sent items and message events. They keep the
        /// same one-field-per-event pairing as the document fields above.
        /// </summary>
        private GetUserInboxMessagesCompletedEventHandler w;
        private GetUserSentItemsMessagesCompletedEventHandler x;
        private DeleteMessageFromInboxCompletedEventHandler y;
        private DeleteMessageFromSentItemsCompletedEventHandler z;
        private UpdateInboxMessageCompletedEventHandler aa;
        private AddNewMessageToUserInboxCompletedEventHandler ab;
        private CountUnReadMessagesForUserCompletedEventHandler ac;
        private GetUserMessagesCompletedEventHandler ad;
        private DeleteUserMessageCompletedEventHandler ae;
        private SendMessageCompletedEventHandler af;
        
        /// <summary>
        /// Adding a handler passes field g by reference to SubscribeHandler, and removing one
        /// passes the same field to UnsubscribeHandler. Both directions therefore act on one stored
        /// delegate; if the remove accessor named a different field, the handler would stay
        /// attached to g.
        /// </summary>
        public event CountDocumentsInSearchCompletedEventHandler CountDocumentsInSearchCompleted { add { SubscribeHandler(ref g, value); } remove { UnsubscribeHandler(ref g, value); } }

        public event GetDocumentsInSearchCompletedEventHandler GetDocumentsInSearchCompleted { add { SubscribeHandler(ref h, value); } remove { UnsubscribeHandler(ref h, value); } }
        
        public event GetLinkedDocumentsCompletedEventHandler GetLinkedDocumentsCompleted { add { SubscribeHandler(ref i, value); } remove { UnsubscribeHandler(ref i, value); } }

        public event FindSingleDocumentCompletedEventHandler FindSingleDocumentCompleted { add { SubscribeHandler(ref j, value); } remove { UnsubscribeHandler(ref j, value); } }

        /// <summary>
        /// The accessors follow one pattern throughout: the event declared nth uses the nth field
        /// in declaration order. Here the fifth event,
        /// SearchSingleDocumentExUsingSessionIdCompleted, uses k.
        /// </summary>
        public event SearchSingleDocumentExUsingSessionIdCompletedEventHandler SearchSingleDocumentExUsingSessionIdCompleted { add { SubscribeHandler(ref k, value); } remove { UnsubscribeHandler(ref k, value); } }

        public event SearchSingleDocumentExCompletedEventHandler SearchSingleDocumentExCompleted { add { SubscribeHandler(ref l, value); } remove { UnsubscribeHandler(ref l, value); } }

        public event SearchSingleDocumentCompletedEventHandler SearchSingleDocumentCompleted { add { SubscribeHandler(ref m, value); } remove { UnsubscribeHandler(ref m, value); } }

        public event DeleteSingleDocumentUrlCompletedEventHandler DeleteSingleDocumentUrlCompleted { add { SubscribeHandler(ref n, value); } remove { UnsubscribeHandler(ref n, value); } }

        public event UniversalSearchCompletedEventHandler UniversalSearchCompleted { add { SubscribeHandler(ref o, value); } remove { UnsubscribeHandler(ref o, value); } }

        public event ImportAndIndexExCompletedEventHandler ImportAndIndexExCompleted { add { SubscribeHandler(ref p, value); } remove { UnsubscribeHandler(ref p, value); } }

        public event UniversalReIndexDocumentCompletedEventHandler UniversalReIndexDocumentCompleted { add { SubscribeHandler(ref q, value); } remove { UnsubscribeHandler(ref q, value); } }

        public event StartDocumentDownloadCompletedEventHandler StartDocumentDownloadCompleted { add { SubscribeHandler(ref r, value); } remove { UnsubscribeHandler(ref r, value); } }

        public event GetCabinetMetadataInfoCompletedEventHandler GetCabinetMetadataInfoCompleted { add { SubscribeHandler(ref s, value); } remove { UnsubscribeHandler(ref s, value); } }

        public event ImportToIntrayCompletedEventHandler ImportToIntrayCompleted { add { SubscribeHandler(ref t, value); } remove { UnsubscribeHandler(ref t, value); } }

        public event UpdateImageFileAndMajorRevisionCompletedEventHandler UpdateImageFileAndMajorRevisionCompleted { add { SubscribeHandler(ref u, value); } remove { UnsubscribeHandler(ref u, value); } }
        
        public event GetDocumentAssetFilesInfoCompletedEventHandler GetDocumentAssetFilesInfoCompleted { add { SubscribeHandler(ref v, value); } remove { UnsubscribeHandler(ref v, value); } }
        
        /// <summary>
        /// GetUserInboxMessagesCompleted stores its handlers in w. The remaining message events use
        /// x through af in the same order the fields are declared.
        /// </summary>
        public event GetUserInboxMessagesCompletedEventHandler GetUserInboxMessagesCompleted { add { SubscribeHandler(ref w, value); } remove { UnsubscribeHandler(ref w, value); } }

        public event GetUserSentItemsMessagesCompletedEventHandler GetUserSentItemsMessagesCompleted { add { SubscribeHandler(ref x, value); } remove { UnsubscribeHandler(ref x, value); } }

        public event DeleteMessageFromInboxCompletedEventHandler DeleteMessageFromInboxCompleted { add { SubscribeHandler(ref y, value); } remove { UnsubscribeHandler(ref y, value); } }

        public event DeleteMessageFromSentItemsCompletedEventHandler DeleteMessageFromSentItemsCompleted { add { SubscribeHandler(ref z, value); } remove { UnsubscribeHandler(ref z, value); } }

        public event UpdateInboxMessageCompletedEventHandler UpdateInboxMessageCompleted { add { SubscribeHandler(ref aa, value); } remove { UnsubscribeHandler(ref aa, value); } }

        public event AddNewMessageToUserInboxCompletedEventHandler AddNewMessageToUserInboxCompleted { add { SubscribeHandler(ref ab, value); } remove { UnsubscribeHandler(ref ab, value); } }

        public event CountUnReadMessagesForUserCompletedEventHandler CountUnReadMessagesForUserCompleted { add { SubscribeHandler(ref ac, value); } remove { UnsubscribeHandler(ref ac, value); } }

        public event GetUserMessagesCompletedEventHandler GetUserMessagesCompleted { add { SubscribeHandler(ref ad, value); } remove { UnsubscribeHandler(ref ad, value); } }

        public event DeleteUserMessageCompletedEventHandler DeleteUserMessageCompleted { add { SubscribeHandler(ref ae, value); } remove { UnsubscribeHandler(ref ae, value); } }

        /// <summary>
        /// SendMessageCompleted is the last pair and uses field af. To add a completion event,
        /// declare a field of its delegate type and an event whose add and remove accessors both
        /// pass that field by reference.
        /// </summary>
        public event SendMessageCompletedEventHandler SendMessageCompleted { add { SubscribeHandler(ref af, value); } remove { UnsubscribeHandler(ref af, value); } }
    }
}

#pragma warning restore 1591
