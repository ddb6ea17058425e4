namespace CyvaVik.TorteZo {
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public void DownloadFileChunkAsync(string ServerFileName, long Offset, int ChunkSize, string ServerError, object userState) {
            if ((this.DownloadFileChunkOperationCompleted == null)) {
                this.DownloadFileChunkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadFileChunkOperationCompleted);
            }
            this.InvokeAsync("DownloadFileChunk", new object[] {
                        ServerFileName,
                        Offset,
                        ChunkSize,
                        ServerError}, this.DownloadFileChunkOperationCompleted, userState);
        }
        
        private void OnDownloadFileChunkOperationCompleted(object arg) {
            if ((this.bt != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bt(this, new DownloadFileChunkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/DeleteServerTempFile", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteServerTempFile(string ServerFileName, ref string ServerError) {
            object[] results = this.Invoke("DeleteServerTempFile", new object[] {
                        ServerFileName,
                        ServerError});
            ServerError = ((string)(results[0]));
        }
        
        public void DeleteServerTempFileAsync(string ServerFileName, string ServerError) {
            this.DeleteServerTempFileAsync(ServerFileName, ServerError, null);
        }
        
        public void DeleteServerTempFileAsync(string ServerFileName, string ServerError, object userState) {
            if ((this.DeleteServerTempFileOperationCompleted == null)) {
                this.DeleteServerTempFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteServerTempFileOperationCompleted);
            }
            this.InvokeAsync("DeleteServerTempFile", new object[] {
                        ServerFileName,
                        ServerError}, this.DeleteServerTempFileOperationCompleted, userState);
        }
        
        private void OnDeleteServerTempFileOperationCompleted(object arg) {
            if ((this.bu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bu(this, new DeleteServerTempFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/LicenseStatus", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LicenseStatus() {
            object[] results = this.Invoke("LicenseStatus", new object[0]);
            return ((string)(results[0]));
        }
        
        public void LicenseStatusAsync() {
            this.LicenseStatusAsync(null);
        }
        
        public void LicenseStatusAsync(object userState) {
            if ((this.LicenseStatusOperationCompleted == null)) {
                this.LicenseStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLicenseStatusOperationCompleted);
            }
            this.InvokeAsync("LicenseStatus", new object[0], this.LicenseStatusOperationCompleted, userState);
        }
        
        private void OnLicenseStatusOperationCompleted(object arg) {
            if ((this.bv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bv(this, new LicenseStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetClassificationsList", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetClassificationsList(System.Guid SessionId, ref string ServerError) {
            object[] results = this.Invoke("GetClassificationsList", new object[] {
                        SessionId,
                        ServerError});
            ServerError = ((string)(results[1]));
            return ((string[])(results[0]));
        }
        
        public void GetClassificationsListAsync(System.Guid SessionId, string ServerError) {
            this.GetClassificationsListAsync(SessionId, ServerError, null);
        }
        
        public void GetClassificationsListAsync(System.Guid SessionId, string ServerError, object userState) {
            if ((this.GetClassificationsListOperationCompleted == null)) {
                this.GetClassificationsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClassificationsListOperationCompleted);
            }
            this.InvokeAsync("GetClassificationsList", new object[] {
                        SessionId,
                        ServerError}, this.GetClassificationsListOperationCompleted, userState);
        }
        
        private void OnGetClassificationsListOperationCompleted(object arg) {
            if ((this.bw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bw(this, new GetClassificationsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/GetFieldFiltersList", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetFieldFiltersList(System.Guid SessionId, ref string ServerError) {
            object[] results = this.Invoke("GetFieldFiltersList", new object[] {
                        SessionId,
                        ServerError});
            ServerError = ((string)(results[1]));
            return ((string[])(results[0]));
        }
        
        public void GetFieldFiltersListAsync(System.Guid SessionId, string ServerError) {
            this.GetFieldFiltersListAsync(SessionId, ServerError, null);
        }
        
        public void GetFieldFiltersListAsync(System.Guid SessionId, string ServerError, object userState) {
            if ((this.GetFieldFiltersListOperationCompleted == null)) {
                this.GetFieldFiltersListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldFiltersListOperationCompleted);
            }
            this.InvokeAsync("GetFieldFiltersList", new object[] {
                        SessionId,
                        ServerError}, this.GetFieldFiltersListOperationCompleted, userState);
        }
        
        private void OnGetFieldFiltersListOperationCompleted(object arg) {
            if ((this.bx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bx(this, new GetFieldFiltersListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ListData_GetList", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BRAVOVIA_ListDataWeb ListData_GetList(System.Guid SessionId, System.Guid ListId, ref string ServerError) {
            object[] results = this.Invoke("ListData_GetList", new object[] {
                        SessionId,
                        ListId,
                        ServerError});
            ServerError = ((string)(results[1]));
            return ((BRAVOVIA_ListDataWeb)(results[0]));
        }
        
        public void ListData_GetListAsync(System.Guid SessionId, System.Guid ListId, string ServerError) {
            this.ListData_GetListAsync(SessionId, ListId, ServerError, null);
        }
        
        public void ListData_GetListAsync(System.Guid SessionId, System.Guid ListId, string ServerError, object userState) {
            if ((this.ListData_GetListOperationCompleted == null)) {
                this.ListData_GetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListData_GetListOperationCompleted);
            }
            this.InvokeAsync("ListData_GetList", new object[] {
                        SessionId,
                        ListId,
                        ServerError}, this.ListData_GetListOperationCompleted, userState);
        }
        
        private void OnListData_GetListOperationCompleted(object arg) {
            if ((this.bz != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bz(this, new ListData_GetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ListData_AddNewItems", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ListData_AddNewItems(System.Guid SessionId, ref BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string[] NewItemValuesStrings, ref bool ConcurrentChanges, ref string ServerError) {
            object[] results = this.Invoke("ListData_AddNewItems", new object[] {
                        SessionId,
                        ListDataWeb,
                        PathStrings,
                        NewItemValuesStrings,
                        ConcurrentChanges,
                        ServerError});
            ListDataWeb = ((BRAVOVIA_ListDataWeb)(results[1]));
            ConcurrentChanges = ((bool)(results[2]));
            ServerError = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        public void ListData_AddNewItemsAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string[] NewItemValuesStrings, bool ConcurrentChanges, string ServerError) {
            this.ListData_AddNewItemsAsync(SessionId, ListDataWeb, PathStrings, NewItemValuesStrings, ConcurrentChanges, ServerError, null);
        }
        
        public void ListData_AddNewItemsAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string[] NewItemValuesStrings, bool ConcurrentChanges, string ServerError, object userState) {
            if ((this.ListData_AddNewItemsOperationCompleted == null)) {
                this.ListData_AddNewItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListData_AddNewItemsOperationCompleted);
            }
            this.InvokeAsync("ListData_AddNewItems", new object[] {
                        SessionId,
                        ListDataWeb,
                        PathStrings,
                        NewItemValuesStrings,
                        ConcurrentChanges,
                        ServerError}, this.ListData_AddNewItemsOperationCompleted, userState);
        }
        
        private void OnListData_AddNewItemsOperationCompleted(object arg) {
            if ((this.ca != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ca(this, new ListData_AddNewItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ListData_RenameItem", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ListData_RenameItem(System.Guid SessionId, ref BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string ItemValue, string NewItemValue, bool CaseChange, ref bool AlreadyExists, ref bool ConcurrentChanges, ref string ServerError) {
            object[] results = this.Invoke("ListData_RenameItem", new object[] {
                        SessionId,
                        ListDataWeb,
                        PathStrings,
                        ItemValue,
                        NewItemValue,
                        CaseChange,
                        AlreadyExists,
                        ConcurrentChanges,
                        ServerError});
            ListDataWeb = ((BRAVOVIA_ListDataWeb)(results[1]));
            AlreadyExists = ((bool)(results[2]));
            ConcurrentChanges = ((bool)(results[3]));
            ServerError = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void ListData_RenameItemAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string ItemValue, string NewItemValue, bool CaseChange, bool AlreadyExists, bool ConcurrentChanges, string ServerError) {
            this.ListData_RenameItemAsync(SessionId, ListDataWeb, PathStrings, ItemValue, NewItemValue, CaseChange, AlreadyExists, ConcurrentChanges, ServerError, null);
        }
        
        public void ListData_RenameItemAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string ItemValue, string NewItemValue, bool CaseChange, bool AlreadyExists, bool ConcurrentChanges, string ServerError, object userState) {
            if ((this.ListData_RenameItemOperationCompleted == null)) {
                this.ListData_RenameItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListData_RenameItemOperationCompleted);
            }
            this.InvokeAsync("ListData_RenameItem", new object[] {
                        SessionId,
                        ListDataWeb,
                        PathStrings,
                        ItemValue,
                        NewItemValue,
                        CaseChange,
                        AlreadyExists,
                        ConcurrentChanges,
                        ServerError}, this.ListData_RenameItemOperationCompleted, userState);
        }
        
        private void OnListData_RenameItemOperationCompleted(object arg) {
            if ((this.cb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cb(this, new ListData_RenameItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ListData_DeleteItems", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ListData_DeleteItems(System.Guid SessionId, ref BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string[] ItemValuesStrings, ref bool ConcurrentChanges, ref string ServerError) {
            object[] results = this.Invoke("ListData_DeleteItems", new object[] {
                        SessionId,
                        ListDataWeb,
                        PathStrings,
                        ItemValuesStrings,
                        ConcurrentChanges,
                        ServerError});
            ListDataWeb = ((BRAVOVIA_ListDataWeb)(results[1]));
            ConcurrentChanges = ((bool)(results[2]));
            ServerError = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        public void ListData_DeleteItemsAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string[] ItemValuesStrings, bool ConcurrentChanges, string ServerError) {
            this.ListData_DeleteItemsAsync(SessionId, ListDataWeb, PathStrings, ItemValuesStrings, ConcurrentChanges, ServerError, null);
        }
        
        public void ListData_DeleteItemsAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string[] PathStrings, string[] ItemValuesStrings, bool ConcurrentChanges, string ServerError, object userState) {
            if ((this.ListData_DeleteItemsOperationCompleted == null)) {
                this.ListData_DeleteItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListData_DeleteItemsOperationCompleted);
            }
            this.InvokeAsync("ListData_DeleteItems", new object[] {
                        SessionId,
                        ListDataWeb,
                        PathStrings,
                        ItemValuesStrings,
                        ConcurrentChanges,
                        ServerError}, this.ListData_DeleteItemsOperationCompleted, userState);
        }
        
        private void OnListData_DeleteItemsOperationCompleted(object arg) {
            if ((this.cc != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cc(this, new ListData_DeleteItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ListData_ReloadList", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ListData_ReloadList(System.Guid SessionId, ref BRAVOVIA_ListDataWeb ListDataWeb, ref string ServerError) {
            object[] results = this.Invoke("ListData_ReloadList", new object[] {
                        SessionId,
                        ListDataWeb,
                        ServerError});
            ListDataWeb = ((BRAVOVIA_ListDataWeb)(results[0]));
            ServerError = ((string)(results[1]));
        }
        
        public void ListData_ReloadListAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string ServerError) {
            this.ListData_ReloadListAsync(SessionId, ListDataWeb, ServerError, null);
        }
        
        public void ListData_ReloadListAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string ServerError, object userState) {
            if ((this.ListData_ReloadListOperationCompleted == null)) {
                this.ListData_ReloadListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListData_ReloadListOperationCompleted);
            }
            this.InvokeAsync("ListData_ReloadList", new object[] {
                        SessionId,
                        ListDataWeb,
                        ServerError}, this.ListData_ReloadListOperationCompleted, userState);
        }
        
        private void OnListData_ReloadListOperationCompleted(object arg) {
            if ((this.cd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cd(this, new ListData_ReloadListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ListData_ReplaceList", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ListData_ReplaceList(System.Guid SessionId, ref BRAVOVIA_ListDataWeb ListDataWeb, ref string ServerError) {
            object[] results = this.Invoke("ListData_ReplaceList", new object[] {
                        SessionId,
                        ListDataWeb,
                        ServerError});
            ListDataWeb = ((BRAVOVIA_ListDataWeb)(results[1]));
            ServerError = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        public void ListData_ReplaceListAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string ServerError) {
            this.ListData_ReplaceListAsync(SessionId, ListDataWeb, ServerError, null);
        }
        
        public void ListData_ReplaceListAsync(System.Guid SessionId, BRAVOVIA_ListDataWeb ListDataWeb, string ServerError, object userState) {
            if ((this.ListData_ReplaceListOperationCompleted == null)) {
                this.ListData_ReplaceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListData_ReplaceListOperationCompleted);
            }
            this.InvokeAsync("ListData_ReplaceList", new object[] {
                        SessionId,
                        ListDataWeb,
                        ServerError}, this.ListData_ReplaceListOperationCompleted, userState);
        }
        
        private void OnListData_ReplaceListOperationCompleted(object arg) {
            if ((this.ce != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ce(this, new ListData_ReplaceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/AF_ExtractImages", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AF_ExtractImages(string DatabaseName, string CabinetName, string AFNumber, string DateModified, string FolderLocation, ref string ServerError) {
            object[] results = this.Invoke("AF_ExtractImages", new object[] {
                        DatabaseName,
                        CabinetName,
                        AFNumber,
                        DateModified,
                        FolderLocation,
                        ServerError});
            ServerError = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void AF_ExtractImagesAsync(string DatabaseName, string CabinetName, string AFNumber, string DateModified, string FolderLocation, string ServerError) {
            this.AF_ExtractImagesAsync(DatabaseName, CabinetName, AFNumber, DateModified, FolderLocation, ServerError, null);
        }
        
        public void AF_ExtractImagesAsync(string DatabaseName, string CabinetName, string AFNumber, string DateModified, string FolderLocation, string ServerError, object userState) {
            if ((this.AF_ExtractImagesOperationCompleted == null)) {
                this.AF_ExtractImagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAF_ExtractImagesOperationCompleted);
            }
            this.InvokeAsync("AF_ExtractImages", new object[] {
                        DatabaseName,
                        CabinetName,
                        AFNumber,
                        DateModified,
                        FolderLocation,
                        ServerError}, this.AF_ExtractImagesOperationCompleted, userState);
        }
        
        private void OnAF_ExtractImagesOperationCompleted(object arg) {
            if ((this.cf != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cf(this, new AF_ExtractImagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/AF_SearchDocument", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AF_SearchDocument(string DatabaseName, string AFSevenDigit, string FolderLocation, ref string FileName, ref string ServerError) {
            object[] results = this.Invoke("AF_SearchDocument", new object[] {
                        DatabaseName,
                        AFSevenDigit,
                        FolderLocation,
                        FileName,
                        ServerError});
            FileName = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        public void AF_SearchDocumentAsync(string DatabaseName, string AFSevenDigit, string FolderLocation, string FileName, string ServerError) {
            this.AF_SearchDocumentAsync(DatabaseName, AFSevenDigit, FolderLocation, FileName, ServerError, null);
        }
        
        public void AF_SearchDocumentAsync(string DatabaseName, string AFSevenDigit, string FolderLocation, string FileName, string ServerError, object userState) {
            if ((this.AF_SearchDocumentOperationCompleted == null)) {
                this.AF_SearchDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAF_SearchDocumentOperationCompleted);
            }
            this.InvokeAsync("AF_SearchDocument", new object[] {
                        DatabaseName,
                        AFSevenDigit,
                        FolderLocation,
                        FileName,
                        ServerError}, this.AF_SearchDocumentOperationCompleted, userState);
        }
        
        private void OnAF_SearchDocumentOperationCompleted(object arg) {
            if ((this.cg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cg(this, new AF_SearchDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/AF_SearchDocument2", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AF_SearchDocument2(string DatabaseName, string CabinetName, string FieldName, string FieldValue, string FolderLocation, ref string FileName, ref string ServerError) {
            object[] results = this.Invoke("AF_SearchDocument2", new object[] {
                        DatabaseName,
                        CabinetName,
                        FieldName,
                        FieldValue,
                        FolderLocation,
                        FileName,
                        ServerError});
            FileName = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        public void AF_SearchDocument2Async(string DatabaseName, string CabinetName, string FieldName, string FieldValue, string FolderLocation, string FileName, string ServerError) {
            this.AF_SearchDocument2Async(DatabaseName, CabinetName, FieldName, FieldValue, FolderLocation, FileName, ServerError, null);
        }
        
        public void AF_SearchDocument2Async(string DatabaseName, string CabinetName, string FieldName, string FieldValue, string FolderLocation, string FileName, string ServerError, object userState) {
            if ((this.AF_SearchDocument2OperationCompleted == null)) {
                this.AF_SearchDocument2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAF_SearchDocument2OperationCompleted);
            }
            this.InvokeAsync("AF_SearchDocument2", new object[] {
                        DatabaseName,
                        CabinetName,
                        FieldName,
                        FieldValue,
                        FolderLocation,
                        FileName,
                        ServerError}, this.AF_SearchDocument2OperationCompleted, userState);
        }
        
        private void OnAF_SearchDocument2OperationCompleted(object arg) {
            if ((this.ch != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ch(this, new AF_SearchDocument2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.docservice.example/ROM_Login", RequestNamespace="http://www.docservice.example/", ResponseNamespace="http://www.docservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid ROM_Login(string CompanyName, string UserId, string Password, ref string Reason, ref string ServerError) {
            object[] results = this.Invoke("ROM_Login", new object[] {
                        CompanyName,
                        UserId,
                        Password,
                        Reason,
                        ServerError});
            Reason = ((string)(results[1]));
            ServerError = ((string)(results[2]));
            return ((System.Guid)(results[0]));
        }
        
        public void ROM_LoginAsync(string CompanyName, string UserId, string Password, string Reason, string ServerError) {
            this.ROM_LoginAsync(CompanyName, UserId, Password, Reason, ServerError, null);
        }
    }
}
