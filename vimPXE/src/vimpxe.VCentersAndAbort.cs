namespace vimPXE {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// This attribute sets the SOAPAction URI and the XML shape of the call. With wrapped
        /// literal style, the request body is one element named after the method in the request
        /// namespace. Each parameter becomes a child element named after the C# parameter, so
        /// renaming refresh changes the XML the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBladesTree_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getBladesTree_task(bool refresh) {
            // Invoke looks the operation up by this string, which must equal the name of the
            // method carrying the SoapDocumentMethod attribute. If one is renamed without the
            // other, the code still compiles but the lookup fails at run time.
            object[] results = this.Invoke("getBladesTree_task", new object[] {
                        refresh});
            // Element 0 of the result array holds the unwrapped return value. A SOAP fault is
            // raised as an exception from Invoke before this line, so the cast only ever sees a
            // deserialized response.
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// The Begin/End pair uses the IAsyncResult pattern. It passes the same operation name as
        /// the synchronous call, so all three must be renamed together.
        /// </summary>
        public System.IAsyncResult BegingetBladesTree_task(bool refresh, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBladesTree_task", new object[] {
                        refresh}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the call finishes and rethrows any fault or transport error it
        /// hit. Errors therefore surface here, not in the callback that was passed to Begin.
        /// </summary>
        public pxeTask EndgetBladesTree_task(System.IAsyncResult asyncResult) {
            // The asyncResult must be the one returned by BegingetBladesTree_task on this
            // instance; EndInvoke rejects one from another operation or proxy.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState, so the completed event reports a null UserState.
        /// </summary>
        public void getBladesTree_taskAsync(bool refresh) {
            this.getBladesTree_taskAsync(refresh, null);
        }
        
        public void getBladesTree_taskAsync(bool refresh, object userState) {
            // The callback delegate is created on first use and reused by every later async call
            // of this operation. Two threads racing here each create an equivalent delegate, so
            // whichever assignment wins behaves the same.
            if ((this.getBladesTree_taskOperationCompleted == null)) {
                this.getBladesTree_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBladesTree_taskOperationCompleted);
            }
            // userState comes back unchanged in the completed event and also identifies this
            // pending call to CancelAsync. The base class rejects a non-null userState that a
            // pending call is already using, so overlapping calls need distinct states or null.
            this.InvokeAsync("getBladesTree_task", new object[] {
                        refresh}, this.getBladesTree_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class posts this through the synchronization context captured when InvokeAsync
        /// was called. A caller on a UI thread therefore receives the completed event on that same
        /// thread.
        /// </summary>
        private void OngetBladesTree_taskOperationCompleted(object arg) {
            // With no subscriber, the result and any error it carries are dropped without notice.
            // Subscribe before calling getBladesTree_taskAsync if failures must be seen.
            if ((this.getBladesTree_taskCompleted != null)) {
                // The base class passes an InvokeCompletedEventArgs here. Its Results array has
                // the same layout as on the synchronous path, with the return value in element 0.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args copy Error and Cancelled as well as Results, so a handler must
                // check them before reading the result.
                this.getBladesTree_taskCompleted(this, new getBladesTree_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBlades_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getBlades_task() {
            // A parameterless operation still sends its wrapper element, just with no child
            // elements.
            object[] results = this.Invoke("getBlades_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetBlades_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBlades_task", new object[0], callback, asyncState);
        }
        
        public pxeTask EndgetBlades_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getBlades_taskAsync() {
            this.getBlades_taskAsync(null);
        }
        
        public void getBlades_taskAsync(object userState) {
            if ((this.getBlades_taskOperationCompleted == null)) {
                this.getBlades_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBlades_taskOperationCompleted);
            }
            this.InvokeAsync("getBlades_task", new object[0], this.getBlades_taskOperationCompleted, userState);
        }
        
        private void OngetBlades_taskOperationCompleted(object arg) {
            if ((this.getBlades_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBlades_taskCompleted(this, new getBlades_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the _task variants, this call returns the deserialized pxeBladeClassObjects
        /// directly rather than a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBladeTree", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeBladeClassObjects getBladeTree(System.Guid lguid, bool refresh) {
            // The argument array is positional and must follow the method's parameter order: lguid
            // first, refresh second. Each slot is serialized using the type of the parameter at
            // that position, so swapping the elements still compiles but fails when the request is
            // written.
            object[] results = this.Invoke("getBladeTree", new object[] {
                        lguid,
                        refresh});
            // The cast throws InvalidCastException if element 0 is not a pxeBladeClassObjects, and
            // passes a null element through unchanged.
            return ((pxeBladeClassObjects)(results[0]));
        }
        
        public System.IAsyncResult BegingetBladeTree(System.Guid lguid, bool refresh, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBladeTree", new object[] {
                        lguid,
                        refresh}, callback, asyncState);
        }
        
        public pxeBladeClassObjects EndgetBladeTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeBladeClassObjects)(results[0]));
        }
        
        public void getBladeTreeAsync(System.Guid lguid, bool refresh) {
            this.getBladeTreeAsync(lguid, refresh, null);
        }
        
        public void getBladeTreeAsync(System.Guid lguid, bool refresh, object userState) {
            if ((this.getBladeTreeOperationCompleted == null)) {
                this.getBladeTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBladeTreeOperationCompleted);
            }
            // The argument order must match the synchronous call and the Begin method. All three
            // build the same positional array for the same wrapper element.
            this.InvokeAsync("getBladeTree", new object[] {
                        lguid,
                        refresh}, this.getBladeTreeOperationCompleted, userState);
        }
        
        private void OngetBladeTreeOperationCompleted(object arg) {
            if ((this.getBladeTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBladeTreeCompleted(this, new getBladeTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is a separate operation from getBladeTree, with its own SOAPAction URI, and it
        /// returns a pxeTask. Each name string passed below must stay tied to its own method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBladeTree_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getBladeTree_task(System.Guid lguid, bool refresh) {
            object[] results = this.Invoke("getBladeTree_task", new object[] {
                        lguid,
                        refresh});
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetBladeTree_task(System.Guid lguid, bool refresh, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBladeTree_task", new object[] {
                        lguid,
                        refresh}, callback, asyncState);
        }
        
        public pxeTask EndgetBladeTree_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getBladeTree_taskAsync(System.Guid lguid, bool refresh) {
            this.getBladeTree_taskAsync(lguid, refresh, null);
        }
        
        public void getBladeTree_taskAsync(System.Guid lguid, bool refresh, object userState) {
            if ((this.getBladeTree_taskOperationCompleted == null)) {
                this.getBladeTree_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBladeTree_taskOperationCompleted);
            }
            this.InvokeAsync("getBladeTree_task", new object[] {
                        lguid,
                        refresh}, this.getBladeTree_taskOperationCompleted, userState);
        }
        
        private void OngetBladeTree_taskOperationCompleted(object arg) {
            if ((this.getBladeTree_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBladeTree_taskCompleted(this, new getBladeTree_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This takes only lguid and sends no refresh element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBlade_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getBlade_task(System.Guid lguid) {
            object[] results = this.Invoke("getBlade_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetBlade_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBlade_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        public pxeTask EndgetBlade_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getBlade_taskAsync(System.Guid lguid) {
            this.getBlade_taskAsync(lguid, null);
        }
        
        public void getBlade_taskAsync(System.Guid lguid, object userState) {
            if ((this.getBlade_taskOperationCompleted == null)) {
                this.getBlade_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBlade_taskOperationCompleted);
            }
            this.InvokeAsync("getBlade_task", new object[] {
                        lguid}, this.getBlade_taskOperationCompleted, userState);
        }
        
        private void OngetBlade_taskOperationCompleted(object arg) {
            if ((this.getBlade_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBlade_taskCompleted(this, new getBlade_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The result is cast to an array type, so the response element is read as a sequence of
        /// pxevCenter items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getVCenters", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxevCenter[] getVCenters() {
            object[] results = this.Invoke("getVCenters", new object[0]);
            // The cast passes a null element through. Callers that iterate the array should not
            // assume it is non-null.
            return ((pxevCenter[])(results[0]));
        }
        
        public System.IAsyncResult BegingetVCenters(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVCenters", new object[0], callback, asyncState);
        }
        
        public pxevCenter[] EndgetVCenters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxevCenter[])(results[0]));
        }
        
        public void getVCentersAsync() {
            this.getVCentersAsync(null);
        }
        
        public void getVCentersAsync(object userState) {
            if ((this.getVCentersOperationCompleted == null)) {
                this.getVCentersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVCentersOperationCompleted);
            }
            // Every async call of getVCenters shares the one cached callback. Per-call data can
            // only travel through userState.
            this.InvokeAsync("getVCenters", new object[0], this.getVCentersOperationCompleted, userState);
        }
        
        private void OngetVCentersOperationCompleted(object arg) {
            if ((this.getVCentersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVCentersCompleted(this, new getVCentersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getVCenters_task sends the same empty request as getVCenters but returns a pxeTask
        /// instead of the pxevCenter array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getVCenters_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getVCenters_task() {
            object[] results = this.Invoke("getVCenters_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetVCenters_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVCenters_task", new object[0], callback, asyncState);
        }
        
        public pxeTask EndgetVCenters_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getVCenters_taskAsync() {
            this.getVCenters_taskAsync(null);
        }
        
        public void getVCenters_taskAsync(object userState) {
            if ((this.getVCenters_taskOperationCompleted == null)) {
                this.getVCenters_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVCenters_taskOperationCompleted);
            }
            // An async call started here reports only through getVCenters_taskCompleted, never
            // through getVCentersCompleted, because each operation has its own callback and event.
            this.InvokeAsync("getVCenters_task", new object[0], this.getVCenters_taskOperationCompleted, userState);
        }
        
        private void OngetVCenters_taskOperationCompleted(object arg) {
            if ((this.getVCenters_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVCenters_taskCompleted(this, new getVCenters_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// vCenterDisable and vCenterDisable_task are distinct operations with distinct SOAPAction
        /// URIs: the first returns a bool, the second a pxeTask. The parameter is sent as an
        /// element named lvCenter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vCenterDisable", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool vCenterDisable(System.Guid lvCenter) {
            object[] results = this.Invoke("vCenterDisable", new object[] {
                        lvCenter});
            // Unboxing to bool throws if results[0] is null or holds any other type. No default
            // value is substituted.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginvCenterDisable(System.Guid lvCenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vCenterDisable", new object[] {
                        lvCenter}, callback, asyncState);
        }
        
        public bool EndvCenterDisable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The same unboxing rule applies on the Begin/End path, so a null or mistyped element
            // throws here.
            return ((bool)(results[0]));
        }
        
        public void vCenterDisableAsync(System.Guid lvCenter) {
            this.vCenterDisableAsync(lvCenter, null);
        }
        
        public void vCenterDisableAsync(System.Guid lvCenter, object userState) {
            if ((this.vCenterDisableOperationCompleted == null)) {
                this.vCenterDisableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvCenterDisableOperationCompleted);
            }
            this.InvokeAsync("vCenterDisable", new object[] {
                        lvCenter}, this.vCenterDisableOperationCompleted, userState);
        }
        
        private void OnvCenterDisableOperationCompleted(object arg) {
            if ((this.vCenterDisableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vCenterDisableCompleted(this, new vCenterDisableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The _task form takes the same lvCenter argument as vCenterDisable but returns a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vCenterDisable_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask vCenterDisable_task(System.Guid lvCenter) {
            object[] results = this.Invoke("vCenterDisable_task", new object[] {
                        lvCenter});
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginvCenterDisable_task(System.Guid lvCenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vCenterDisable_task", new object[] {
                        lvCenter}, callback, asyncState);
        }
        
        public pxeTask EndvCenterDisable_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void vCenterDisable_taskAsync(System.Guid lvCenter) {
            this.vCenterDisable_taskAsync(lvCenter, null);
        }
        
        public void vCenterDisable_taskAsync(System.Guid lvCenter, object userState) {
            if ((this.vCenterDisable_taskOperationCompleted == null)) {
                this.vCenterDisable_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvCenterDisable_taskOperationCompleted);
            }
            this.InvokeAsync("vCenterDisable_task", new object[] {
                        lvCenter}, this.vCenterDisable_taskOperationCompleted, userState);
        }
        
        private void OnvCenterDisable_taskOperationCompleted(object arg) {
            if ((this.vCenterDisable_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vCenterDisable_taskCompleted(this, new vCenterDisable_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Enabling mirrors disabling: the same parameter name and type, and a bool result here
        /// versus a pxeTask from vCenterEnable_task.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vCenterEnable", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool vCenterEnable(System.Guid lvCenter) {
            object[] results = this.Invoke("vCenterEnable", new object[] {
                        lvCenter});
            // As in vCenterDisable, unboxing throws if element 0 is not a bool.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginvCenterEnable(System.Guid lvCenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vCenterEnable", new object[] {
                        lvCenter}, callback, asyncState);
        }
        
        public bool EndvCenterEnable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void vCenterEnableAsync(System.Guid lvCenter) {
            this.vCenterEnableAsync(lvCenter, null);
        }
        
        public void vCenterEnableAsync(System.Guid lvCenter, object userState) {
            if ((this.vCenterEnableOperationCompleted == null)) {
                this.vCenterEnableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvCenterEnableOperationCompleted);
            }
            this.InvokeAsync("vCenterEnable", new object[] {
                        lvCenter}, this.vCenterEnableOperationCompleted, userState);
        }
        
        private void OnvCenterEnableOperationCompleted(object arg) {
            if ((this.vCenterEnableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vCenterEnableCompleted(this, new vCenterEnableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vCenterEnable_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask vCenterEnable_task(System.Guid lvCenter) {
            object[] results = this.Invoke("vCenterEnable_task", new object[] {
                        lvCenter});
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginvCenterEnable_task(System.Guid lvCenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vCenterEnable_task", new object[] {
                        lvCenter}, callback, asyncState);
        }
        
        public pxeTask EndvCenterEnable_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void vCenterEnable_taskAsync(System.Guid lvCenter) {
            this.vCenterEnable_taskAsync(lvCenter, null);
        }
        
        public void vCenterEnable_taskAsync(System.Guid lvCenter, object userState) {
            if ((this.vCenterEnable_taskOperationCompleted == null)) {
                this.vCenterEnable_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvCenterEnable_taskOperationCompleted);
            }
            this.InvokeAsync("vCenterEnable_task", new object[] {
                        lvCenter}, this.vCenterEnable_taskOperationCompleted, userState);
        }
        
        private void OnvCenterEnable_taskOperationCompleted(object arg) {
            if ((this.vCenterEnable_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vCenterEnable_taskCompleted(this, new vCenterEnable_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// id is an int, while the other operations here take Guid arguments. It is sent as an
        /// element named id, so renaming the parameter changes the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/abortTask", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool abortTask(int id) {
            object[] results = this.Invoke("abortTask", new object[] {
                        id});
            // Element 0 is unboxed to bool. A null or mistyped element throws rather than reading
            // as false.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginabortTask(int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("abortTask", new object[] {
                        id}, callback, asyncState);
        }
        
        public bool EndabortTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState, so concurrent abortTaskAsync calls through it
        /// cannot be told apart in the completed event.
        /// </summary>
        public void abortTaskAsync(int id) {
            this.abortTaskAsync(id, null);
        }
        
        public void abortTaskAsync(int id, object userState) {
            if ((this.abortTaskOperationCompleted == null)) {
                this.abortTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnabortTaskOperationCompleted);
            }
            // The id is boxed into the argument array and serialized as an int element, so any int
            // value, zero and negatives included, is sent as given.
            this.InvokeAsync("abortTask", new object[] {
                        id}, this.abortTaskOperationCompleted, userState);
        }
        
        private void OnabortTaskOperationCompleted(object arg) {
            if ((this.abortTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.abortTaskCompleted(this, new abortTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes no arguments, so the request carries no identifier for the upload.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/abortUpload", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool abortUpload() {
            object[] results = this.Invoke("abortUpload", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginabortUpload(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("abortUpload", new object[0], callback, asyncState);
        }
        
        public bool EndabortUpload(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void abortUploadAsync() {
            this.abortUploadAsync(null);
        }
        
        public void abortUploadAsync(object userState) {
            if ((this.abortUploadOperationCompleted == null)) {
                this.abortUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnabortUploadOperationCompleted);
            }
            this.InvokeAsync("abortUpload", new object[0], this.abortUploadOperationCompleted, userState);
        }
        
        private void OnabortUploadOperationCompleted(object arg) {
            if ((this.abortUploadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.abortUploadCompleted(this, new abortUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// abortUpload_task shares the empty request of abortUpload but returns a pxeTask instead
        /// of a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/abortUpload_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask abortUpload_task() {
            object[] results = this.Invoke("abortUpload_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginabortUpload_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("abortUpload_task", new object[0], callback, asyncState);
        }
        
        public pxeTask EndabortUpload_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void abortUpload_taskAsync() {
            this.abortUpload_taskAsync(null);
        }
        
        public void abortUpload_taskAsync(object userState) {
            if ((this.abortUpload_taskOperationCompleted == null)) {
                this.abortUpload_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnabortUpload_taskOperationCompleted);
            }
            this.InvokeAsync("abortUpload_task", new object[0], this.abortUpload_taskOperationCompleted, userState);
        }
        
        private void OnabortUpload_taskOperationCompleted(object arg) {
            if ((this.abortUpload_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.abortUpload_taskCompleted(this, new abortUpload_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// About takes no arguments and returns a single pxeAboutInfo object from element 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/About", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeAboutInfo About() {
            object[] results = this.Invoke("About", new object[0]);
            return ((pxeAboutInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginAbout(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("About", new object[0], callback, asyncState);
        }
        
        public pxeAboutInfo EndAbout(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeAboutInfo)(results[0]));
        }
        
        public void AboutAsync() {
            this.AboutAsync(null);
        }
        
        public void AboutAsync(object userState) {
            if ((this.AboutOperationCompleted == null)) {
                this.AboutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAboutOperationCompleted);
            }
            this.InvokeAsync("About", new object[0], this.AboutOperationCompleted, userState);
        }
        
        private void OnAboutOperationCompleted(object arg) {
            if ((this.AboutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AboutCompleted(this, new AboutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getAgentUpdate returns an array of pxeUpdate. Its _task form below returns a pxeTask
        /// instead, under its own SOAPAction URI.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgentUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeUpdate[] getAgentUpdate() {
            object[] results = this.Invoke("getAgentUpdate", new object[0]);
            return ((pxeUpdate[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAgentUpdate(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentUpdate", new object[0], callback, asyncState);
        }
        
        public pxeUpdate[] EndgetAgentUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeUpdate[])(results[0]));
        }
        
        public void getAgentUpdateAsync() {
            this.getAgentUpdateAsync(null);
        }
        
        public void getAgentUpdateAsync(object userState) {
            if ((this.getAgentUpdateOperationCompleted == null)) {
                this.getAgentUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgentUpdateOperationCompleted);
            }
            this.InvokeAsync("getAgentUpdate", new object[0], this.getAgentUpdateOperationCompleted, userState);
        }
        
        private void OngetAgentUpdateOperationCompleted(object arg) {
            if ((this.getAgentUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgentUpdateCompleted(this, new getAgentUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// As with the other _task pairs, this name must stay distinct from getAgentUpdate, because
        /// Invoke looks operations up by exact name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgentUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getAgentUpdate_task() {
            object[] results = this.Invoke("getAgentUpdate_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetAgentUpdate_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentUpdate_task", new object[0], callback, asyncState);
        }
        
        public pxeTask EndgetAgentUpdate_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Like every convenience overload in this class, this one forwards a null userState.
        /// </summary>
        public void getAgentUpdate_taskAsync() {
            this.getAgentUpdate_taskAsync(null);
        }
    }
}
