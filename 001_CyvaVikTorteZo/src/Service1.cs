namespace CyvaVik.TorteZo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://www.renlarix.co.uk/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FS4Permission))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FS4WorkflowMember))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FS4WorkflowTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FS4WorkflowTaskButton))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FS4Object))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FS4Document[]))]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ListData_RestoreFromExternalDataSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWindowsPrincipalOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDocumentsInSearchIntrayFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentsInIntrayFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentsInSearchIntrayFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDocumentsInSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentsInSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLinkedDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindSingleDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchSingleDocumentExUsingSessionIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchSingleDocumentExOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchSingleDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSingleDocumentUrlOperationCompleted;
        
        private System.Threading.SendOrPostCallback UniversalSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportAndIndexExOperationCompleted;
        
        private System.Threading.SendOrPostCallback UniversalReIndexDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartDocumentDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCabinetMetadataInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportToIntrayOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateImageFileAndMajorRevisionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentAssetFilesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInboxMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserSentItemsMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMessageFromInboxOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMessageFromSentItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInboxMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewMessageToUserInboxOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountUnReadMessagesForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendNewIntrayItemsUserMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendWorkflowItemsUserMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback NotifyUsersOnIndexingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllInstalledOCRProfilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllCustomAnnotationToolsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewAnnotationToolOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAnnotationToolOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAnnotationToolOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportAnnotationsFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllAnnotationsFromDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDocumentAttachmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveDocumentAttachmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDocumentAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyDocumentAttachmentsToIntrayOperationCompleted;
        
        private System.Threading.SendOrPostCallback NumericIndexValueExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllAutoNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextAutoNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllDiaryEventTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDiaryEventsForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDiaryEventConflictsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewDiaryEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutoSnoozeDiaryEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDiaryEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback DiaryDeleteEventGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DiaryMarkEventGroupRepeatedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddToDocumentLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDocumentLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllWorkflowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkflowAssignmentsForDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkflowAssignmentsForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkflowAssignmentsForWorkflowAndUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteWorkflowAssignmentsForDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentWorkflowTaskStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssignWorkflowTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountOverdueWorkflowTasksForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadTempFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrepareToDownloadContainerItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadFileChunkOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteServerTempFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback LicenseStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClassificationsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFieldFiltersListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListData_GetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListData_AddNewItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListData_RenameItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListData_DeleteItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListData_ReloadListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListData_ReplaceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback AF_ExtractImagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AF_SearchDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback AF_SearchDocument2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ROM_LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback ROM_LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback ROM_CabinetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ROM_SearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback ROM_StartDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback DravaVik_LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback DravaVik_LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback DravaVik_DocumentTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DravaVik_SearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback DravaVik_StartDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDatabasesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConcurrentUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginSessionsCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginEncryptedOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDBConnectionContextSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SystemOption_RequirePasswordForDocumentApprovalsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SystemOption_ReviseOnAnnotationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeCurrentUsersEMailAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllUserGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFolderGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFoldersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentUsersIntraysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOtherUsersIntraysOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSubIntrayOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameIntrayOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShareIntrayOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteIntrayAndContentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMetadataFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMetadataListItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMetadataFieldIsIndexedOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertAuditEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DestroyDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveDocumentToDeletedItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveDocumentToFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyDocumentToIntrayFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentSubjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentEMailFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentErrorOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDocumentNoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentLockedOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentApprovalOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentClassificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentRetentionDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentIndexValuesXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentWorkflowHistoryXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveDocumentPeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentAlwaysCurrentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentFolderIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentScheduleForOCROperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentCheckOutFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReloadDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDocumentIndexValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDocumentIndexFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReviseAuditDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReviseMinorDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CountDocumentsInIntrayFolderOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Service1() {
            this.Url = global::CyvaVik.Properties.Settings.Default.CyvaVik_danen2_Service1;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ListData_RestoreFromExternalDataSourceCompletedEventHandler ListData_RestoreFromExternalDataSourceCompleted;
        
        public event GetWindowsPrincipalCompletedEventHandler GetWindowsPrincipalCompleted;
        
        public event CountDocumentsInSearchIntrayFolderCompletedEventHandler CountDocumentsInSearchIntrayFolderCompleted;
        
        public event GetDocumentsInIntrayFolderCompletedEventHandler GetDocumentsInIntrayFolderCompleted;
        
        public event GetDocumentsInSearchIntrayFolderCompletedEventHandler GetDocumentsInSearchIntrayFolderCompleted;
    }
}
