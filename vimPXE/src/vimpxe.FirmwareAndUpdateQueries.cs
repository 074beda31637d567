/*
 * Wraps a set of SOAP web methods (host patch queries, firmware reset and restore, and ESXi update
 * and metadata retrieval) as client calls on the partial vimpxe proxy. Each operation comes in up
 * to four forms: a blocking call, a Begin/End pair built on IAsyncResult, and an event-based Async
 * method whose result comes back through a private On…Completed callback that raises a matching
 * Completed event. The Begin, End and Async forms all route through the blocking method's SOAP
 * attribute, because they pass the same method-name string to the base class. Most operations also
 * have a _task twin that takes the same arguments but returns a pxeTask.
 */
namespace vimPXE {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completion target handed to InvokeAsync for installHostPatch_task; the base class calls
        /// it once the response or a failure arrives, passing an InvokeCompletedEventArgs as arg,
        /// on the synchronization context captured when the async call started.
        /// </summary>
        private void OninstallHostPatch_taskOperationCompleted(object arg) {
            // With no subscriber the result, any error and the cancel flag are dropped silently,
            // so a caller of the Async method who never subscribes never learns of a failure.
            if ((this.installHostPatch_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Re-wraps the four generic fields (results array, error, cancelled flag, user
                // state) in the operation's own event-args type so subscribers receive the typed
                // payload; the order of the arguments must match that type's constructor.
                this.installHostPatch_taskCompleted(this, new installHostPatch_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Document/literal, wrapped binding: the request body is one element named after this
        /// method in the pxe namespace, with one child per parameter named after it, so renaming
        /// the method or its parameter changes what goes over the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/queyHostPatch", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeUpdateFirmwareResult queyHostPatch(System.Guid host) {
            // The string passed to Invoke is the name of this C# method, which the base class uses
            // to find the attribute above; it must change together with the method name. The call
            // blocks until the reply arrives, and a SOAP fault from the server comes back as an
            // exception.
            object[] results = this.Invoke("queyHostPatch", new object[] {
                        host});
            // Invoke returns the decoded response parts as an array whose first slot holds the
            // return value, cast here to the declared result type.
            return ((pxeUpdateFirmwareResult)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; the returned IAsyncResult must later be handed
        /// to EndqueyHostPatch to get the result or the error.
        /// </summary>
        public System.IAsyncResult BeginqueyHostPatch(System.Guid host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("queyHostPatch", new object[] {
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginqueyHostPatch; it blocks if the reply has not arrived
        /// yet, and any error from the call is raised here rather than at Begin time.
        /// </summary>
        public pxeUpdateFirmwareResult EndqueyHostPatch(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeUpdateFirmwareResult)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState; completion is then told apart only by
        /// which event fires.
        /// </summary>
        public void queyHostPatchAsync(System.Guid host) {
            this.queyHostPatchAsync(host, null);
        }
        
        public void queyHostPatchAsync(System.Guid host, object userState) {
            // The callback delegate is created on first use and cached in the field, so repeated
            // Async calls reuse one delegate instead of allocating a new one each time.
            if ((this.queyHostPatchOperationCompleted == null)) {
                this.queyHostPatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnqueyHostPatchOperationCompleted);
            }
            // Queues the request and returns at once; userState is handed back in the completion
            // event args, and it is also the key the base class uses if the caller later cancels
            // this call.
            this.InvokeAsync("queyHostPatch", new object[] {
                        host}, this.queyHostPatchOperationCompleted, userState);
        }
        
        private void OnqueyHostPatchOperationCompleted(object arg) {
            if ((this.queyHostPatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises queyHostPatchCompleted with the typed args built from the generic
                // completion data.
                this.queyHostPatchCompleted(this, new queyHostPatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same argument as queyHostPatch but a different action and request element, and the reply
        /// is decoded as a pxeTask rather than a pxeUpdateFirmwareResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/queyHostPatch_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask queyHostPatch_task(System.Guid host) {
            // Blocking form of the task variant; the method-name string must match this method for
            // the attribute lookup to work.
            object[] results = this.Invoke("queyHostPatch_task", new object[] {
                        host});
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginqueyHostPatch_task(System.Guid host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("queyHostPatch_task", new object[] {
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginqueyHostPatch_task; results[0] is the decoded pxeTask.
        /// </summary>
        public pxeTask EndqueyHostPatch_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void queyHostPatch_taskAsync(System.Guid host) {
            this.queyHostPatch_taskAsync(host, null);
        }
        
        public void queyHostPatch_taskAsync(System.Guid host, object userState) {
            // Lazily built callback shared by every queyHostPatch_taskAsync call on this instance.
            if ((this.queyHostPatch_taskOperationCompleted == null)) {
                this.queyHostPatch_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnqueyHostPatch_taskOperationCompleted);
            }
            this.InvokeAsync("queyHostPatch_task", new object[] {
                        host}, this.queyHostPatch_taskOperationCompleted, userState);
        }
        
        private void OnqueyHostPatch_taskOperationCompleted(object arg) {
            if ((this.queyHostPatch_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the completion of the task variant to its own event, separate from
                // queyHostPatchCompleted, so handlers for the two forms do not see each other's
                // results.
                this.queyHostPatch_taskCompleted(this, new queyHostPatch_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a single Guid named lguid as the only child of the wrapped request element; the
        /// reply carries a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/resetFirmwareToFactoryDefaults", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool resetFirmwareToFactoryDefaults(System.Guid lguid) {
            // Blocks until the server answers; the Guid travels in the XML as text and is decoded
            // by the serializer.
            object[] results = this.Invoke("resetFirmwareToFactoryDefaults", new object[] {
                        lguid});
            // results[0] holds the boxed bool from the reply and is unboxed here.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start for the reset call; pair with EndresetFirmwareToFactoryDefaults on
        /// the returned handle.
        /// </summary>
        public System.IAsyncResult BeginresetFirmwareToFactoryDefaults(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetFirmwareToFactoryDefaults", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Retrieves the bool result; failures of the call surface from this method.
        /// </summary>
        public bool EndresetFirmwareToFactoryDefaults(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void resetFirmwareToFactoryDefaultsAsync(System.Guid lguid) {
            this.resetFirmwareToFactoryDefaultsAsync(lguid, null);
        }
        
        public void resetFirmwareToFactoryDefaultsAsync(System.Guid lguid, object userState) {
            // Cached on the first async reset call and reused afterwards.
            if ((this.resetFirmwareToFactoryDefaultsOperationCompleted == null)) {
                this.resetFirmwareToFactoryDefaultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetFirmwareToFactoryDefaultsOperationCompleted);
            }
            this.InvokeAsync("resetFirmwareToFactoryDefaults", new object[] {
                        lguid}, this.resetFirmwareToFactoryDefaultsOperationCompleted, userState);
        }
        
        private void OnresetFirmwareToFactoryDefaultsOperationCompleted(object arg) {
            if ((this.resetFirmwareToFactoryDefaultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the reset event with the typed args; Results still holds the bool in its
                // first slot.
                this.resetFirmwareToFactoryDefaultsCompleted(this, new resetFirmwareToFactoryDefaultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task variant of the reset call: same lguid argument, reply decoded as pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/resetFirmwareToFactoryDefaults_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask resetFirmwareToFactoryDefaults_task(System.Guid lguid) {
            object[] results = this.Invoke("resetFirmwareToFactoryDefaults_task", new object[] {
                        lguid});
            // results[0] is the decoded pxeTask from the reply.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginresetFirmwareToFactoryDefaults_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("resetFirmwareToFactoryDefaults_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a Begin call for the task variant and returns its pxeTask.
        /// </summary>
        public pxeTask EndresetFirmwareToFactoryDefaults_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void resetFirmwareToFactoryDefaults_taskAsync(System.Guid lguid) {
            this.resetFirmwareToFactoryDefaults_taskAsync(lguid, null);
        }
        
        public void resetFirmwareToFactoryDefaults_taskAsync(System.Guid lguid, object userState) {
            // Created once per proxy instance, then reused by later calls.
            if ((this.resetFirmwareToFactoryDefaults_taskOperationCompleted == null)) {
                this.resetFirmwareToFactoryDefaults_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetFirmwareToFactoryDefaults_taskOperationCompleted);
            }
            this.InvokeAsync("resetFirmwareToFactoryDefaults_task", new object[] {
                        lguid}, this.resetFirmwareToFactoryDefaults_taskOperationCompleted, userState);
        }
        
        private void OnresetFirmwareToFactoryDefaults_taskOperationCompleted(object arg) {
            if ((this.resetFirmwareToFactoryDefaults_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards completion of the reset task call to its dedicated event.
                this.resetFirmwareToFactoryDefaults_taskCompleted(this, new resetFirmwareToFactoryDefaults_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three parameters, so the wrapped request element carries three children (lbck,
        /// connectSpec, force), in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/restoreFirmwareConfiguration", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool restoreFirmwareConfiguration(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force) {
            // The order of this array must match the parameter order of the method, since the base
            // class pairs each value with the parameter in the same position when writing the
            // request.
            object[] results = this.Invoke("restoreFirmwareConfiguration", new object[] {
                        lbck,
                        connectSpec,
                        force});
            // The reply carries a single bool, unboxed from the first slot.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The callback and state come after the three operation arguments; only the first three go
        /// into the request.
        /// </summary>
        public System.IAsyncResult BeginrestoreFirmwareConfiguration(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("restoreFirmwareConfiguration", new object[] {
                        lbck,
                        connectSpec,
                        force}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call begun by BeginrestoreFirmwareConfiguration and returns the server's bool.
        /// </summary>
        public bool EndrestoreFirmwareConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void restoreFirmwareConfigurationAsync(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force) {
            // Passes null as userState to the four-argument overload.
            this.restoreFirmwareConfigurationAsync(lbck, connectSpec, force, null);
        }
        
        public void restoreFirmwareConfigurationAsync(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force, object userState) {
            // Lazily built completion delegate for restoreFirmwareConfiguration.
            if ((this.restoreFirmwareConfigurationOperationCompleted == null)) {
                this.restoreFirmwareConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreFirmwareConfigurationOperationCompleted);
            }
            // Same three-value array as the blocking form, in the same order, plus the cached
            // callback and caller state.
            this.InvokeAsync("restoreFirmwareConfiguration", new object[] {
                        lbck,
                        connectSpec,
                        force}, this.restoreFirmwareConfigurationOperationCompleted, userState);
        }
        
        private void OnrestoreFirmwareConfigurationOperationCompleted(object arg) {
            if ((this.restoreFirmwareConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises restoreFirmwareConfigurationCompleted with the typed args.
                this.restoreFirmwareConfigurationCompleted(this, new restoreFirmwareConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task variant of restore: same three arguments, reply decoded as pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/restoreFirmwareConfiguration_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask restoreFirmwareConfiguration_task(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force) {
            // Argument order must stay lbck, connectSpec, force to line up with the parameters.
            object[] results = this.Invoke("restoreFirmwareConfiguration_task", new object[] {
                        lbck,
                        connectSpec,
                        force});
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the restore task call; pair with EndrestoreFirmwareConfiguration_task.
        /// </summary>
        public System.IAsyncResult BeginrestoreFirmwareConfiguration_task(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("restoreFirmwareConfiguration_task", new object[] {
                        lbck,
                        connectSpec,
                        force}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the pxeTask from a completed Begin call.
        /// </summary>
        public pxeTask EndrestoreFirmwareConfiguration_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void restoreFirmwareConfiguration_taskAsync(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force) {
            this.restoreFirmwareConfiguration_taskAsync(lbck, connectSpec, force, null);
        }
        
        public void restoreFirmwareConfiguration_taskAsync(pxeBackupFile lbck, pxeHostConnectSpec connectSpec, bool force, object userState) {
            // Cached callback for the restore task variant.
            if ((this.restoreFirmwareConfiguration_taskOperationCompleted == null)) {
                this.restoreFirmwareConfiguration_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreFirmwareConfiguration_taskOperationCompleted);
            }
            this.InvokeAsync("restoreFirmwareConfiguration_task", new object[] {
                        lbck,
                        connectSpec,
                        force}, this.restoreFirmwareConfiguration_taskOperationCompleted, userState);
        }
        
        private void OnrestoreFirmwareConfiguration_taskOperationCompleted(object arg) {
            if ((this.restoreFirmwareConfiguration_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards completion of the restore task call to its own event.
                this.restoreFirmwareConfiguration_taskCompleted(this, new restoreFirmwareConfiguration_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one Guid, named hostsUpdateGuid on the wire, and decodes the reply as a
        /// pxeUpdateESXi object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdateESXi", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeUpdateESXi getUpdateESXi(System.Guid hostsUpdateGuid) {
            object[] results = this.Invoke("getUpdateESXi", new object[] {
                        hostsUpdateGuid});
            // The returned pxeUpdateESXi is the same type later passed as the file argument of
            // getUpdateESXiFile and getUpdateESXiFileSplit.
            return ((pxeUpdateESXi)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; pair with EndgetUpdateESXi.
        /// </summary>
        public System.IAsyncResult BegingetUpdateESXi(System.Guid hostsUpdateGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdateESXi", new object[] {
                        hostsUpdateGuid}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the pxeUpdateESXi from a completed Begin call.
        /// </summary>
        public pxeUpdateESXi EndgetUpdateESXi(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeUpdateESXi)(results[0]));
        }
        
        public void getUpdateESXiAsync(System.Guid hostsUpdateGuid) {
            this.getUpdateESXiAsync(hostsUpdateGuid, null);
        }
        
        public void getUpdateESXiAsync(System.Guid hostsUpdateGuid, object userState) {
            // Lazily built callback for getUpdateESXiAsync.
            if ((this.getUpdateESXiOperationCompleted == null)) {
                this.getUpdateESXiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdateESXiOperationCompleted);
            }
            this.InvokeAsync("getUpdateESXi", new object[] {
                        hostsUpdateGuid}, this.getUpdateESXiOperationCompleted, userState);
        }
        
        private void OngetUpdateESXiOperationCompleted(object arg) {
            if ((this.getUpdateESXiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises getUpdateESXiCompleted with the typed args.
                this.getUpdateESXiCompleted(this, new getUpdateESXiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends both a pxeUpdateESXi and a pxeFileSplitInfo as wrapped children named file and
        /// lSplitInfo; the reply is a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdateESXiFile", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getUpdateESXiFile(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // Two-value array in parameter order: file first, then lSplitInfo.
            object[] results = this.Invoke("getUpdateESXiFile", new object[] {
                        file,
                        lSplitInfo});
            // Unboxes the bool from the first response slot.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begin form; the two operation arguments come before callback and state.
        /// </summary>
        public System.IAsyncResult BegingetUpdateESXiFile(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdateESXiFile", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool from a completed Begin call.
        /// </summary>
        public bool EndgetUpdateESXiFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void getUpdateESXiFileAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            this.getUpdateESXiFileAsync(file, lSplitInfo, null);
        }
        
        public void getUpdateESXiFileAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Cached callback for getUpdateESXiFileAsync.
            if ((this.getUpdateESXiFileOperationCompleted == null)) {
                this.getUpdateESXiFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdateESXiFileOperationCompleted);
            }
            // Queues the two-argument request and returns at once.
            this.InvokeAsync("getUpdateESXiFile", new object[] {
                        file,
                        lSplitInfo}, this.getUpdateESXiFileOperationCompleted, userState);
        }
        
        private void OngetUpdateESXiFileOperationCompleted(object arg) {
            if ((this.getUpdateESXiFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises getUpdateESXiFileCompleted with the typed args.
                this.getUpdateESXiFileCompleted(this, new getUpdateESXiFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same two arguments as getUpdateESXiFile, but the reply is binary data, declared on the
        /// next line as base64Binary.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdateESXiFileSplit", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getUpdateESXiFileSplit(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // The XML serializer decodes the base64 text of the return element into the byte array
            // held in the first result slot.
            object[] results = this.Invoke("getUpdateESXiFileSplit", new object[] {
                        file,
                        lSplitInfo});
            // Cast to byte[]; the array is the decoded payload from the reply.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Begin form of the binary fetch; pair with EndgetUpdateESXiFileSplit.
        /// </summary>
        public System.IAsyncResult BegingetUpdateESXiFileSplit(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdateESXiFileSplit", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the decoded byte array from a completed Begin call.
        /// </summary>
        public byte[] EndgetUpdateESXiFileSplit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void getUpdateESXiFileSplitAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            this.getUpdateESXiFileSplitAsync(file, lSplitInfo, null);
        }
        
        public void getUpdateESXiFileSplitAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Lazily built callback for getUpdateESXiFileSplitAsync.
            if ((this.getUpdateESXiFileSplitOperationCompleted == null)) {
                this.getUpdateESXiFileSplitOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdateESXiFileSplitOperationCompleted);
            }
            this.InvokeAsync("getUpdateESXiFileSplit", new object[] {
                        file,
                        lSplitInfo}, this.getUpdateESXiFileSplitOperationCompleted, userState);
        }
        
        private void OngetUpdateESXiFileSplitOperationCompleted(object arg) {
            if ((this.getUpdateESXiFileSplitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The byte array reaches subscribers inside Results, wrapped by the typed event
                // args.
                this.getUpdateESXiFileSplitCompleted(this, new getUpdateESXiFileSplitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task variant of getUpdateESXiFileSplit: same arguments, but the reply is a pxeTask
        /// instead of bytes, so no base64 attribute applies.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdateESXiFileSplit_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getUpdateESXiFileSplit_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // Argument order file, lSplitInfo matches the parameter list.
            object[] results = this.Invoke("getUpdateESXiFileSplit_task", new object[] {
                        file,
                        lSplitInfo});
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetUpdateESXiFileSplit_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdateESXiFileSplit_task", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the pxeTask from a completed Begin call.
        /// </summary>
        public pxeTask EndgetUpdateESXiFileSplit_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getUpdateESXiFileSplit_taskAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            this.getUpdateESXiFileSplit_taskAsync(file, lSplitInfo, null);
        }
        
        public void getUpdateESXiFileSplit_taskAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Cached callback for the split task variant.
            if ((this.getUpdateESXiFileSplit_taskOperationCompleted == null)) {
                this.getUpdateESXiFileSplit_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdateESXiFileSplit_taskOperationCompleted);
            }
            this.InvokeAsync("getUpdateESXiFileSplit_task", new object[] {
                        file,
                        lSplitInfo}, this.getUpdateESXiFileSplit_taskOperationCompleted, userState);
        }
        
        private void OngetUpdateESXiFileSplit_taskOperationCompleted(object arg) {
            if ((this.getUpdateESXiFileSplit_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards completion of the split task call to its own event.
                this.getUpdateESXiFileSplit_taskCompleted(this, new getUpdateESXiFileSplit_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task variant of getUpdateESXiFile: same arguments, reply decoded as pxeTask instead of
        /// bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdateESXiFile_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getUpdateESXiFile_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // Method-name string must match this method for the attribute lookup in the base
            // class.
            object[] results = this.Invoke("getUpdateESXiFile_task", new object[] {
                        file,
                        lSplitInfo});
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetUpdateESXiFile_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdateESXiFile_task", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the pxeTask from a completed Begin call.
        /// </summary>
        public pxeTask EndgetUpdateESXiFile_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getUpdateESXiFile_taskAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            this.getUpdateESXiFile_taskAsync(file, lSplitInfo, null);
        }
        
        public void getUpdateESXiFile_taskAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Lazily built callback for getUpdateESXiFile_taskAsync.
            if ((this.getUpdateESXiFile_taskOperationCompleted == null)) {
                this.getUpdateESXiFile_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdateESXiFile_taskOperationCompleted);
            }
            this.InvokeAsync("getUpdateESXiFile_task", new object[] {
                        file,
                        lSplitInfo}, this.getUpdateESXiFile_taskOperationCompleted, userState);
        }
        
        private void OngetUpdateESXiFile_taskOperationCompleted(object arg) {
            if ((this.getUpdateESXiFile_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises getUpdateESXiFile_taskCompleted with the typed args.
                this.getUpdateESXiFile_taskCompleted(this, new getUpdateESXiFile_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One Guid argument named lguid; the reply is binary data sent as base64 text, per the
        /// return attribute on the next line.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdateMetadata", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getUpdateMetadata(System.Guid lguid) {
            // Blocks until the reply arrives; the serializer turns the base64 element into bytes.
            object[] results = this.Invoke("getUpdateMetadata", new object[] {
                        lguid});
            // First result slot holds the decoded byte array.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; pair with EndgetUpdateMetadata.
        /// </summary>
        public System.IAsyncResult BegingetUpdateMetadata(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdateMetadata", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the byte array from a completed Begin call; errors of the call are raised here.
        /// </summary>
        public byte[] EndgetUpdateMetadata(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void getUpdateMetadataAsync(System.Guid lguid) {
            // Passes a null userState to the two-argument overload.
            this.getUpdateMetadataAsync(lguid, null);
        }
        
        public void getUpdateMetadataAsync(System.Guid lguid, object userState) {
            // Cached on the first async metadata call and reused afterwards.
            if ((this.getUpdateMetadataOperationCompleted == null)) {
                this.getUpdateMetadataOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdateMetadataOperationCompleted);
            }
            // Queues the request with the cached callback; userState comes back in the completion
            // args.
            this.InvokeAsync("getUpdateMetadata", new object[] {
                        lguid}, this.getUpdateMetadataOperationCompleted, userState);
        }
        
        private void OngetUpdateMetadataOperationCompleted(object arg) {
            if ((this.getUpdateMetadataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises getUpdateMetadataCompleted with the typed args.
                this.getUpdateMetadataCompleted(this, new getUpdateMetadataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task variant of the metadata call: same lguid argument, reply decoded as pxeTask, so
        /// there is no base64 return attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdateMetadata_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getUpdateMetadata_task(System.Guid lguid) {
            // Blocking task call; the name string must match this method.
            object[] results = this.Invoke("getUpdateMetadata_task", new object[] {
                        lguid});
            // First result slot holds the decoded pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Begin form of the metadata task call; pair with EndgetUpdateMetadata_task.
        /// </summary>
        public System.IAsyncResult BegingetUpdateMetadata_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdateMetadata_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the pxeTask from a completed Begin call.
        /// </summary>
        public pxeTask EndgetUpdateMetadata_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState to the overload that takes a state
        /// argument.
        /// </summary>
        public void getUpdateMetadata_taskAsync(System.Guid lguid) {
            this.getUpdateMetadata_taskAsync(lguid, null);
        }
    }
}
