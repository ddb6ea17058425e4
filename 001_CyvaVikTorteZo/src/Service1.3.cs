namespace CyvaVik.TorteZo {
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// These events are shared by every call made through this proxy instance, so overlapping
        /// calls to the same operation all report to the same handlers. Each event stays null until
        /// a handler is added. A handler added after a call has already finished is not run for
        /// that call, so subscribe before starting the matching asynchronous request. The proxy
        /// also keeps every subscriber reachable until its handler is removed.
        /// </summary>
        public event SendNewIntrayItemsUserMessageCompletedEventHandler SendNewIntrayItemsUserMessageCompleted;
        
        public event SendWorkflowItemsUserMessageCompletedEventHandler SendWorkflowItemsUserMessageCompleted;
        
        public event NotifyUsersOnIndexingCompletedEventHandler NotifyUsersOnIndexingCompleted;
        
        public event GetAllInstalledOCRProfilesCompletedEventHandler GetAllInstalledOCRProfilesCompleted;
        
        public event GetAllCustomAnnotationToolsCompletedEventHandler GetAllCustomAnnotationToolsCompleted;
        
        public event AddNewAnnotationToolCompletedEventHandler AddNewAnnotationToolCompleted;
        
        public event UpdateAnnotationToolCompletedEventHandler UpdateAnnotationToolCompleted;
        
        public event DeleteAnnotationToolCompletedEventHandler DeleteAnnotationToolCompleted;
        
        public event ImportAnnotationsFileCompletedEventHandler ImportAnnotationsFileCompleted;
        
        public event RemoveAllAnnotationsFromDocumentCompletedEventHandler RemoveAllAnnotationsFromDocumentCompleted;
        
        public event AddDocumentAttachmentsCompletedEventHandler AddDocumentAttachmentsCompleted;
        
        public event RemoveDocumentAttachmentsCompletedEventHandler RemoveDocumentAttachmentsCompleted;
        
        public event UpdateDocumentAttachmentCompletedEventHandler UpdateDocumentAttachmentCompleted;
        
        public event CopyDocumentAttachmentsToIntrayCompletedEventHandler CopyDocumentAttachmentsToIntrayCompleted;
        
        public event NumericIndexValueExistsCompletedEventHandler NumericIndexValueExistsCompleted;
        
        public event GetAllAutoNumbersCompletedEventHandler GetAllAutoNumbersCompleted;
        
        public event GetNextAutoNumberCompletedEventHandler GetNextAutoNumberCompleted;
        
        public event GetAllDiaryEventTypesCompletedEventHandler GetAllDiaryEventTypesCompleted;
        
        public event GetDiaryEventsForUserCompletedEventHandler GetDiaryEventsForUserCompleted;
        
        public event GetDiaryEventConflictsCompletedEventHandler GetDiaryEventConflictsCompleted;
        
        public event AddNewDiaryEventCompletedEventHandler AddNewDiaryEventCompleted;
        
        public event AutoSnoozeDiaryEventCompletedEventHandler AutoSnoozeDiaryEventCompleted;
        
        public event UpdateDiaryEventCompletedEventHandler UpdateDiaryEventCompleted;
        
        public event DiaryDeleteEventGroupCompletedEventHandler DiaryDeleteEventGroupCompleted;
        
        public event DiaryMarkEventGroupRepeatedCompletedEventHandler DiaryMarkEventGroupRepeatedCompleted;
    }
}
