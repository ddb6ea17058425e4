namespace CyvaVik.TorteZo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private void OnReviseMinorDocumentOperationCompleted(object arg) {
            if ((this.eu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.eu(this, new ReviseMinorDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.renlarix.co.uk/CountDocumentsInIntrayFolder", RequestNamespace="http://www.renlarix.co.uk/", ResponseNamespace="http://www.renlarix.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CountDocumentsInIntrayFolder(System.Guid SessionId, System.Guid FolderId, ref string ServerError) {
            object[] results = this.Invoke("CountDocumentsInIntrayFolder", new object[] {
                        SessionId,
                        FolderId,
                        ServerError});
            ServerError = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CountDocumentsInIntrayFolderAsync(System.Guid SessionId, System.Guid FolderId, string ServerError) {
            this.CountDocumentsInIntrayFolderAsync(SessionId, FolderId, ServerError, null);
        }
        
        /// <remarks/>
        public void CountDocumentsInIntrayFolderAsync(System.Guid SessionId, System.Guid FolderId, string ServerError, object userState) {
            if ((this.CountDocumentsInIntrayFolderOperationCompleted == null)) {
                this.CountDocumentsInIntrayFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCountDocumentsInIntrayFolderOperationCompleted);
            }
            this.InvokeAsync("CountDocumentsInIntrayFolder", new object[] {
                        SessionId,
                        FolderId,
                        ServerError}, this.CountDocumentsInIntrayFolderOperationCompleted, userState);
        }

        private void OnCountDocumentsInIntrayFolderOperationCompleted(object arg) {
            if ((this.ev != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ev(this, new CountDocumentsInIntrayFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.renlarix.co.uk/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    public partial class BRAVOVIA_ListDataWeb {
        
        private System.Guid m_IDField;
        
        private int m_TimeStampField;
        
        private string m_ClassNameField;
        
        private string m_DataTableXmlGzField;

        /// <remarks/>
        public System.Guid m_ID {
            get {
                return this.m_IDField;
            }
            set {
                this.m_IDField = value;
            }
        }
        
        /// <remarks/>
        public int m_TimeStamp {
            get {
                return this.m_TimeStampField;
            }
            set {
                this.m_TimeStampField = value;
            }
        }
        
        /// <remarks/>
        public string m_ClassName {
            get {
                return this.m_ClassNameField;
            }
            set {
                this.m_ClassNameField = value;
            }
        }
        
        /// <remarks/>
        public string m_DataTableXmlGz {
            get {
                return this.m_DataTableXmlGzField;
            }
            set {
                this.m_DataTableXmlGzField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.renlarix.co.uk/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    public partial class DBConnectionContext {
        
        private string displayNameField;
        
        private string technologyField;
        
        private string serverNameField;
        
        private string instanceNameField;
        
        private string databaseNameField;
        
        private bool windowsAuthenticationField;
        
        private string savedLoginNameField;
        
        private string userNameField;
        
        private string passwordField;
        
        private int timeoutField;
        
        private System.Guid sessionIdField;
        
        private System.DateTime sessionDateCreatedField;
        
        private bool localNetworkField;
        
        private string remoteServerIPField;
        
        private string rootFolderField;
        
        private string fileStorageSystemTypeField;
        
        private bool useEncryptionField;
        
        private int startYearField;
        
        private int endYearField;
        
        private int periodsPerYearField;
        
        private int dBRangeStartYearField;
        
        private int dBRangeStartPeriodField;
        
        private int dBRangeEndYearField;
        
        private int dBRangeEndPeriodField;
        
        private bool includeCurrentDocsField;
        
        private bool currentDocsOnlyField;
        
        private string dBRangeDisplayTextField;

        /// <remarks/>
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        public string Technology {
            get {
                return this.technologyField;
            }
            set {
                this.technologyField = value;
            }
        }
        
        /// <remarks/>
        public string ServerName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
            }
        }
        
        /// <remarks/>
        public string InstanceName {
            get {
                return this.instanceNameField;
            }
            set {
                this.instanceNameField = value;
            }
        }
        
        /// <remarks/>
        public string DatabaseName {
            get {
                return this.databaseNameField;
            }
            set {
                this.databaseNameField = value;
            }
        }
        
        /// <remarks/>
        public bool WindowsAuthentication {
            get {
                return this.windowsAuthenticationField;
            }
            set {
                this.windowsAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public string SavedLoginName {
            get {
                return this.savedLoginNameField;
            }
            set {
                this.savedLoginNameField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public int Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SessionDateCreated {
            get {
                return this.sessionDateCreatedField;
            }
            set {
                this.sessionDateCreatedField = value;
            }
        }
        
        /// <remarks/>
        public bool LocalNetwork {
            get {
                return this.localNetworkField;
            }
            set {
                this.localNetworkField = value;
            }
        }
        
        /// <remarks/>
        public string RemoteServerIP {
            get {
                return this.remoteServerIPField;
            }
            set {
                this.remoteServerIPField = value;
            }
        }
        
        /// <remarks/>
        public string RootFolder {
            get {
                return this.rootFolderField;
            }
            set {
                this.rootFolderField = value;
            }
        }
        
        /// <remarks/>
        public string FileStorageSystemType {
            get {
                return this.fileStorageSystemTypeField;
            }
            set {
                this.fileStorageSystemTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool UseEncryption {
            get {
                return this.useEncryptionField;
            }
            set {
                this.useEncryptionField = value;
            }
        }
        
        /// <remarks/>
        public int StartYear {
            get {
                return this.startYearField;
            }
            set {
                this.startYearField = value;
            }
        }
        
        /// <remarks/>
        public int EndYear {
            get {
                return this.endYearField;
            }
            set {
                this.endYearField = value;
            }
        }
        
        /// <remarks/>
        public int PeriodsPerYear {
            get {
                return this.periodsPerYearField;
            }
            set {
                this.periodsPerYearField = value;
            }
        }
        
        /// <remarks/>
        public int DBRangeStartYear {
            get {
                return this.dBRangeStartYearField;
            }
            set {
                this.dBRangeStartYearField = value;
            }
        }
        
        /// <remarks/>
        public int DBRangeStartPeriod {
            get {
                return this.dBRangeStartPeriodField;
            }
            set {
                this.dBRangeStartPeriodField = value;
            }
        }
        
        /// <remarks/>
        public int DBRangeEndYear {
            get {
                return this.dBRangeEndYearField;
            }
            set {
                this.dBRangeEndYearField = value;
            }
        }
        
        /// <remarks/>
        public int DBRangeEndPeriod {
            get {
                return this.dBRangeEndPeriodField;
            }
            set {
                this.dBRangeEndPeriodField = value;
            }
        }
        
        /// <remarks/>
        public bool IncludeCurrentDocs {
            get {
                return this.includeCurrentDocsField;
            }
            set {
                this.includeCurrentDocsField = value;
            }
        }
        
        /// <remarks/>
        public bool CurrentDocsOnly {
            get {
                return this.currentDocsOnlyField;
            }
            set {
                this.currentDocsOnlyField = value;
            }
        }
        
        /// <remarks/>
        public string DBRangeDisplayText {
            get {
                return this.dBRangeDisplayTextField;
            }
            set {
                this.dBRangeDisplayTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.renlarix.co.uk/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    public partial class FS4DocumentAssetFileInfo {
        
        private string containerNameField;
        
        private string itemNameField;
        
        private bool itemExistsField;
        
        private System.Guid attachmentIDField;
        
        /// <remarks/>
        public string ContainerName {
            get {
                return this.containerNameField;
            }
            set {
                this.containerNameField = value;
            }
        }
        
        /// <remarks/>
        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        /// <remarks/>
        public bool ItemExists {
            get {
                return this.itemExistsField;
            }
            set {
                this.itemExistsField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid AttachmentID {
            get {
                return this.attachmentIDField;
            }
            set {
                this.attachmentIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.renlarix.co.uk/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    public partial class FS4DocumentAssetFilesInfo {
        
        private FS4DocumentAssetFileInfo imageFileInfoField;
        
        private object[] annotationFilesInfoField;
        
        private object[] attachmentFilesInfoField;

        /// <remarks/>
        public FS4DocumentAssetFileInfo ImageFileInfo {
            get {
                return this.imageFileInfoField;
            }
            set {
                this.imageFileInfoField = value;
            }
        }
        
        /// <remarks/>
        public object[] AnnotationFilesInfo {
            get {
                return this.annotationFilesInfoField;
            }
            set {
                this.annotationFilesInfoField = value;
            }
        }
        
        /// <remarks/>
        public object[] AttachmentFilesInfo {
            get {
                return this.attachmentFilesInfoField;
            }
            set {
                this.attachmentFilesInfoField = value;
            }
        }
    }
}
