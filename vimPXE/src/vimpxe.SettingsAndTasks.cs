namespace vimPXE {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void getAgentUpdate_taskAsync(object userState) {
            if ((this.getAgentUpdate_taskOperationCompleted == null)) {
                // The delegate is built on first use and kept in the field, so later calls on this
                // instance reuse it instead of allocating a new one. Every Async overload in this
                // class uses the same pattern.
                this.getAgentUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgentUpdate_taskOperationCompleted);
            }
            // InvokeAsync returns at once. The completion callback is posted through the
            // SynchronizationContext that is current at this call, so a caller on a UI thread gets
            // the Completed event back on that thread. The userState given here comes back in the
            // event args, and it is how a handler tells overlapping calls apart.
            this.InvokeAsync("getAgentUpdate_task", new object[0], this.getAgentUpdate_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the request finishes, fails or is cancelled. If no handler is subscribed to
        /// getAgentUpdate_taskCompleted, the outcome is dropped without notice, including any
        /// error.
        /// </summary>
        private void OngetAgentUpdate_taskOperationCompleted(object arg) {
            if ((this.getAgentUpdate_taskCompleted != null)) {
                // The base class always hands this callback an InvokeCompletedEventArgs, so the
                // cast holds. Results carries the return value at index 0 on success, Error holds
                // the exception when the call failed, and Cancelled is set after a cancel.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgentUpdate_taskCompleted(this, new getAgentUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAnacondaPassword", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getAnacondaPassword() {
            // The string passed to Invoke must equal the name of this C# method. The base class
            // uses it to find the SOAP action, the namespaces and the parameter layout in the
            // attribute on that method, so renaming one without the other breaks the call. Every
            // Invoke, BeginInvoke and InvokeAsync in this class follows the same rule.
            object[] results = this.Invoke("getAnacondaPassword", new object[0]);
            // Invoke throws a SoapException for a server fault and a WebException for a transport
            // failure, so this line runs only on success. Element 0 of the array is the method's
            // return value.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAnacondaPassword(System.AsyncCallback callback, object asyncState) {
            // BeginInvoke starts the request and calls callback when it ends, possibly on a
            // thread-pool thread. Each Begin call needs a matching End call to get the result or
            // the exception.
            return this.BeginInvoke("getAnacondaPassword", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetAnacondaPassword(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call completes. It must receive the IAsyncResult from the
            // matching BegingetAnacondaPassword, and it rethrows any fault the request raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getAnacondaPasswordAsync() {
            // Passes a null userState. Handlers then see a null UserState and cannot tell this
            // call apart from others started the same way.
            this.getAnacondaPasswordAsync(null);
        }
        
        /// <remarks/>
        public void getAnacondaPasswordAsync(object userState) {
            // One cached delegate serves all getAnacondaPasswordAsync calls on this instance.
            // Calls that run at the same time are told apart only by their userState.
            if ((this.getAnacondaPasswordOperationCompleted == null)) {
                this.getAnacondaPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAnacondaPasswordOperationCompleted);
            }
            this.InvokeAsync("getAnacondaPassword", new object[0], this.getAnacondaPasswordOperationCompleted, userState);
        }
        
        private void OngetAnacondaPasswordOperationCompleted(object arg) {
            if ((this.getAnacondaPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAnacondaPasswordCompleted(this, new getAnacondaPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAnacondaPassword_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getAnacondaPassword_task() {
            // The _task variant returns a pxeTask, not the value itself. The name string must
            // match this method, which has its own SOAP action.
            object[] results = this.Invoke("getAnacondaPassword_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAnacondaPassword_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAnacondaPassword_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetAnacondaPassword_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getAnacondaPassword_taskAsync() {
            this.getAnacondaPassword_taskAsync(null);
        }
        
        /// <remarks/>
        public void getAnacondaPassword_taskAsync(object userState) {
            if ((this.getAnacondaPassword_taskOperationCompleted == null)) {
                this.getAnacondaPassword_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAnacondaPassword_taskOperationCompleted);
            }
            this.InvokeAsync("getAnacondaPassword_task", new object[0], this.getAnacondaPassword_taskOperationCompleted, userState);
        }
        
        private void OngetAnacondaPassword_taskOperationCompleted(object arg) {
            if ((this.getAnacondaPassword_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAnacondaPassword_taskCompleted(this, new getAnacondaPassword_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getStandardIsos", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeStandardIso[] getStandardIsos() {
            // The result is an array. It can be null when the response carries no result element,
            // and it is empty when the element is present but has no items.
            object[] results = this.Invoke("getStandardIsos", new object[0]);
            return ((pxeStandardIso[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetStandardIsos(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getStandardIsos", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeStandardIso[] EndgetStandardIsos(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeStandardIso[])(results[0]));
        }
        
        /// <remarks/>
        public void getStandardIsosAsync() {
            this.getStandardIsosAsync(null);
        }
        
        /// <remarks/>
        public void getStandardIsosAsync(object userState) {
            if ((this.getStandardIsosOperationCompleted == null)) {
                this.getStandardIsosOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStandardIsosOperationCompleted);
            }
            this.InvokeAsync("getStandardIsos", new object[0], this.getStandardIsosOperationCompleted, userState);
        }
        
        private void OngetStandardIsosOperationCompleted(object arg) {
            if ((this.getStandardIsosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStandardIsosCompleted(this, new getStandardIsosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getStandardIsos_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getStandardIsos_task() {
            object[] results = this.Invoke("getStandardIsos_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetStandardIsos_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getStandardIsos_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetStandardIsos_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getStandardIsos_taskAsync() {
            this.getStandardIsos_taskAsync(null);
        }
        
        /// <remarks/>
        public void getStandardIsos_taskAsync(object userState) {
            if ((this.getStandardIsos_taskOperationCompleted == null)) {
                this.getStandardIsos_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStandardIsos_taskOperationCompleted);
            }
            this.InvokeAsync("getStandardIsos_task", new object[0], this.getStandardIsos_taskOperationCompleted, userState);
        }
        
        private void OngetStandardIsos_taskOperationCompleted(object arg) {
            if ((this.getStandardIsos_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStandardIsos_taskCompleted(this, new getStandardIsos_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getClientUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeUpdate[] getClientUpdate() {
            // Same null-or-array behaviour as getStandardIsos, here for pxeUpdate[].
            object[] results = this.Invoke("getClientUpdate", new object[0]);
            return ((pxeUpdate[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetClientUpdate(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getClientUpdate", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeUpdate[] EndgetClientUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeUpdate[])(results[0]));
        }
        
        /// <remarks/>
        public void getClientUpdateAsync() {
            this.getClientUpdateAsync(null);
        }
        
        /// <remarks/>
        public void getClientUpdateAsync(object userState) {
            if ((this.getClientUpdateOperationCompleted == null)) {
                this.getClientUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetClientUpdateOperationCompleted);
            }
            this.InvokeAsync("getClientUpdate", new object[0], this.getClientUpdateOperationCompleted, userState);
        }
        
        private void OngetClientUpdateOperationCompleted(object arg) {
            if ((this.getClientUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getClientUpdateCompleted(this, new getClientUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getClientUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getClientUpdate_task() {
            object[] results = this.Invoke("getClientUpdate_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetClientUpdate_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getClientUpdate_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetClientUpdate_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getClientUpdate_taskAsync() {
            this.getClientUpdate_taskAsync(null);
        }
        
        /// <remarks/>
        public void getClientUpdate_taskAsync(object userState) {
            if ((this.getClientUpdate_taskOperationCompleted == null)) {
                this.getClientUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetClientUpdate_taskOperationCompleted);
            }
            this.InvokeAsync("getClientUpdate_task", new object[0], this.getClientUpdate_taskOperationCompleted, userState);
        }
        
        private void OngetClientUpdate_taskOperationCompleted(object arg) {
            if ((this.getClientUpdate_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getClientUpdate_taskCompleted(this, new getClientUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getLogVerbosity", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeLogVerbosity getLogVerbosity() {
            object[] results = this.Invoke("getLogVerbosity", new object[0]);
            return ((pxeLogVerbosity)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetLogVerbosity(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getLogVerbosity", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeLogVerbosity EndgetLogVerbosity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeLogVerbosity)(results[0]));
        }
        
        /// <remarks/>
        public void getLogVerbosityAsync() {
            this.getLogVerbosityAsync(null);
        }
        
        /// <remarks/>
        public void getLogVerbosityAsync(object userState) {
            if ((this.getLogVerbosityOperationCompleted == null)) {
                this.getLogVerbosityOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLogVerbosityOperationCompleted);
            }
            this.InvokeAsync("getLogVerbosity", new object[0], this.getLogVerbosityOperationCompleted, userState);
        }
        
        private void OngetLogVerbosityOperationCompleted(object arg) {
            if ((this.getLogVerbosityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLogVerbosityCompleted(this, new getLogVerbosityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getLogVerbosity_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getLogVerbosity_task() {
            object[] results = this.Invoke("getLogVerbosity_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetLogVerbosity_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getLogVerbosity_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetLogVerbosity_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getLogVerbosity_taskAsync() {
            this.getLogVerbosity_taskAsync(null);
        }
        
        /// <remarks/>
        public void getLogVerbosity_taskAsync(object userState) {
            if ((this.getLogVerbosity_taskOperationCompleted == null)) {
                this.getLogVerbosity_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLogVerbosity_taskOperationCompleted);
            }
            this.InvokeAsync("getLogVerbosity_task", new object[0], this.getLogVerbosity_taskOperationCompleted, userState);
        }
        
        private void OngetLogVerbosity_taskOperationCompleted(object arg) {
            if ((this.getLogVerbosity_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLogVerbosity_taskCompleted(this, new getLogVerbosity_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getScheduleHostState", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeHostStateSchedule getScheduleHostState() {
            object[] results = this.Invoke("getScheduleHostState", new object[0]);
            return ((pxeHostStateSchedule)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetScheduleHostState(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getScheduleHostState", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeHostStateSchedule EndgetScheduleHostState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeHostStateSchedule)(results[0]));
        }
        
        /// <remarks/>
        public void getScheduleHostStateAsync() {
            this.getScheduleHostStateAsync(null);
        }
        
        /// <remarks/>
        public void getScheduleHostStateAsync(object userState) {
            if ((this.getScheduleHostStateOperationCompleted == null)) {
                this.getScheduleHostStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScheduleHostStateOperationCompleted);
            }
            this.InvokeAsync("getScheduleHostState", new object[0], this.getScheduleHostStateOperationCompleted, userState);
        }
        
        private void OngetScheduleHostStateOperationCompleted(object arg) {
            if ((this.getScheduleHostStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScheduleHostStateCompleted(this, new getScheduleHostStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getScheduleHostState_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getScheduleHostState_task() {
            object[] results = this.Invoke("getScheduleHostState_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetScheduleHostState_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getScheduleHostState_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetScheduleHostState_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getScheduleHostState_taskAsync() {
            this.getScheduleHostState_taskAsync(null);
        }
        
        /// <remarks/>
        public void getScheduleHostState_taskAsync(object userState) {
            if ((this.getScheduleHostState_taskOperationCompleted == null)) {
                this.getScheduleHostState_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScheduleHostState_taskOperationCompleted);
            }
            this.InvokeAsync("getScheduleHostState_task", new object[0], this.getScheduleHostState_taskOperationCompleted, userState);
        }
        
        private void OngetScheduleHostState_taskOperationCompleted(object arg) {
            if ((this.getScheduleHostState_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScheduleHostState_taskCompleted(this, new getScheduleHostState_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getSettings", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("pxeGlobalSettings")]
        public pxeGlobalSettings getSettings() {
            // The XmlElement on the return value makes the serializer look for the result in an
            // element named pxeGlobalSettings, not in the default name taken from the method. If
            // the attribute is dropped or renamed while the server keeps that element name, the
            // result is not read.
            object[] results = this.Invoke("getSettings", new object[0]);
            return ((pxeGlobalSettings)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetSettings(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSettings", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeGlobalSettings EndgetSettings(System.IAsyncResult asyncResult) {
            // EndInvoke reads the response with the metadata of getSettings, so the
            // pxeGlobalSettings element name from that method's return attribute applies here as
            // well.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeGlobalSettings)(results[0]));
        }
        
        /// <remarks/>
        public void getSettingsAsync() {
            this.getSettingsAsync(null);
        }
        
        /// <remarks/>
        public void getSettingsAsync(object userState) {
            if ((this.getSettingsOperationCompleted == null)) {
                this.getSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSettingsOperationCompleted);
            }
            this.InvokeAsync("getSettings", new object[0], this.getSettingsOperationCompleted, userState);
        }
        
        private void OngetSettingsOperationCompleted(object arg) {
            if ((this.getSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSettingsCompleted(this, new getSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getSettings_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getSettings_task() {
            object[] results = this.Invoke("getSettings_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetSettings_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSettings_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetSettings_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getSettings_taskAsync() {
            this.getSettings_taskAsync(null);
        }
        
        /// <remarks/>
        public void getSettings_taskAsync(object userState) {
            if ((this.getSettings_taskOperationCompleted == null)) {
                this.getSettings_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSettings_taskOperationCompleted);
            }
            this.InvokeAsync("getSettings_task", new object[0], this.getSettings_taskOperationCompleted, userState);
        }
        
        private void OngetSettings_taskOperationCompleted(object arg) {
            if ((this.getSettings_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSettings_taskCompleted(this, new getSettings_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getTask", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getTask(int id) {
            // With wrapped literal style, each argument is written as a child element named after
            // the C# parameter, so the value goes on the wire as an id element. Renaming the
            // parameter changes the request the server receives.
            object[] results = this.Invoke("getTask", new object[] {
                        id});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetTask(int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTask", new object[] {
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getTaskAsync(int id) {
            // The id is forwarded unchanged with a null userState.
            this.getTaskAsync(id, null);
        }
        
        /// <remarks/>
        public void getTaskAsync(int id, object userState) {
            if ((this.getTaskOperationCompleted == null)) {
                this.getTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTaskOperationCompleted);
            }
            // Same single-element layout as getTask, so the server receives one id element. The
            // cached delegate is shared by every getTaskAsync call on this instance.
            this.InvokeAsync("getTask", new object[] {
                        id}, this.getTaskOperationCompleted, userState);
        }
        
        private void OngetTaskOperationCompleted(object arg) {
            if ((this.getTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTaskCompleted(this, new getTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getTaskError", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeError getTaskError(int id) {
            // A pxeError comes back as ordinary data and is not thrown. Only a SOAP fault or a
            // transport failure raises an exception from this call.
            object[] results = this.Invoke("getTaskError", new object[] {
                        id});
            return ((pxeError)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetTaskError(int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTaskError", new object[] {
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeError EndgetTaskError(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeError)(results[0]));
        }
        
        /// <remarks/>
        public void getTaskErrorAsync(int id) {
            this.getTaskErrorAsync(id, null);
        }
        
        /// <remarks/>
        public void getTaskErrorAsync(int id, object userState) {
            if ((this.getTaskErrorOperationCompleted == null)) {
                this.getTaskErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTaskErrorOperationCompleted);
            }
            this.InvokeAsync("getTaskError", new object[] {
                        id}, this.getTaskErrorOperationCompleted, userState);
        }
        
        private void OngetTaskErrorOperationCompleted(object arg) {
            if ((this.getTaskErrorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTaskErrorCompleted(this, new getTaskErrorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeAgent)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeAgentDownloaderSettings)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeAgentSettings)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeApiClient))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeBackupFile)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeBladeClassObjects)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeBladeSystem)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeGlobalSettings))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostBuild)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostFields)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostStateSchedule)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostSystemStatus))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostsBulkAddResult)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeUpdateESXi)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeUpdateFirmwareResult)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeVCD))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeVMwareTool)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxevCenter)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeAgentStatus)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostStatus))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeLogVerbosity)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeAgent[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeApiClient[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeBackupFile[]))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeBladeClassObjects[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeBladeSystem[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostBuild[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostFields[]))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeStandardIso[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeUpdate[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeUpdateESXi[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeUser[]))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeVCD2vCenterFolder[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeVCD[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeVMwareTool[])), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxevCenter[]))]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getTaskResult", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object getTaskResult(int id) {
            // The result is declared as object, so the serializer can only build a typed value
            // when the response names its type with xsi:type and that type is in the XmlInclude
            // list on this method. A type left off that list cannot be produced here. Callers must
            // test the runtime type, which may be a single object or an array such as pxeAgent[]
            // or pxevCenter[].
            object[] results = this.Invoke("getTaskResult", new object[] {
                        id});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetTaskResult(int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTaskResult", new object[] {
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndgetTaskResult(System.IAsyncResult asyncResult) {
            // EndInvoke reads the response with the metadata of getTaskResult, so the XmlInclude
            // list on that method also governs which concrete types can come back here.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void getTaskResultAsync(int id) {
            this.getTaskResultAsync(id, null);
        }
        
        /// <remarks/>
        public void getTaskResultAsync(int id, object userState) {
            if ((this.getTaskResultOperationCompleted == null)) {
                this.getTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTaskResultOperationCompleted);
            }
            this.InvokeAsync("getTaskResult", new object[] {
                        id}, this.getTaskResultOperationCompleted, userState);
        }
        
        private void OngetTaskResultOperationCompleted(object arg) {
            // Same as the other completion callbacks: the event fires only when a handler is
            // attached, and Results holds the untyped object described on getTaskResult.
            if ((this.getTaskResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTaskResultCompleted(this, new getTaskResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getTaskStatus", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTaskStatus getTaskStatus(int id) {
            // The id is sent as the single wrapped element named id, under the same rule as
            // getTask.
            object[] results = this.Invoke("getTaskStatus", new object[] {
                        id});
            return ((pxeTaskStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetTaskStatus(int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTaskStatus", new object[] {
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTaskStatus EndgetTaskStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTaskStatus)(results[0]));
        }
        
        /// <remarks/>
        public void getTaskStatusAsync(int id) {
            this.getTaskStatusAsync(id, null);
        }
        
        /// <remarks/>
        public void getTaskStatusAsync(int id, object userState) {
            if ((this.getTaskStatusOperationCompleted == null)) {
                this.getTaskStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTaskStatusOperationCompleted);
            }
            this.InvokeAsync("getTaskStatus", new object[] {
                        id}, this.getTaskStatusOperationCompleted, userState);
        }
        
        private void OngetTaskStatusOperationCompleted(object arg) {
            if ((this.getTaskStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTaskStatusCompleted(this, new getTaskStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/maintenanceDB", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string maintenanceDB(pxemaintenance lmaintenance, bool repair, bool verbose) {
            // The array order must match the parameter order of maintenanceDB, because the
            // serializer pairs values with parameters by position. The names lmaintenance, repair
            // and verbose also become the element names in the request.
            object[] results = this.Invoke("maintenanceDB", new object[] {
                        lmaintenance,
                        repair,
                        verbose});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmaintenanceDB(pxemaintenance lmaintenance, bool repair, bool verbose, System.AsyncCallback callback, object asyncState) {
            // Same values in the same order as maintenanceDB. The Begin form finds the
            // serialization layout through the method name string, not through its own signature.
            return this.BeginInvoke("maintenanceDB", new object[] {
                        lmaintenance,
                        repair,
                        verbose}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndmaintenanceDB(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void maintenanceDBAsync(pxemaintenance lmaintenance, bool repair, bool verbose) {
            // Forwards the arguments unchanged with a null userState, so a Completed handler sees
            // a null UserState for calls started this way.
            this.maintenanceDBAsync(lmaintenance, repair, verbose, null);
        }
    }
}
