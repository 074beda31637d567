/*
 * Client-side SOAP proxy calls for the build operations of a PXE web service: looking up, listing,
 * checking, updating and removing builds by Guid, and fetching build files whole or as split byte
 * chunks. Most operations also have a "_task" twin that sends the same arguments under its own
 * SOAP action and gets back a pxeTask instead of the direct result. Each operation is exposed in
 * three ways. A blocking call goes through Invoke. A Begin/End pair is built on BeginInvoke and
 * EndInvoke. An event-based Async method goes through InvokeAsync and a private completion handler
 * that raises the operation's Completed event. The only shared state is the lazily created
 * SendOrPostCallback field for each operation and the proxy's own settings, such as Url and
 * Timeout, inherited from SoapHttpClientProtocol.
 */
namespace vimPXE {
    using System.Xml.Serialization;
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Finishes a call started by the matching Begin method for this operation. EndInvoke waits
        /// for the response if it has not yet arrived, and rethrows any SOAP fault or transport
        /// error from the call. Element 0 of the returned array is the deserialized return value,
        /// cast here to pxeTask.
        /// </summary>
        public pxeTask EndbuildFileAdd_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Passes a null user state, so the Completed event reports a null UserState and the call
        /// has no state object by which CancelAsync could pick it out.
        /// </summary>
        public void buildFileAdd_taskAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            this.buildFileAdd_taskAsync(pxeFileListType, lSplitInfo, null);
        }

        public void buildFileAdd_taskAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, object userState) {
            // The delegate is created the first time any caller uses this operation's Async form,
            // then kept in a field so later calls reuse it instead of allocating a new delegate
            // each time.
            if ((this.buildFileAdd_taskOperationCompleted == null)) {
                this.buildFileAdd_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildFileAdd_taskOperationCompleted);
            }
            // Returns at once. The array order must match the parameter order of the attributed
            // operation, since positions map to the child elements of the wrapped request. The
            // callback is later posted through the synchronization context captured at this call,
            // so a UI caller gets its event on the UI thread.
            this.InvokeAsync("buildFileAdd_task", new object[] {
                        pxeFileListType,
                        lSplitInfo}, this.buildFileAdd_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the untyped InvokeCompletedEventArgs posted by InvokeAsync and re-raises it as
        /// the operation's own typed event. With no subscriber, the outcome is dropped without
        /// notice, and that includes any error.
        /// </summary>
        private void OnbuildFileAdd_taskOperationCompleted(object arg) {
            if ((this.buildFileAdd_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed over unchanged. The sender is
                // this proxy, so one handler attached to several proxies can tell them apart.
                this.buildFileAdd_taskCompleted(this, new buildFileAdd_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The first argument goes out as the SOAPAction header. Literal use with Wrapped style
        /// makes the body a single element named after the operation in the given namespace. Each
        /// parameter becomes a child element written by XmlSerializer, and the response is
        /// unwrapped the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildRemove", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool buildRemove(System.Guid lguid) {
            // Invoke blocks for the whole HTTP round trip, bounded by the proxy's Timeout. The
            // string names the attributed method of this class, so it has to be kept equal to the
            // C# method name if either one changes.
            object[] results = this.Invoke("buildRemove", new object[] {
                        lguid});
            // A server fault is thrown by Invoke as an exception before this line is reached.
            // Getting here means the response was parsed, and its first element is unboxed as a
            // bool.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Starts the call in the Begin/End style. The returned IAsyncResult must be passed to
        /// EndbuildRemove on this same proxy, which is where the result or exception comes out.
        /// asyncState comes back unchanged as IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginbuildRemove(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildRemove", new object[] {
                        lguid}, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the call has finished if it is still running. Any fault captured on the
        /// background call is rethrown here, not in the callback given to BeginbuildRemove.
        /// </summary>
        public bool EndbuildRemove(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Delegates to the overload below with no user state.
        /// </summary>
        public void buildRemoveAsync(System.Guid lguid) {
            this.buildRemoveAsync(lguid, null);
        }

        /// <summary>
        /// Event-based form: the bool result is delivered through buildRemoveCompleted, not
        /// returned. A distinct userState lets several overlapping calls be told apart and
        /// cancelled one by one.
        /// </summary>
        public void buildRemoveAsync(System.Guid lguid, object userState) {
            // Lazy creation of the shared completion delegate, as in the other Async methods.
            if ((this.buildRemoveOperationCompleted == null)) {
                this.buildRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildRemoveOperationCompleted);
            }
            // The Guid is serialized as its string form inside the wrapped request element.
            this.InvokeAsync("buildRemove", new object[] {
                        lguid}, this.buildRemoveOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the completion posted by InvokeAsync into buildRemoveCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnbuildRemoveOperationCompleted(object arg) {
            if ((this.buildRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event fires for success, error and cancellation alike, and subscribers tell
                // these apart through the Error and Cancelled values carried over from invokeArgs.
                this.buildRemoveCompleted(this, new buildRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes the same single-Guid request as buildRemove, but under its own SOAPAction and
        /// wrapper element, and its reply is read as a pxeTask object rather than a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildRemove_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask buildRemove_task(System.Guid lguid) {
            // The operation name string selects the _task method's metadata, so the request and
            // response shapes come from this method's attribute and signature.
            object[] results = this.Invoke("buildRemove_task", new object[] {
                        lguid});
            // A reference-type cast: a response whose return element is nil gives null here
            // instead of throwing.
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Begin half for the task variant. Pair it with EndbuildRemove_task, not EndbuildRemove,
        /// because the IAsyncResult carries this operation's metadata.
        /// </summary>
        public System.IAsyncResult BeginbuildRemove_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildRemove_task", new object[] {
                        lguid}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any error from the background call and casts the first result element to
        /// pxeTask.
        /// </summary>
        public pxeTask EndbuildRemove_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Null-state shortcut for the event-based form.
        /// </summary>
        public void buildRemove_taskAsync(System.Guid lguid) {
            this.buildRemove_taskAsync(lguid, null);
        }

        /// <summary>
        /// The result arrives through buildRemove_taskCompleted. This operation keeps its own
        /// callback field apart from buildRemove's.
        /// </summary>
        public void buildRemove_taskAsync(System.Guid lguid, object userState) {
            if ((this.buildRemove_taskOperationCompleted == null)) {
                this.buildRemove_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildRemove_taskOperationCompleted);
            }
            // Queues the request and returns without waiting for the server.
            this.InvokeAsync("buildRemove_task", new object[] {
                        lguid}, this.buildRemove_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for buildRemove_taskAsync, which re-raises the outcome as
        /// buildRemove_taskCompleted.
        /// </summary>
        private void OnbuildRemove_taskOperationCompleted(object arg) {
            if ((this.buildRemove_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildRemove_taskCompleted(this, new buildRemove_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The whole pxeHostBuild object is serialized by XmlSerializer as the single child of the
        /// wrapped buildUpdate element. Only its serializable public members reach the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool buildUpdate(pxeHostBuild lBuild) {
            // The build object is sent as it stands at this moment. Changes made to it after
            // Invoke returns are not sent.
            object[] results = this.Invoke("buildUpdate", new object[] {
                        lBuild});
            // The bool the server returns is read from the first result element.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Begin/End start for buildUpdate. lBuild is serialized when the request is written, so it
        /// should not be modified until the call completes.
        /// </summary>
        public System.IAsyncResult BeginbuildUpdate(pxeHostBuild lBuild, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildUpdate", new object[] {
                        lBuild}, callback, asyncState);
        }

        /// <summary>
        /// Ends a buildUpdate call, rethrowing any failure captured while it ran.
        /// </summary>
        public bool EndbuildUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void buildUpdateAsync(pxeHostBuild lBuild) {
            this.buildUpdateAsync(lBuild, null);
        }

        /// <summary>
        /// Event-based update; the outcome comes back through buildUpdateCompleted.
        /// </summary>
        public void buildUpdateAsync(pxeHostBuild lBuild, object userState) {
            // Creates the buildUpdate completion delegate on first use only.
            if ((this.buildUpdateOperationCompleted == null)) {
                this.buildUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildUpdateOperationCompleted);
            }
            // InvokeAsync captures the current synchronization context here, and that context
            // decides which thread later runs the completion.
            this.InvokeAsync("buildUpdate", new object[] {
                        lBuild}, this.buildUpdateOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the finished buildUpdate call in buildUpdateCompletedEventArgs.
        /// </summary>
        private void OnbuildUpdateOperationCompleted(object arg) {
            if ((this.buildUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildUpdateCompleted(this, new buildUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes the same pxeHostBuild payload as buildUpdate, but under the buildUpdate_task SOAP
        /// action, and the reply element is deserialized as pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask buildUpdate_task(pxeHostBuild lBuild) {
            // Blocking call; it returns only after the full response has been read and
            // deserialized.
            object[] results = this.Invoke("buildUpdate_task", new object[] {
                        lBuild});
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Starts buildUpdate_task asynchronously. EndbuildUpdate_task has to be called to observe
        /// its outcome.
        /// </summary>
        public System.IAsyncResult BeginbuildUpdate_task(pxeHostBuild lBuild, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildUpdate_task", new object[] {
                        lBuild}, callback, asyncState);
        }

        /// <summary>
        /// Waits for completion, surfaces any error, and returns the pxeTask from result element 0.
        /// </summary>
        public pxeTask EndbuildUpdate_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void buildUpdate_taskAsync(pxeHostBuild lBuild) {
            this.buildUpdate_taskAsync(lBuild, null);
        }

        /// <summary>
        /// The event-based variant reports through buildUpdate_taskCompleted.
        /// </summary>
        public void buildUpdate_taskAsync(pxeHostBuild lBuild, object userState) {
            if ((this.buildUpdate_taskOperationCompleted == null)) {
                this.buildUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildUpdate_taskOperationCompleted);
            }
            this.InvokeAsync("buildUpdate_task", new object[] {
                        lBuild}, this.buildUpdate_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Raises buildUpdate_taskCompleted on the context captured when the call was queued, if
        /// anything is subscribed.
        /// </summary>
        private void OnbuildUpdate_taskOperationCompleted(object arg) {
            if ((this.buildUpdate_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildUpdate_taskCompleted(this, new buildUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Asks the server about the build identified by the Guid. The answer is only the bool in
        /// the response, so the build record itself is not transferred.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/existBuild", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool existBuild(System.Guid lguid) {
            // The Guid is the only request element.
            object[] results = this.Invoke("existBuild", new object[] {
                        lguid});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Begin half of existBuild; the bool is obtained from EndexistBuild.
        /// </summary>
        public System.IAsyncResult BeginexistBuild(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("existBuild", new object[] {
                        lguid}, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the bool from result element 0 after EndInvoke has rethrown any failure.
        /// </summary>
        public bool EndexistBuild(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void existBuildAsync(System.Guid lguid) {
            this.existBuildAsync(lguid, null);
        }

        /// <summary>
        /// The boolean answer reaches subscribers of existBuildCompleted rather than the caller.
        /// </summary>
        public void existBuildAsync(System.Guid lguid, object userState) {
            if ((this.existBuildOperationCompleted == null)) {
                this.existBuildOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexistBuildOperationCompleted);
            }
            // Queued call; returns before any network I/O finishes.
            this.InvokeAsync("existBuild", new object[] {
                        lguid}, this.existBuildOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the generic completion data into existBuildCompletedEventArgs.
        /// </summary>
        private void OnexistBuildOperationCompleted(object arg) {
            if ((this.existBuildCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.existBuildCompleted(this, new existBuildCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Task form of existBuild, with the same Guid request and a pxeTask reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/existBuild_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask existBuild_task(System.Guid lguid) {
            object[] results = this.Invoke("existBuild_task", new object[] {
                        lguid});
            // Null stays null through this cast when the response carries no value.
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Must be completed with EndexistBuild_task on this proxy.
        /// </summary>
        public System.IAsyncResult BeginexistBuild_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("existBuild_task", new object[] {
                        lguid}, callback, asyncState);
        }

        /// <summary>
        /// Returns the pxeTask once the background call has finished.
        /// </summary>
        public pxeTask EndexistBuild_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void existBuild_taskAsync(System.Guid lguid) {
            this.existBuild_taskAsync(lguid, null);
        }

        /// <summary>
        /// Results arrive on existBuild_taskCompleted.
        /// </summary>
        public void existBuild_taskAsync(System.Guid lguid, object userState) {
            if ((this.existBuild_taskOperationCompleted == null)) {
                this.existBuild_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexistBuild_taskOperationCompleted);
            }
            this.InvokeAsync("existBuild_task", new object[] {
                        lguid}, this.existBuild_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for existBuild_taskAsync.
        /// </summary>
        private void OnexistBuild_taskOperationCompleted(object arg) {
            if ((this.existBuild_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.existBuild_taskCompleted(this, new existBuild_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches the pxeHostBuild for a Guid. XmlSerializer builds a new object from the response
        /// XML on every call, so two calls never return the same instance.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBuild", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeHostBuild getBuild(System.Guid lguid) {
            // Blocks until the build record has been received.
            object[] results = this.Invoke("getBuild", new object[] {
                        lguid});
            return ((pxeHostBuild)(results[0]));
        }

        /// <summary>
        /// Begin half of getBuild.
        /// </summary>
        public System.IAsyncResult BegingetBuild(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBuild", new object[] {
                        lguid}, callback, asyncState);
        }

        /// <summary>
        /// Returns the deserialized build, or rethrows the failure raised during the call.
        /// </summary>
        public pxeHostBuild EndgetBuild(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeHostBuild)(results[0]));
        }

        /// <summary>
        /// Null-state convenience overload.
        /// </summary>
        public void getBuildAsync(System.Guid lguid) {
            this.getBuildAsync(lguid, null);
        }

        /// <summary>
        /// The build record is delivered through getBuildCompleted.
        /// </summary>
        public void getBuildAsync(System.Guid lguid, object userState) {
            if ((this.getBuildOperationCompleted == null)) {
                this.getBuildOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBuildOperationCompleted);
            }
            this.InvokeAsync("getBuild", new object[] {
                        lguid}, this.getBuildOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the outcome in getBuildCompletedEventArgs for subscribers.
        /// </summary>
        private void OngetBuildOperationCompleted(object arg) {
            if ((this.getBuildCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBuildCompleted(this, new getBuildCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends two request elements in order, the file list entry and the split information. The
        /// server replies only with a bool, so no file content travels in this exchange.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBuildFile", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getBuildFile(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            // The two arguments must stay in this order to match the parameter order of the
            // method's signature.
            object[] results = this.Invoke("getBuildFile", new object[] {
                        pxeFileListType,
                        lSplitInfo});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Begin half of getBuildFile, taking the same two arguments followed by the callback and
        /// state.
        /// </summary>
        public System.IAsyncResult BegingetBuildFile(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBuildFile", new object[] {
                        pxeFileListType,
                        lSplitInfo}, callback, asyncState);
        }

        /// <summary>
        /// Ends getBuildFile and yields its bool.
        /// </summary>
        public bool EndgetBuildFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Null-state overload for the event-based form.
        /// </summary>
        public void getBuildFileAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            this.getBuildFileAsync(pxeFileListType, lSplitInfo, null);
        }

        /// <summary>
        /// Reports through getBuildFileCompleted.
        /// </summary>
        public void getBuildFileAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.getBuildFileOperationCompleted == null)) {
                this.getBuildFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBuildFileOperationCompleted);
            }
            this.InvokeAsync("getBuildFile", new object[] {
                        pxeFileListType,
                        lSplitInfo}, this.getBuildFileOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the finished getBuildFile call as getBuildFileCompletedEventArgs.
        /// </summary>
        private void OngetBuildFileOperationCompleted(object arg) {
            if ((this.getBuildFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBuildFileCompleted(this, new getBuildFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same two request elements as getBuildFile, but this operation's reply carries raw bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBuildFileSplit", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getBuildFileSplit(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            // The whole base64 payload is read and decoded before Invoke returns, so memory use
            // grows with the chunk size described by lSplitInfo.
            object[] results = this.Invoke("getBuildFileSplit", new object[] {
                        pxeFileListType,
                        lSplitInfo});
            // The decoded byte array comes from result element 0, and its length is whatever the
            // server sent for this chunk.
            return ((byte[])(results[0]));
        }

        /// <summary>
        /// Begin half of getBuildFileSplit.
        /// </summary>
        public System.IAsyncResult BegingetBuildFileSplit(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBuildFileSplit", new object[] {
                        pxeFileListType,
                        lSplitInfo}, callback, asyncState);
        }

        /// <summary>
        /// Returns the decoded chunk, or rethrows the error raised during the transfer.
        /// </summary>
        public byte[] EndgetBuildFileSplit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }

        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void getBuildFileSplitAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            this.getBuildFileSplitAsync(pxeFileListType, lSplitInfo, null);
        }

        /// <summary>
        /// The chunk reaches subscribers of getBuildFileSplitCompleted. Give each concurrent chunk
        /// request its own userState so the results can be matched to their requests.
        /// </summary>
        public void getBuildFileSplitAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.getBuildFileSplitOperationCompleted == null)) {
                this.getBuildFileSplitOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBuildFileSplitOperationCompleted);
            }
            this.InvokeAsync("getBuildFileSplit", new object[] {
                        pxeFileListType,
                        lSplitInfo}, this.getBuildFileSplitOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for getBuildFileSplitAsync.
        /// </summary>
        private void OngetBuildFileSplitOperationCompleted(object arg) {
            if ((this.getBuildFileSplitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBuildFileSplitCompleted(this, new getBuildFileSplitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Task form of getBuildFileSplit: the same two request elements, and a pxeTask reply
        /// instead of the bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBuildFileSplit_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getBuildFileSplit_task(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            // Blocking call.
            object[] results = this.Invoke("getBuildFileSplit_task", new object[] {
                        pxeFileListType,
                        lSplitInfo});
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Begin half of getBuildFileSplit_task.
        /// </summary>
        public System.IAsyncResult BegingetBuildFileSplit_task(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBuildFileSplit_task", new object[] {
                        pxeFileListType,
                        lSplitInfo}, callback, asyncState);
        }

        /// <summary>
        /// Returns the pxeTask for the split request.
        /// </summary>
        public pxeTask EndgetBuildFileSplit_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void getBuildFileSplit_taskAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            this.getBuildFileSplit_taskAsync(pxeFileListType, lSplitInfo, null);
        }

        /// <summary>
        /// Result delivered through getBuildFileSplit_taskCompleted.
        /// </summary>
        public void getBuildFileSplit_taskAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.getBuildFileSplit_taskOperationCompleted == null)) {
                this.getBuildFileSplit_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBuildFileSplit_taskOperationCompleted);
            }
            this.InvokeAsync("getBuildFileSplit_task", new object[] {
                        pxeFileListType,
                        lSplitInfo}, this.getBuildFileSplit_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the completion for the split task variant.
        /// </summary>
        private void OngetBuildFileSplit_taskOperationCompleted(object arg) {
            if ((this.getBuildFileSplit_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBuildFileSplit_taskCompleted(this, new getBuildFileSplit_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Task form of getBuildFile, with the same file list entry and split information.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBuildFile_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getBuildFile_task(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            // Blocks for the round trip.
            object[] results = this.Invoke("getBuildFile_task", new object[] {
                        pxeFileListType,
                        lSplitInfo});
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Begin half of getBuildFile_task.
        /// </summary>
        public System.IAsyncResult BegingetBuildFile_task(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBuildFile_task", new object[] {
                        pxeFileListType,
                        lSplitInfo}, callback, asyncState);
        }

        /// <summary>
        /// Returns the pxeTask once the call completes.
        /// </summary>
        public pxeTask EndgetBuildFile_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void getBuildFile_taskAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo) {
            this.getBuildFile_taskAsync(pxeFileListType, lSplitInfo, null);
        }

        /// <summary>
        /// Reports through getBuildFile_taskCompleted.
        /// </summary>
        public void getBuildFile_taskAsync(pxeFileListType pxeFileListType, pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.getBuildFile_taskOperationCompleted == null)) {
                this.getBuildFile_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBuildFile_taskOperationCompleted);
            }
            this.InvokeAsync("getBuildFile_task", new object[] {
                        pxeFileListType,
                        lSplitInfo}, this.getBuildFile_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for getBuildFile_taskAsync.
        /// </summary>
        private void OngetBuildFile_taskOperationCompleted(object arg) {
            if ((this.getBuildFile_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBuildFile_taskCompleted(this, new getBuildFile_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless operation that returns an array of builds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBuilds", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeHostBuild[] getBuilds() {
            // An empty argument array because the operation takes no parameters, so the wrapped
            // request element is sent with no children.
            object[] results = this.Invoke("getBuilds", new object[0]);
            // The cast applies to the whole array, whose elements XmlSerializer has already built
            // from the response.
            return ((pxeHostBuild[])(results[0]));
        }

        /// <summary>
        /// Begin half of getBuilds, taking only the callback and state.
        /// </summary>
        public System.IAsyncResult BegingetBuilds(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBuilds", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Returns the array, or rethrows the failure.
        /// </summary>
        public pxeHostBuild[] EndgetBuilds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeHostBuild[])(results[0]));
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void getBuildsAsync() {
            this.getBuildsAsync(null);
        }

        /// <summary>
        /// The list of builds arrives through getBuildsCompleted.
        /// </summary>
        public void getBuildsAsync(object userState) {
            if ((this.getBuildsOperationCompleted == null)) {
                this.getBuildsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBuildsOperationCompleted);
            }
            // Queues the parameterless request.
            this.InvokeAsync("getBuilds", new object[0], this.getBuildsOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the finished listing call in getBuildsCompletedEventArgs.
        /// </summary>
        private void OngetBuildsOperationCompleted(object arg) {
            if ((this.getBuildsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBuildsCompleted(this, new getBuildsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Task form of getBuilds, taking no arguments and returning a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBuilds_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getBuilds_task() {
            // Blocking, parameterless call.
            object[] results = this.Invoke("getBuilds_task", new object[0]);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Begin half of getBuilds_task.
        /// </summary>
        public System.IAsyncResult BegingetBuilds_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBuilds_task", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Returns the pxeTask from the finished call.
        /// </summary>
        public pxeTask EndgetBuilds_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Forwards with no user state.
        /// </summary>
        public void getBuilds_taskAsync() {
            this.getBuilds_taskAsync(null);
        }

        /// <summary>
        /// Result delivered through getBuilds_taskCompleted.
        /// </summary>
        public void getBuilds_taskAsync(object userState) {
            if ((this.getBuilds_taskOperationCompleted == null)) {
                this.getBuilds_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBuilds_taskOperationCompleted);
            }
            this.InvokeAsync("getBuilds_task", new object[0], this.getBuilds_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for getBuilds_taskAsync.
        /// </summary>
        private void OngetBuilds_taskOperationCompleted(object arg) {
            if ((this.getBuilds_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBuilds_taskCompleted(this, new getBuilds_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Task form of getBuild: a Guid in, a pxeTask out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBuild_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getBuild_task(System.Guid lguid) {
            // Blocks until the reply is parsed.
            object[] results = this.Invoke("getBuild_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Begin half of getBuild_task.
        /// </summary>
        public System.IAsyncResult BegingetBuild_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBuild_task", new object[] {
                        lguid}, callback, asyncState);
        }

        /// <summary>
        /// Returns the pxeTask, or rethrows any error.
        /// </summary>
        public pxeTask EndgetBuild_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void getBuild_taskAsync(System.Guid lguid) {
            this.getBuild_taskAsync(lguid, null);
        }

        /// <summary>
        /// Reports through getBuild_taskCompleted.
        /// </summary>
        public void getBuild_taskAsync(System.Guid lguid, object userState) {
            if ((this.getBuild_taskOperationCompleted == null)) {
                this.getBuild_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBuild_taskOperationCompleted);
            }
            this.InvokeAsync("getBuild_task", new object[] {
                        lguid}, this.getBuild_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the last operation's completion as getBuild_taskCompletedEventArgs.
        /// </summary>
        private void OngetBuild_taskOperationCompleted(object arg) {
            if ((this.getBuild_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBuild_taskCompleted(this, new getBuild_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
