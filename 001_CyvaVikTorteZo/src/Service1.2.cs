#pragma warning disable 1591

namespace CyvaVik.TorteZo {
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event here belongs to this client instance, so one handler hears every completion
        /// of that operation made through the instance. Calls that overlap need their own user
        /// state to tell the results apart.
        /// </summary>
        public event CountDocumentsInSearchCompletedEventHandler CountDocumentsInSearchCompleted;

        public event GetDocumentsInSearchCompletedEventHandler GetDocumentsInSearchCompleted;
        
        public event GetLinkedDocumentsCompletedEventHandler GetLinkedDocumentsCompleted;

        public event FindSingleDocumentCompletedEventHandler FindSingleDocumentCompleted;

        /// <summary>
        /// This is a separate event from the SearchSingleDocumentEx one below. A handler on one is
        /// not called for the other.
        /// </summary>
        public event SearchSingleDocumentExUsingSessionIdCompletedEventHandler SearchSingleDocumentExUsingSessionIdCompleted;

        public event SearchSingleDocumentExCompletedEventHandler SearchSingleDocumentExCompleted;

        public event SearchSingleDocumentCompletedEventHandler SearchSingleDocumentCompleted;

        public event DeleteSingleDocumentUrlCompletedEventHandler DeleteSingleDocumentUrlCompleted;

        public event UniversalSearchCompletedEventHandler UniversalSearchCompleted;

        public event ImportAndIndexExCompletedEventHandler ImportAndIndexExCompleted;

        public event UniversalReIndexDocumentCompletedEventHandler UniversalReIndexDocumentCompleted;

        public event StartDocumentDownloadCompletedEventHandler StartDocumentDownloadCompleted;

        public event GetCabinetMetadataInfoCompletedEventHandler GetCabinetMetadataInfoCompleted;

        public event ImportToIntrayCompletedEventHandler ImportToIntrayCompleted;

        public event UpdateImageFileAndMajorRevisionCompletedEventHandler UpdateImageFileAndMajorRevisionCompleted;
        
        public event GetDocumentAssetFilesInfoCompletedEventHandler GetDocumentAssetFilesInfoCompleted;
        
        public event GetUserInboxMessagesCompletedEventHandler GetUserInboxMessagesCompleted;

        public event GetUserSentItemsMessagesCompletedEventHandler GetUserSentItemsMessagesCompleted;

        /// <summary>
        /// Inbox and sent-items deletions each have their own event. A handler for one does not
        /// hear the other.
        /// </summary>
        public event DeleteMessageFromInboxCompletedEventHandler DeleteMessageFromInboxCompleted;

        public event DeleteMessageFromSentItemsCompletedEventHandler DeleteMessageFromSentItemsCompleted;

        public event UpdateInboxMessageCompletedEventHandler UpdateInboxMessageCompleted;

        public event AddNewMessageToUserInboxCompletedEventHandler AddNewMessageToUserInboxCompleted;

        public event CountUnReadMessagesForUserCompletedEventHandler CountUnReadMessagesForUserCompleted;

        public event GetUserMessagesCompletedEventHandler GetUserMessagesCompleted;

        public event DeleteUserMessageCompletedEventHandler DeleteUserMessageCompleted;

        public event SendMessageCompletedEventHandler SendMessageCompleted;
    }
}

#pragma warning restore 1591
