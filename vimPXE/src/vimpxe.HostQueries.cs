namespace vimPXE {
    /// <remarks/>
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event bladeEnable_taskCompletedEventHandler bladeEnable_taskCompleted;
        
        /// <remarks/>
        public event bladeRemoveCompletedEventHandler bladeRemoveCompleted;
        
        /// <remarks/>
        public event bladeRemove_taskCompletedEventHandler bladeRemove_taskCompleted;
        
        /// <remarks/>
        public event bladeUpdateCompletedEventHandler bladeUpdateCompleted;
        
        /// <remarks/>
        public event bladeUpdate_taskCompletedEventHandler bladeUpdate_taskCompleted;
        
        /// <remarks/>
        public event getBladeCompletedEventHandler getBladeCompleted;
        
        /// <remarks/>
        public event getBladesCompletedEventHandler getBladesCompleted;
        
        /// <remarks/>
        public event getBladesTreeCompletedEventHandler getBladesTreeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostActiveBackup_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getHostActiveBackup_task(System.Guid lguid) {
            // Invoke finds the web method by this name on the class. The string must match the
            // name of the method that carries the SoapDocumentMethod attribute, or the call fails
            // at run time rather than at compile time. The array holds the arguments in parameter
            // order.
            object[] results = this.Invoke("getHostActiveBackup_task", new object[] {
                        lguid});
            // With the wrapped parameter style, the return value is the first element of the
            // response, hence results[0]. A SOAP fault is thrown out of Invoke as an exception
            // before this cast runs.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHostActiveBackup_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // This returns at once, and callback is called when the response arrives. The returned
            // IAsyncResult is the handle that must be passed to EndgetHostActiveBackup_task.
            return this.BeginInvoke("getHostActiveBackup_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetHostActiveBackup_task(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call finishes. It rethrows any fault or transport error
            // here rather than from the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getHostActiveBackup_taskAsync(System.Guid lguid) {
            // No userState is passed, so the completed event reports UserState as null.
            this.getHostActiveBackup_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getHostActiveBackup_taskAsync(System.Guid lguid, object userState) {
            // The callback delegate is created on first use and kept in the field. Later calls
            // reuse that one instance instead of allocating a new delegate each time.
            if ((this.getHostActiveBackup_taskOperationCompleted == null)) {
                this.getHostActiveBackup_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostActiveBackup_taskOperationCompleted);
            }
            // This returns before the request completes. The outcome arrives only through
            // getHostActiveBackup_taskCompleted, and an error is delivered in the args' Error
            // instead of being thrown here.
            this.InvokeAsync("getHostActiveBackup_task", new object[] {
                        lguid}, this.getHostActiveBackup_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs through the posted callback on the context captured by the Async call. If no
        /// handler is attached when it runs, the outcome, including any Error, is discarded.
        /// </summary>
        private void OngetHostActiveBackup_taskOperationCompleted(object arg) {
            if ((this.getHostActiveBackup_taskCompleted != null)) {
                // InvokeAsync supplies an InvokeCompletedEventArgs. Its Results is the same
                // object[] that the synchronous Invoke returns, and the typed args are built from
                // it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostActiveBackup_taskCompleted(this, new getHostActiveBackup_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostBackupFile", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getHostBackupFile(System.Guid lguid) {
            // The return element is declared base64Binary, so the whole file travels as base64
            // text inside the SOAP body and is held in memory at once. Every 3 bytes become 4
            // characters, so a 300 KB file is about 400 KB of response text.
            object[] results = this.Invoke("getHostBackupFile", new object[] {
                        lguid});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHostBackupFile(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostBackupFile", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndgetHostBackupFile(System.IAsyncResult asyncResult) {
            // The byte[] here is the fully decoded file, the same as the synchronous call returns.
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void getHostBackupFileAsync(System.Guid lguid) {
            this.getHostBackupFileAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getHostBackupFileAsync(System.Guid lguid, object userState) {
            if ((this.getHostBackupFileOperationCompleted == null)) {
                this.getHostBackupFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostBackupFileOperationCompleted);
            }
            this.InvokeAsync("getHostBackupFile", new object[] {
                        lguid}, this.getHostBackupFileOperationCompleted, userState);
        }
        
        private void OngetHostBackupFileOperationCompleted(object arg) {
            if ((this.getHostBackupFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostBackupFileCompleted(this, new getHostBackupFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostBackupFile_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getHostBackupFile_task(System.Guid lguid) {
            // This sends the same guid as getHostBackupFile but returns a pxeTask instead of the
            // file content.
            object[] results = this.Invoke("getHostBackupFile_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHostBackupFile_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostBackupFile_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetHostBackupFile_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getHostBackupFile_taskAsync(System.Guid lguid) {
            this.getHostBackupFile_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getHostBackupFile_taskAsync(System.Guid lguid, object userState) {
            // The _task callback is held in its own field, separate from the one for
            // getHostBackupFile, so each operation raises only its own event.
            if ((this.getHostBackupFile_taskOperationCompleted == null)) {
                this.getHostBackupFile_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostBackupFile_taskOperationCompleted);
            }
            this.InvokeAsync("getHostBackupFile_task", new object[] {
                        lguid}, this.getHostBackupFile_taskOperationCompleted, userState);
        }
        
        private void OngetHostBackupFile_taskOperationCompleted(object arg) {
            if ((this.getHostBackupFile_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostBackupFile_taskCompleted(this, new getHostBackupFile_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostIsOnline", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool hostIsOnline(System.Guid lguid) {
            object[] results = this.Invoke("hostIsOnline", new object[] {
                        lguid});
            // The boxed response value is unboxed to bool here.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhostIsOnline(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostIsOnline", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndhostIsOnline(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void hostIsOnlineAsync(System.Guid lguid) {
            this.hostIsOnlineAsync(lguid, null);
        }
        
        /// <remarks/>
        public void hostIsOnlineAsync(System.Guid lguid, object userState) {
            // Several hostIsOnline checks can be pending at once. Give each a distinct userState
            // so that one handler can match each answer to its guid.
            if ((this.hostIsOnlineOperationCompleted == null)) {
                this.hostIsOnlineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostIsOnlineOperationCompleted);
            }
            this.InvokeAsync("hostIsOnline", new object[] {
                        lguid}, this.hostIsOnlineOperationCompleted, userState);
        }
        
        private void OnhostIsOnlineOperationCompleted(object arg) {
            if ((this.hostIsOnlineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostIsOnlineCompleted(this, new hostIsOnlineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostIsOnline_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask hostIsOnline_task(System.Guid lguid) {
            // This returns a pxeTask, whereas hostIsOnline returns the bool directly. Callers must
            // not treat this result as the online state.
            object[] results = this.Invoke("hostIsOnline_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhostIsOnline_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostIsOnline_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndhostIsOnline_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void hostIsOnline_taskAsync(System.Guid lguid) {
            this.hostIsOnline_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void hostIsOnline_taskAsync(System.Guid lguid, object userState) {
            if ((this.hostIsOnline_taskOperationCompleted == null)) {
                this.hostIsOnline_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostIsOnline_taskOperationCompleted);
            }
            this.InvokeAsync("hostIsOnline_task", new object[] {
                        lguid}, this.hostIsOnline_taskOperationCompleted, userState);
        }
        
        private void OnhostIsOnline_taskOperationCompleted(object arg) {
            if ((this.hostIsOnline_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostIsOnline_taskCompleted(this, new hostIsOnline_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setHostNetworkState", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setHostNetworkState(System.Guid lGuid, vimPXE.pxeHostNetworkState networkState) {
            // The argument order lGuid, networkState must match the parameter order. With the
            // wrapped style, the request elements follow that order.
            object[] results = this.Invoke("setHostNetworkState", new object[] {
                        lGuid,
                        networkState});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetHostNetworkState(System.Guid lGuid, vimPXE.pxeHostNetworkState networkState, System.AsyncCallback callback, object asyncState) {
            // The Begin form passes the same two arguments in the same order as the synchronous
            // call.
            return this.BeginInvoke("setHostNetworkState", new object[] {
                        lGuid,
                        networkState}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetHostNetworkState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setHostNetworkStateAsync(System.Guid lGuid, vimPXE.pxeHostNetworkState networkState) {
            this.setHostNetworkStateAsync(lGuid, networkState, null);
        }
        
        /// <remarks/>
        public void setHostNetworkStateAsync(System.Guid lGuid, vimPXE.pxeHostNetworkState networkState, object userState) {
            if ((this.setHostNetworkStateOperationCompleted == null)) {
                this.setHostNetworkStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetHostNetworkStateOperationCompleted);
            }
            // Both arguments are captured in the array when the call is queued, so later changes
            // to the caller's variables do not affect this request.
            this.InvokeAsync("setHostNetworkState", new object[] {
                        lGuid,
                        networkState}, this.setHostNetworkStateOperationCompleted, userState);
        }
        
        private void OnsetHostNetworkStateOperationCompleted(object arg) {
            if ((this.setHostNetworkStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setHostNetworkStateCompleted(this, new setHostNetworkStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setHostNetworkState_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setHostNetworkState_task(System.Guid lGuid, vimPXE.pxeHostNetworkState networkState) {
            // This takes the same two arguments as setHostNetworkState but returns a pxeTask
            // rather than a bool.
            object[] results = this.Invoke("setHostNetworkState_task", new object[] {
                        lGuid,
                        networkState});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetHostNetworkState_task(System.Guid lGuid, vimPXE.pxeHostNetworkState networkState, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setHostNetworkState_task", new object[] {
                        lGuid,
                        networkState}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetHostNetworkState_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setHostNetworkState_taskAsync(System.Guid lGuid, vimPXE.pxeHostNetworkState networkState) {
            this.setHostNetworkState_taskAsync(lGuid, networkState, null);
        }
        
        /// <remarks/>
        public void setHostNetworkState_taskAsync(System.Guid lGuid, vimPXE.pxeHostNetworkState networkState, object userState) {
            if ((this.setHostNetworkState_taskOperationCompleted == null)) {
                this.setHostNetworkState_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetHostNetworkState_taskOperationCompleted);
            }
            this.InvokeAsync("setHostNetworkState_task", new object[] {
                        lGuid,
                        networkState}, this.setHostNetworkState_taskOperationCompleted, userState);
        }
        
        private void OnsetHostNetworkState_taskOperationCompleted(object arg) {
            if ((this.setHostNetworkState_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setHostNetworkState_taskCompleted(this, new setHostNetworkState_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setHostStatus", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setHostStatus(System.Guid lguid, vimPXE.pxeHostStatus lstatus) {
            // lguid must come before lstatus, matching the parameter order of this method.
            object[] results = this.Invoke("setHostStatus", new object[] {
                        lguid,
                        lstatus});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetHostStatus(System.Guid lguid, vimPXE.pxeHostStatus lstatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setHostStatus", new object[] {
                        lguid,
                        lstatus}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetHostStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setHostStatusAsync(System.Guid lguid, vimPXE.pxeHostStatus lstatus) {
            this.setHostStatusAsync(lguid, lstatus, null);
        }
        
        /// <remarks/>
        public void setHostStatusAsync(System.Guid lguid, vimPXE.pxeHostStatus lstatus, object userState) {
            // This is the same lazy, reused callback as the other operations, kept in a field that
            // is used only for setHostStatus.
            if ((this.setHostStatusOperationCompleted == null)) {
                this.setHostStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetHostStatusOperationCompleted);
            }
            this.InvokeAsync("setHostStatus", new object[] {
                        lguid,
                        lstatus}, this.setHostStatusOperationCompleted, userState);
        }
        
        private void OnsetHostStatusOperationCompleted(object arg) {
            if ((this.setHostStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setHostStatusCompleted(this, new setHostStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setHostStatus_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setHostStatus_task(System.Guid lguid, vimPXE.pxeHostStatus lstatus) {
            // This returns a pxeTask, not the bool that setHostStatus returns. Its completion goes
            // to setHostStatus_taskCompleted.
            object[] results = this.Invoke("setHostStatus_task", new object[] {
                        lguid,
                        lstatus});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetHostStatus_task(System.Guid lguid, vimPXE.pxeHostStatus lstatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setHostStatus_task", new object[] {
                        lguid,
                        lstatus}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetHostStatus_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setHostStatus_taskAsync(System.Guid lguid, vimPXE.pxeHostStatus lstatus) {
            this.setHostStatus_taskAsync(lguid, lstatus, null);
        }
        
        /// <remarks/>
        public void setHostStatus_taskAsync(System.Guid lguid, vimPXE.pxeHostStatus lstatus, object userState) {
            if ((this.setHostStatus_taskOperationCompleted == null)) {
                this.setHostStatus_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetHostStatus_taskOperationCompleted);
            }
            this.InvokeAsync("setHostStatus_task", new object[] {
                        lguid,
                        lstatus}, this.setHostStatus_taskOperationCompleted, userState);
        }
        
        private void OnsetHostStatus_taskOperationCompleted(object arg) {
            if ((this.setHostStatus_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setHostStatus_taskCompleted(this, new setHostStatus_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostBackupList", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeBackupFile[] getHostBackupList(System.Guid lguid) {
            // XmlSerializer builds each element as a vimPXE.pxeBackupFile, and results[0] holds
            // the whole array.
            object[] results = this.Invoke("getHostBackupList", new object[] {
                        lguid});
            return ((vimPXE.pxeBackupFile[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHostBackupList(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostBackupList", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public vimPXE.pxeBackupFile[] EndgetHostBackupList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeBackupFile[])(results[0]));
        }
        
        /// <remarks/>
        public void getHostBackupListAsync(System.Guid lguid) {
            this.getHostBackupListAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getHostBackupListAsync(System.Guid lguid, object userState) {
            if ((this.getHostBackupListOperationCompleted == null)) {
                this.getHostBackupListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostBackupListOperationCompleted);
            }
            // The list arrives only in getHostBackupListCompleted. If no handler is attached at
            // completion, it is lost.
            this.InvokeAsync("getHostBackupList", new object[] {
                        lguid}, this.getHostBackupListOperationCompleted, userState);
        }
        
        private void OngetHostBackupListOperationCompleted(object arg) {
            if ((this.getHostBackupListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostBackupListCompleted(this, new getHostBackupListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostBackupList_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getHostBackupList_task(System.Guid lguid) {
            // This returns a pxeTask instead of the backup list that getHostBackupList returns.
            object[] results = this.Invoke("getHostBackupList_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHostBackupList_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostBackupList_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetHostBackupList_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getHostBackupList_taskAsync(System.Guid lguid) {
            this.getHostBackupList_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getHostBackupList_taskAsync(System.Guid lguid, object userState) {
            if ((this.getHostBackupList_taskOperationCompleted == null)) {
                this.getHostBackupList_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostBackupList_taskOperationCompleted);
            }
            this.InvokeAsync("getHostBackupList_task", new object[] {
                        lguid}, this.getHostBackupList_taskOperationCompleted, userState);
        }
        
        private void OngetHostBackupList_taskOperationCompleted(object arg) {
            if ((this.getHostBackupList_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostBackupList_taskCompleted(this, new getHostBackupList_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHosts", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeHostFields[] getHosts() {
            // getHosts has no parameters, so an empty argument array is passed and the request
            // wrapper carries no child elements.
            object[] results = this.Invoke("getHosts", new object[0]);
            return ((vimPXE.pxeHostFields[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHosts(System.AsyncCallback callback, object asyncState) {
            // The empty array matches the parameterless signature. The method name string must
            // still match getHosts.
            return this.BeginInvoke("getHosts", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public vimPXE.pxeHostFields[] EndgetHosts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeHostFields[])(results[0]));
        }
        
        /// <remarks/>
        public void getHostsAsync() {
            this.getHostsAsync(null);
        }
        
        /// <remarks/>
        public void getHostsAsync(object userState) {
            if ((this.getHostsOperationCompleted == null)) {
                this.getHostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostsOperationCompleted);
            }
            // userState is the only argument here because the operation takes no parameters.
            this.InvokeAsync("getHosts", new object[0], this.getHostsOperationCompleted, userState);
        }
        
        private void OngetHostsOperationCompleted(object arg) {
            if ((this.getHostsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostsCompleted(this, new getHostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostStatus", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeHostStatus getHostStatus(System.Guid lguid) {
            // The response value is mapped onto pxeHostStatus by enum member name. If the response
            // carries a name the enum lacks, XmlSerializer cannot read it, and Invoke throws
            // instead of returning.
            object[] results = this.Invoke("getHostStatus", new object[] {
                        lguid});
            return ((vimPXE.pxeHostStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHostStatus(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostStatus", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public vimPXE.pxeHostStatus EndgetHostStatus(System.IAsyncResult asyncResult) {
            // An unknown status name surfaces as an exception here, just as in the synchronous
            // call.
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeHostStatus)(results[0]));
        }
        
        /// <remarks/>
        public void getHostStatusAsync(System.Guid lguid) {
            this.getHostStatusAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getHostStatusAsync(System.Guid lguid, object userState) {
            if ((this.getHostStatusOperationCompleted == null)) {
                this.getHostStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostStatusOperationCompleted);
            }
            this.InvokeAsync("getHostStatus", new object[] {
                        lguid}, this.getHostStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// The status is delivered through getHostStatusCompletedEventArgs, so a deserialization
        /// failure appears in Error rather than being thrown.
        /// </summary>
        private void OngetHostStatusOperationCompleted(object arg) {
            if ((this.getHostStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostStatusCompleted(this, new getHostStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
