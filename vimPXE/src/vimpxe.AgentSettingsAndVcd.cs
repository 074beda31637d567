namespace vimPXE {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void sendAgentCommandAsync(System.Guid lguid, pxeAgentDirective directive) {
            // This overload passes null as userState. Each pending async call is told apart by its
            // userState, which is also the key CancelAsync takes. Use the overload below with
            // distinct values to run several calls at once.
            this.sendAgentCommandAsync(lguid, directive, null);
        }
        
        /// <remarks/>
        public void sendAgentCommandAsync(System.Guid lguid, pxeAgentDirective directive, object userState) {
            // Creating the delegate only when the field is null means the check runs on every call
            // but the allocation happens once.
            if ((this.sendAgentCommandOperationCompleted == null)) {
                // The callback delegate is created on first use and kept for the life of this
                // proxy, so later calls reuse it. InvokeAsync posts the completion through the
                // synchronization context captured at call time, so handlers run on that context,
                // for example a UI thread.
                this.sendAgentCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendAgentCommandOperationCompleted);
            }
            // InvokeAsync finds the operation's SOAP metadata by the method name string. The
            // string must match a method of this class that carries SoapDocumentMethodAttribute
            // exactly, or the call fails at run time rather than at compile time.
            this.InvokeAsync("sendAgentCommand", new object[] {
                        lguid,
                        directive}, this.sendAgentCommandOperationCompleted, userState);
        }
        
        private void OnsendAgentCommandOperationCompleted(object arg) {
            // With no subscriber, the result and any Error are dropped. A failed async call then
            // leaves no trace, because InvokeAsync never throws the call's exception itself.
            if ((this.sendAgentCommandCompleted != null)) {
                // The cast holds because InvokeAsync always hands this callback an
                // InvokeCompletedEventArgs. Results is the same array that Invoke would return,
                // with the return value first.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendAgentCommandCompleted(this, new sendAgentCommandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/sendAgentCommand_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask sendAgentCommand_task(System.Guid lguid, pxeAgentDirective directive) {
            // The attribute above fixes the SOAP action and the request and response namespaces.
            // With Literal and Wrapped, the request is one element named after the operation, and
            // each parameter is a child element in that namespace. The server matches on these
            // values, so changing any of them breaks the call even though it still compiles.
            object[] results = this.Invoke("sendAgentCommand_task", new object[] {
                        lguid,
                        directive});
            // Invoke returns the response's out values in order, with the return value at index 0.
            // The cast throws InvalidCastException if the deserialized element is not a pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsendAgentCommand_task(System.Guid lguid, pxeAgentDirective directive, System.AsyncCallback callback, object asyncState) {
            // The object array must list arguments in the same order as the method's parameters,
            // because the serializer maps them to parameter elements by position.
            return this.BeginInvoke("sendAgentCommand_task", new object[] {
                        lguid,
                        directive}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsendAgentCommand_task(System.IAsyncResult asyncResult) {
            // EndInvoke must get the IAsyncResult from the matching BeginsendAgentCommand_task on
            // this proxy. It rethrows any transport error or SOAP fault from the call here, not in
            // Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void sendAgentCommand_taskAsync(System.Guid lguid, pxeAgentDirective directive) {
            // Passes null as userState. See sendAgentCommandAsync for why concurrent calls need
            // distinct values.
            this.sendAgentCommand_taskAsync(lguid, directive, null);
        }
        
        /// <remarks/>
        public void sendAgentCommand_taskAsync(System.Guid lguid, pxeAgentDirective directive, object userState) {
            // Lazily creates the _task completion delegate. It is separate from the one for
            // sendAgentCommand, so the two events never cross.
            if ((this.sendAgentCommand_taskOperationCompleted == null)) {
                this.sendAgentCommand_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendAgentCommand_taskOperationCompleted);
            }
            this.InvokeAsync("sendAgentCommand_task", new object[] {
                        lguid,
                        directive}, this.sendAgentCommand_taskOperationCompleted, userState);
        }
        
        private void OnsendAgentCommand_taskOperationCompleted(object arg) {
            // Raises only sendAgentCommand_taskCompleted. Subscribers to sendAgentCommandCompleted
            // never see _task results.
            if ((this.sendAgentCommand_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendAgentCommand_taskCompleted(this, new sendAgentCommand_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAgentDownloaderSettings", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setAgentDownloaderSettings(System.Guid lguid, pxeAgentDownloaderSettings pxeAgentDownloaderSettings, string password) {
            // The password travels as a plain string parameter inside the SOAP body, alongside the
            // Guid and the settings object, in this order.
            object[] results = this.Invoke("setAgentDownloaderSettings", new object[] {
                        lguid,
                        pxeAgentDownloaderSettings,
                        password});
            // Unboxing to bool needs results[0] to hold a boxed bool. A null there would throw
            // instead of giving false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetAgentDownloaderSettings(System.Guid lguid, pxeAgentDownloaderSettings pxeAgentDownloaderSettings, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setAgentDownloaderSettings", new object[] {
                        lguid,
                        pxeAgentDownloaderSettings,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetAgentDownloaderSettings(System.IAsyncResult asyncResult) {
            // Pairs with BeginsetAgentDownloaderSettings. Any fault is rethrown here before the
            // bool is unboxed.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setAgentDownloaderSettingsAsync(System.Guid lguid, pxeAgentDownloaderSettings pxeAgentDownloaderSettings, string password) {
            // Passes null as userState, so only the overload below lets a caller tell concurrent
            // calls apart.
            this.setAgentDownloaderSettingsAsync(lguid, pxeAgentDownloaderSettings, password, null);
        }
        
        /// <remarks/>
        public void setAgentDownloaderSettingsAsync(System.Guid lguid, pxeAgentDownloaderSettings pxeAgentDownloaderSettings, string password, object userState) {
            if ((this.setAgentDownloaderSettingsOperationCompleted == null)) {
                this.setAgentDownloaderSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAgentDownloaderSettingsOperationCompleted);
            }
            // Same completion pattern as the other async methods. The argument order must match
            // setAgentDownloaderSettings.
            this.InvokeAsync("setAgentDownloaderSettings", new object[] {
                        lguid,
                        pxeAgentDownloaderSettings,
                        password}, this.setAgentDownloaderSettingsOperationCompleted, userState);
        }
        
        private void OnsetAgentDownloaderSettingsOperationCompleted(object arg) {
            if ((this.setAgentDownloaderSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the raw Results array. The bool is read from index 0 of it.
                this.setAgentDownloaderSettingsCompleted(this, new setAgentDownloaderSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAgentDownloaderSettings_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setAgentDownloaderSettings_task(System.Guid lguid, pxeAgentDownloaderSettings pxeAgentDownloaderSettings, string password) {
            // The _task operation takes the same arguments as setAgentDownloaderSettings but is a
            // separate SOAP action. It returns a pxeTask instead of the bool.
            object[] results = this.Invoke("setAgentDownloaderSettings_task", new object[] {
                        lguid,
                        pxeAgentDownloaderSettings,
                        password});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetAgentDownloaderSettings_task(System.Guid lguid, pxeAgentDownloaderSettings pxeAgentDownloaderSettings, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setAgentDownloaderSettings_task", new object[] {
                        lguid,
                        pxeAgentDownloaderSettings,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetAgentDownloaderSettings_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setAgentDownloaderSettings_taskAsync(System.Guid lguid, pxeAgentDownloaderSettings pxeAgentDownloaderSettings, string password) {
            this.setAgentDownloaderSettings_taskAsync(lguid, pxeAgentDownloaderSettings, password, null);
        }
        
        /// <remarks/>
        public void setAgentDownloaderSettings_taskAsync(System.Guid lguid, pxeAgentDownloaderSettings pxeAgentDownloaderSettings, string password, object userState) {
            // Lazily creates the _task completion delegate. It is separate from the one for
            // setAgentDownloaderSettings.
            if ((this.setAgentDownloaderSettings_taskOperationCompleted == null)) {
                this.setAgentDownloaderSettings_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAgentDownloaderSettings_taskOperationCompleted);
            }
            this.InvokeAsync("setAgentDownloaderSettings_task", new object[] {
                        lguid,
                        pxeAgentDownloaderSettings,
                        password}, this.setAgentDownloaderSettings_taskOperationCompleted, userState);
        }
        
        private void OnsetAgentDownloaderSettings_taskOperationCompleted(object arg) {
            // Raises only the _task event. Subscribers to setAgentDownloaderSettingsCompleted
            // never see it.
            if ((this.setAgentDownloaderSettings_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setAgentDownloaderSettings_taskCompleted(this, new setAgentDownloaderSettings_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAgentSettings", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setAgentSettings(System.Guid lguid, pxeAgentSettings pxeAgentSettings, pxeHostTemplate pxeHostTemplate) {
            // The host template is sent as the third parameter element. Reordering the array would
            // send the settings and template under the wrong elements.
            object[] results = this.Invoke("setAgentSettings", new object[] {
                        lguid,
                        pxeAgentSettings,
                        pxeHostTemplate});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetAgentSettings(System.Guid lguid, pxeAgentSettings pxeAgentSettings, pxeHostTemplate pxeHostTemplate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setAgentSettings", new object[] {
                        lguid,
                        pxeAgentSettings,
                        pxeHostTemplate}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetAgentSettings(System.IAsyncResult asyncResult) {
            // Pairs with BeginsetAgentSettings. Any fault is rethrown here before the bool is
            // unboxed.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setAgentSettingsAsync(System.Guid lguid, pxeAgentSettings pxeAgentSettings, pxeHostTemplate pxeHostTemplate) {
            // Passes null as userState, so only the overload below lets a caller tell concurrent
            // calls apart.
            this.setAgentSettingsAsync(lguid, pxeAgentSettings, pxeHostTemplate, null);
        }
        
        /// <remarks/>
        public void setAgentSettingsAsync(System.Guid lguid, pxeAgentSettings pxeAgentSettings, pxeHostTemplate pxeHostTemplate, object userState) {
            if ((this.setAgentSettingsOperationCompleted == null)) {
                this.setAgentSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAgentSettingsOperationCompleted);
            }
            // Same completion pattern as the other async methods. The argument order must match
            // setAgentSettings.
            this.InvokeAsync("setAgentSettings", new object[] {
                        lguid,
                        pxeAgentSettings,
                        pxeHostTemplate}, this.setAgentSettingsOperationCompleted, userState);
        }
        
        private void OnsetAgentSettingsOperationCompleted(object arg) {
            if ((this.setAgentSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setAgentSettingsCompleted(this, new setAgentSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAgentSettings_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setAgentSettings_task(System.Guid lguid, pxeAgentSettings pxeAgentSettings, pxeHostTemplate pxeHostTemplate) {
            // The _task form of setAgentSettings returns a pxeTask instead of the bool result.
            object[] results = this.Invoke("setAgentSettings_task", new object[] {
                        lguid,
                        pxeAgentSettings,
                        pxeHostTemplate});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetAgentSettings_task(System.Guid lguid, pxeAgentSettings pxeAgentSettings, pxeHostTemplate pxeHostTemplate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setAgentSettings_task", new object[] {
                        lguid,
                        pxeAgentSettings,
                        pxeHostTemplate}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetAgentSettings_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setAgentSettings_taskAsync(System.Guid lguid, pxeAgentSettings pxeAgentSettings, pxeHostTemplate pxeHostTemplate) {
            this.setAgentSettings_taskAsync(lguid, pxeAgentSettings, pxeHostTemplate, null);
        }
        
        /// <remarks/>
        public void setAgentSettings_taskAsync(System.Guid lguid, pxeAgentSettings pxeAgentSettings, pxeHostTemplate pxeHostTemplate, object userState) {
            // Lazily creates the _task completion delegate. It is separate from the one for
            // setAgentSettings.
            if ((this.setAgentSettings_taskOperationCompleted == null)) {
                this.setAgentSettings_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAgentSettings_taskOperationCompleted);
            }
            this.InvokeAsync("setAgentSettings_task", new object[] {
                        lguid,
                        pxeAgentSettings,
                        pxeHostTemplate}, this.setAgentSettings_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises only the _task event. Subscribers to setAgentSettingsCompleted never see it.
        /// </summary>
        private void OnsetAgentSettings_taskOperationCompleted(object arg) {
            if ((this.setAgentSettings_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setAgentSettings_taskCompleted(this, new setAgentSettings_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getPVDC", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeVCD2vCenterFolder[] getPVDC(System.Guid lguid) {
            object[] results = this.Invoke("getPVDC", new object[] {
                        lguid});
            // The response element is deserialized as a pxeVCD2vCenterFolder array. The cast
            // throws if the server sends a different shape.
            return ((pxeVCD2vCenterFolder[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetPVDC(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPVDC", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeVCD2vCenterFolder[] EndgetPVDC(System.IAsyncResult asyncResult) {
            // Pairs with BegingetPVDC. The array comes from the first out value.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeVCD2vCenterFolder[])(results[0]));
        }
        
        /// <remarks/>
        public void getPVDCAsync(System.Guid lguid) {
            // Passes null as userState, so only the overload below lets a caller tell concurrent
            // calls apart.
            this.getPVDCAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getPVDCAsync(System.Guid lguid, object userState) {
            if ((this.getPVDCOperationCompleted == null)) {
                this.getPVDCOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPVDCOperationCompleted);
            }
            // The single Guid argument is still wrapped in an array, as InvokeAsync expects.
            this.InvokeAsync("getPVDC", new object[] {
                        lguid}, this.getPVDCOperationCompleted, userState);
        }
        
        private void OngetPVDCOperationCompleted(object arg) {
            if ((this.getPVDCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the raw Results array. The folder array is read from index 0
                // of it.
                this.getPVDCCompleted(this, new getPVDCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getPVDC_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getPVDC_task(System.Guid lguid) {
            // The _task form of getPVDC returns a pxeTask instead of the folder array.
            object[] results = this.Invoke("getPVDC_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetPVDC_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPVDC_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetPVDC_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getPVDC_taskAsync(System.Guid lguid) {
            this.getPVDC_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getPVDC_taskAsync(System.Guid lguid, object userState) {
            // Lazily creates the _task completion delegate. It is separate from the one for
            // getPVDC.
            if ((this.getPVDC_taskOperationCompleted == null)) {
                this.getPVDC_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPVDC_taskOperationCompleted);
            }
            this.InvokeAsync("getPVDC_task", new object[] {
                        lguid}, this.getPVDC_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises only the _task event. Subscribers to getPVDCCompleted never see it.
        /// </summary>
        private void OngetPVDC_taskOperationCompleted(object arg) {
            if ((this.getPVDC_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPVDC_taskCompleted(this, new getPVDC_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getVDCs", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeVCD[] getVDCs() {
            // This operation takes no parameters, but Invoke still needs an argument array, and it
            // must be empty.
            object[] results = this.Invoke("getVDCs", new object[0]);
            return ((pxeVCD[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetVDCs(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVDCs", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeVCD[] EndgetVDCs(System.IAsyncResult asyncResult) {
            // Pairs with BegingetVDCs. The array comes from the first out value.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeVCD[])(results[0]));
        }
        
        /// <remarks/>
        public void getVDCsAsync() {
            // Passes null as userState, so only the overload below lets a caller tell concurrent
            // calls apart.
            this.getVDCsAsync(null);
        }
        
        /// <remarks/>
        public void getVDCsAsync(object userState) {
            if ((this.getVDCsOperationCompleted == null)) {
                this.getVDCsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVDCsOperationCompleted);
            }
            // The argument array is empty because getVDCs takes no parameters.
            this.InvokeAsync("getVDCs", new object[0], this.getVDCsOperationCompleted, userState);
        }
        
        private void OngetVDCsOperationCompleted(object arg) {
            if ((this.getVDCsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the raw Results array. The pxeVCD array is read from index 0
                // of it.
                this.getVDCsCompleted(this, new getVDCsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getVDCs_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getVDCs_task() {
            // The _task form of getVDCs returns a pxeTask instead of the pxeVCD array. Like
            // getVDCs, it sends an empty argument list.
            object[] results = this.Invoke("getVDCs_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetVDCs_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVDCs_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetVDCs_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getVDCs_taskAsync() {
            this.getVDCs_taskAsync(null);
        }
        
        /// <remarks/>
        public void getVDCs_taskAsync(object userState) {
            // Lazily creates the _task completion delegate. It is separate from the one for
            // getVDCs.
            if ((this.getVDCs_taskOperationCompleted == null)) {
                this.getVDCs_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVDCs_taskOperationCompleted);
            }
            this.InvokeAsync("getVDCs_task", new object[0], this.getVDCs_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises only the _task event. Subscribers to getVDCsCompleted never see it.
        /// </summary>
        private void OngetVDCs_taskOperationCompleted(object arg) {
            if ((this.getVDCs_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVDCs_taskCompleted(this, new getVDCs_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vcdAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeVCD vcdAdd(pxeVCD lguid, string password) {
            // The first argument is a pxeVCD object, despite its parameter name, and it is
            // serialized whole into the request. The server's pxeVCD comes back as the result.
            object[] results = this.Invoke("vcdAdd", new object[] {
                        lguid,
                        password});
            return ((pxeVCD)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvcdAdd(pxeVCD lguid, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vcdAdd", new object[] {
                        lguid,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeVCD EndvcdAdd(System.IAsyncResult asyncResult) {
            // Pairs with BeginvcdAdd. The returned pxeVCD is the server's copy, not the one passed
            // in.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeVCD)(results[0]));
        }
        
        /// <remarks/>
        public void vcdAddAsync(pxeVCD lguid, string password) {
            // Passes null as userState, so only the overload below lets a caller tell concurrent
            // calls apart.
            this.vcdAddAsync(lguid, password, null);
        }
        
        /// <remarks/>
        public void vcdAddAsync(pxeVCD lguid, string password, object userState) {
            if ((this.vcdAddOperationCompleted == null)) {
                this.vcdAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvcdAddOperationCompleted);
            }
            // The argument order matches vcdAdd, with the pxeVCD before the password.
            this.InvokeAsync("vcdAdd", new object[] {
                        lguid,
                        password}, this.vcdAddOperationCompleted, userState);
        }
        
        private void OnvcdAddOperationCompleted(object arg) {
            if ((this.vcdAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the raw Results array. The pxeVCD is read from index 0 of
                // it.
                this.vcdAddCompleted(this, new vcdAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vcdAdd_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask vcdAdd_task(pxeVCD lguid, string password) {
            // The _task form of vcdAdd returns a pxeTask instead of the pxeVCD.
            object[] results = this.Invoke("vcdAdd_task", new object[] {
                        lguid,
                        password});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvcdAdd_task(pxeVCD lguid, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vcdAdd_task", new object[] {
                        lguid,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndvcdAdd_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void vcdAdd_taskAsync(pxeVCD lguid, string password) {
            this.vcdAdd_taskAsync(lguid, password, null);
        }
        
        /// <remarks/>
        public void vcdAdd_taskAsync(pxeVCD lguid, string password, object userState) {
            // Lazily creates the _task completion delegate. It is separate from the one for
            // vcdAdd.
            if ((this.vcdAdd_taskOperationCompleted == null)) {
                this.vcdAdd_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvcdAdd_taskOperationCompleted);
            }
            this.InvokeAsync("vcdAdd_task", new object[] {
                        lguid,
                        password}, this.vcdAdd_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises only the _task event. Subscribers to vcdAddCompleted never see it.
        /// </summary>
        private void OnvcdAdd_taskOperationCompleted(object arg) {
            if ((this.vcdAdd_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vcdAdd_taskCompleted(this, new vcdAdd_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/VCDEnable", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VCDEnable(bool lenable, System.Guid lguid) {
            // Here the bool comes first and the Guid second, unlike most operations in this class.
            // Keep this order in step with the parameter list, since the serializer binds by
            // position.
            object[] results = this.Invoke("VCDEnable", new object[] {
                        lenable,
                        lguid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginVCDEnable(bool lenable, System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("VCDEnable", new object[] {
                        lenable,
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndVCDEnable(System.IAsyncResult asyncResult) {
            // Pairs with BeginVCDEnable. Any fault is rethrown here before the bool is unboxed.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void VCDEnableAsync(bool lenable, System.Guid lguid) {
            // Passes null as userState, so only the overload below lets a caller tell concurrent
            // calls apart.
            this.VCDEnableAsync(lenable, lguid, null);
        }
        
        /// <remarks/>
        public void VCDEnableAsync(bool lenable, System.Guid lguid, object userState) {
            if ((this.VCDEnableOperationCompleted == null)) {
                this.VCDEnableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVCDEnableOperationCompleted);
            }
            // The argument order matches VCDEnable, with the bool before the Guid.
            this.InvokeAsync("VCDEnable", new object[] {
                        lenable,
                        lguid}, this.VCDEnableOperationCompleted, userState);
        }
        
        private void OnVCDEnableOperationCompleted(object arg) {
            if ((this.VCDEnableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the raw Results array. The bool is read from index 0 of it.
                this.VCDEnableCompleted(this, new VCDEnableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/VCDEnable_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask VCDEnable_task(bool lenable, System.Guid lguid) {
            // The _task form of VCDEnable keeps the same bool-then-Guid argument order.
            object[] results = this.Invoke("VCDEnable_task", new object[] {
                        lenable,
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginVCDEnable_task(bool lenable, System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("VCDEnable_task", new object[] {
                        lenable,
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndVCDEnable_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void VCDEnable_taskAsync(bool lenable, System.Guid lguid) {
            this.VCDEnable_taskAsync(lenable, lguid, null);
        }
        
        /// <remarks/>
        public void VCDEnable_taskAsync(bool lenable, System.Guid lguid, object userState) {
            // Lazily creates the _task completion delegate. It is separate from the one for
            // VCDEnable.
            if ((this.VCDEnable_taskOperationCompleted == null)) {
                this.VCDEnable_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVCDEnable_taskOperationCompleted);
            }
            this.InvokeAsync("VCDEnable_task", new object[] {
                        lenable,
                        lguid}, this.VCDEnable_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises only the _task event. Subscribers to VCDEnableCompleted never see it.
        /// </summary>
        private void OnVCDEnable_taskOperationCompleted(object arg) {
            if ((this.VCDEnable_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VCDEnable_taskCompleted(this, new VCDEnable_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/VCDRemove", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VCDRemove(System.Guid lvcd) {
            // A SOAP fault from the server is thrown by Invoke as an exception, so a false result
            // here only means the server returned false.
            object[] results = this.Invoke("VCDRemove", new object[] {
                        lvcd});
            return ((bool)(results[0]));
        }
    }
}
