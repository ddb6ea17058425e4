/*
 * Declares, on a SOAP web service client class, the events that callers subscribe to for
 * completion notices of its service operations, covering intray messages, OCR profiles, annotation
 * tools, document attachments, auto numbers and diary events. Twelve events are plain field-like
 * declarations. Thirteen others keep their handlers in the private fields below and send every
 * subscribe and unsubscribe through SubscribeHandler and UnsubscribeHandler. Those helpers receive
 * the field by reference, so they can read and replace the delegate held in that event's own
 * field.
 */
namespace CyvaVik.TorteZo {
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        // The fields that hold the handlers of the events below.
        private UpdateDocumentAttachmentCompletedEventHandler at;
        /// <summary>
        /// Each field here pairs with exactly one event further down, in the same order, and in
        /// this file it is touched only from that event's add and remove accessors.
        /// </summary>
        private CopyDocumentAttachmentsToIntrayCompletedEventHandler au;
        private NumericIndexValueExistsCompletedEventHandler av;
        private GetAllAutoNumbersCompletedEventHandler aw;
        private GetNextAutoNumberCompletedEventHandler ax;
        private GetAllDiaryEventTypesCompletedEventHandler ay;
        private GetDiaryEventsForUserCompletedEventHandler az;
        private GetDiaryEventConflictsCompletedEventHandler ba;
        private AddNewDiaryEventCompletedEventHandler bb;
        private AutoSnoozeDiaryEventCompletedEventHandler bc;
        private UpdateDiaryEventCompletedEventHandler bd;
        private DiaryDeleteEventGroupCompletedEventHandler be;
        private DiaryMarkEventGroupRepeatedCompletedEventHandler bf;

        /// <summary>
        /// The events from here through RemoveDocumentAttachmentsCompleted have no accessors, so C#
        /// gives each its own storage and add/remove logic; they never pass through
        /// SubscribeHandler or UnsubscribeHandler.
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
        
        /// <summary>
        /// The add and remove accessors must name the same backing field, here at; if they named
        /// different fields, unsubscribing would work on another event's handlers and the handler
        /// added here would stay attached.
        /// </summary>
        public event UpdateDocumentAttachmentCompletedEventHandler UpdateDocumentAttachmentCompleted { add { SubscribeHandler(ref at, value); } remove { UnsubscribeHandler(ref at, value); } }
        
        public event CopyDocumentAttachmentsToIntrayCompletedEventHandler CopyDocumentAttachmentsToIntrayCompleted { add { SubscribeHandler(ref au, value); } remove { UnsubscribeHandler(ref au, value); } }
        
        public event NumericIndexValueExistsCompletedEventHandler NumericIndexValueExistsCompleted { add { SubscribeHandler(ref av, value); } remove { UnsubscribeHandler(ref av, value); } }
        
        public event GetAllAutoNumbersCompletedEventHandler GetAllAutoNumbersCompleted { add { SubscribeHandler(ref aw, value); } remove { UnsubscribeHandler(ref aw, value); } }
        
        public event GetNextAutoNumberCompletedEventHandler GetNextAutoNumberCompleted { add { SubscribeHandler(ref ax, value); } remove { UnsubscribeHandler(ref ax, value); } }
        
        public event GetAllDiaryEventTypesCompletedEventHandler GetAllDiaryEventTypesCompleted { add { SubscribeHandler(ref ay, value); } remove { UnsubscribeHandler(ref ay, value); } }
        
        /// <summary>
        /// The pairing is by position and not by name: az holds the handlers for
        /// GetDiaryEventsForUserCompleted, and ba, on the next event, holds those for
        /// GetDiaryEventConflictsCompleted.
        /// </summary>
        public event GetDiaryEventsForUserCompletedEventHandler GetDiaryEventsForUserCompleted { add { SubscribeHandler(ref az, value); } remove { UnsubscribeHandler(ref az, value); } }
        
        public event GetDiaryEventConflictsCompletedEventHandler GetDiaryEventConflictsCompleted { add { SubscribeHandler(ref ba, value); } remove { UnsubscribeHandler(ref ba, value); } }
        
        public event AddNewDiaryEventCompletedEventHandler AddNewDiaryEventCompleted { add { SubscribeHandler(ref bb, value); } remove { UnsubscribeHandler(ref bb, value); } }
        
        public event AutoSnoozeDiaryEventCompletedEventHandler AutoSnoozeDiaryEventCompleted { add { SubscribeHandler(ref bc, value); } remove { UnsubscribeHandler(ref bc, value); } }
        
        public event UpdateDiaryEventCompletedEventHandler UpdateDiaryEventCompleted { add { SubscribeHandler(ref bd, value); } remove { UnsubscribeHandler(ref bd, value); } }
        
        public event DiaryDeleteEventGroupCompletedEventHandler DiaryDeleteEventGroupCompleted { add { SubscribeHandler(ref be, value); } remove { UnsubscribeHandler(ref be, value); } }
        
        /// <summary>
        /// Adding another event in this style needs a new private field in the list above, with
        /// both accessors here passing that same field by reference.
        /// </summary>
        public event DiaryMarkEventGroupRepeatedCompletedEventHandler DiaryMarkEventGroupRepeatedCompleted { add { SubscribeHandler(ref bf, value); } remove { UnsubscribeHandler(ref bf, value); } }
    }
}
