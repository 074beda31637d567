/*
 * Sends SOAP requests to the service for the operations named here: reading update metadata and
 * listing, adding, splitting, updating and removing ESXi update entries and pools. Most operations
 * come in two forms, one whose reply is read as a bool or a pxeUpdateESXi array and a _task form
 * whose reply is read as a pxeTask. Each operation shown in full can be called four ways. A
 * blocking method passes its arguments to Invoke and unpacks results[0]. A Begin/End pair follows
 * the IAsyncResult pattern. An xxxAsync method starts the call and later raises the matching
 * xxxCompleted event through a private On...Completed handler. The only state these methods share
 * is one cached SendOrPostCallback field per operation, filled on the first Async call, plus the
 * Completed events that callers subscribe to.
 */
namespace vimPXE {
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void getUpdateMetadata_taskAsync(System.Guid lguid, object userState) {
            // The completion delegate is built only while the field is still null and is then
            // kept, so every later getUpdateMetadata_taskAsync call on this instance reuses the
            // same SendOrPostCallback instead of allocating a new one.
            if ((this.getUpdateMetadata_taskOperationCompleted == null)) {
                this.getUpdateMetadata_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdateMetadata_taskOperationCompleted);
            }
            // InvokeAsync queues the request and returns at once. The lguid argument goes into the
            // parameter array. When the reply or an error arrives, the cached callback is posted
            // with an InvokeCompletedEventArgs that carries the results, the error, the cancel
            // flag and userState unchanged.
            this.InvokeAsync("getUpdateMetadata_task", new object[] {
                        lguid}, this.getUpdateMetadata_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous getUpdateMetadata_task call finishes. It turns the untyped
        /// completion argument into the typed event arguments for getUpdateMetadata_taskCompleted
        /// and raises that event.
        /// </summary>
        private void OngetUpdateMetadata_taskOperationCompleted(object arg) {
            // With no subscriber attached, the completion is dropped along with any Error it
            // carries. A caller must subscribe before the call finishes to see its outcome.
            if ((this.getUpdateMetadata_taskCompleted != null)) {
                // InvokeAsync posts an InvokeCompletedEventArgs to this handler, so the cast gives
                // access to Results, Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // userState reaches the handler unchanged, which lets one handler tell several
                // concurrent calls apart when each was started with a distinct token.
                this.getUpdateMetadata_taskCompleted(this, new getUpdateMetadata_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdateESXi_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getUpdateESXi_task(System.Guid hostsUpdateGuid) {
            // Invoke blocks the calling thread until the response arrives and throws on a SOAP
            // fault or transport error. The string must equal this method's name, because the
            // proxy finds the SoapDocumentMethod attribute on the method of that name to build the
            // request.
            object[] results = this.Invoke("getUpdateESXi_task", new object[] {
                        hostsUpdateGuid});
            // With the Wrapped parameter style, the reply's return value is the first element of
            // results. A null element casts to a null pxeTask rather than throwing.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUpdateESXi_task(System.Guid hostsUpdateGuid, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns an IAsyncResult. The callback,
            // if given, runs when the call completes, and asyncState comes back through
            // IAsyncResult.AsyncState.
            return this.BeginInvoke("getUpdateESXi_task", new object[] {
                        hostsUpdateGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetUpdateESXi_task(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call begun by BegingetUpdateESXi_task if it is still
            // running. It rethrows any fault the call ended with, so errors on this path surface
            // here and not in Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getUpdateESXi_taskAsync(System.Guid hostsUpdateGuid) {
            // Passes null as userState, so handlers of getUpdateESXi_taskCompleted cannot tell
            // this call apart from others started the same way.
            this.getUpdateESXi_taskAsync(hostsUpdateGuid, null);
        }
        
        /// <remarks/>
        public void getUpdateESXi_taskAsync(System.Guid hostsUpdateGuid, object userState) {
            if ((this.getUpdateESXi_taskOperationCompleted == null)) {
                this.getUpdateESXi_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdateESXi_taskOperationCompleted);
            }
            // Apart from the operation name and argument, this follows
            // getUpdateMetadata_taskAsync. The cached callback later raises
            // getUpdateESXi_taskCompleted through OngetUpdateESXi_taskOperationCompleted.
            this.InvokeAsync("getUpdateESXi_task", new object[] {
                        hostsUpdateGuid}, this.getUpdateESXi_taskOperationCompleted, userState);
        }
        
        private void OngetUpdateESXi_taskOperationCompleted(object arg) {
            if ((this.getUpdateESXi_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args receive the whole results array, and the pxeTask stays in
                // it until a handler reads it.
                this.getUpdateESXi_taskCompleted(this, new getUpdateESXi_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdatesESXi", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeUpdateESXi[] getUpdatesESXi() {
            // An operation with no parameters still needs an argument array. The array must be
            // empty, because its length has to match the zero parameters declared on the method.
            object[] results = this.Invoke("getUpdatesESXi", new object[0]);
            // The array comes from deserializing the response. A null results[0] casts to a null
            // array, so callers should be ready for null as well as for an empty array.
            return ((pxeUpdateESXi[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUpdatesESXi(System.AsyncCallback callback, object asyncState) {
            // Uses the same empty-array rule as the blocking call. The returned IAsyncResult must
            // later be passed to EndgetUpdatesESXi to obtain the array.
            return this.BeginInvoke("getUpdatesESXi", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeUpdateESXi[] EndgetUpdatesESXi(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Unpacks the result of EndInvoke exactly as getUpdatesESXi does, so both paths give
            // callers the same array or the same exception.
            return ((pxeUpdateESXi[])(results[0]));
        }
        
        /// <remarks/>
        public void getUpdatesESXiAsync() {
            // Starts the call with null as userState.
            this.getUpdatesESXiAsync(null);
        }
        
        /// <remarks/>
        public void getUpdatesESXiAsync(object userState) {
            // The field starts as null and is filled on first use.
            // OngetUpdatesESXiOperationCompleted is the only target it is given here.
            if ((this.getUpdatesESXiOperationCompleted == null)) {
                this.getUpdatesESXiOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdatesESXiOperationCompleted);
            }
            this.InvokeAsync("getUpdatesESXi", new object[0], this.getUpdatesESXiOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to getUpdatesESXiCompleted. The array stays inside Results until
        /// the typed event args read it.
        /// </summary>
        private void OngetUpdatesESXiOperationCompleted(object arg) {
            if ((this.getUpdatesESXiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUpdatesESXiCompleted(this, new getUpdatesESXiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getUpdatesESXi_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getUpdatesESXi_task() {
            // Like getUpdatesESXi, this takes no parameters, but the reply is read as a pxeTask
            // rather than as an array of pxeUpdateESXi.
            object[] results = this.Invoke("getUpdatesESXi_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUpdatesESXi_task(System.AsyncCallback callback, object asyncState) {
            // Begin form of getUpdatesESXi_task. Finish it with EndgetUpdatesESXi_task to get the
            // pxeTask or the rethrown fault.
            return this.BeginInvoke("getUpdatesESXi_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetUpdatesESXi_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getUpdatesESXi_taskAsync() {
            this.getUpdatesESXi_taskAsync(null);
        }
        
        /// <remarks/>
        public void getUpdatesESXi_taskAsync(object userState) {
            // Uses a separate callback field from getUpdatesESXi. Each field is bound to its own
            // handler, so sharing one across operations would raise the wrong Completed event.
            if ((this.getUpdatesESXi_taskOperationCompleted == null)) {
                this.getUpdatesESXi_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdatesESXi_taskOperationCompleted);
            }
            this.InvokeAsync("getUpdatesESXi_task", new object[0], this.getUpdatesESXi_taskOperationCompleted, userState);
        }
        
        private void OngetUpdatesESXi_taskOperationCompleted(object arg) {
            if ((this.getUpdatesESXi_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises getUpdatesESXi_taskCompleted with the same results, error, cancel flag
                // and token that InvokeAsync delivered.
                this.getUpdatesESXi_taskCompleted(this, new getUpdatesESXi_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/UpdateESXiAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateESXiAdd(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // The array lists the arguments in the method's parameter order, file first and then
            // lSplitInfo. The serializer pairs values with parameters by position, so swapping
            // them would send each object under the other's element.
            object[] results = this.Invoke("UpdateESXiAdd", new object[] {
                        file,
                        lSplitInfo});
            // The reply is unboxed to bool. If results[0] were null, this cast would throw
            // NullReferenceException instead of returning false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateESXiAdd(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // Begin form of UpdateESXiAdd. It takes the same two objects in the same order and is
            // finished by EndUpdateESXiAdd.
            return this.BeginInvoke("UpdateESXiAdd", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUpdateESXiAdd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the bool the same way as the blocking form, after EndInvoke has rethrown any
            // failure.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateESXiAddAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // Forwards to the userState overload with null, so the completion event carries no
            // token for this call.
            this.UpdateESXiAddAsync(file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void UpdateESXiAddAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.UpdateESXiAddOperationCompleted == null)) {
                this.UpdateESXiAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateESXiAddOperationCompleted);
            }
            // The file and lSplitInfo objects are placed in the array by reference, not copied.
            // Leave them unchanged until UpdateESXiAddCompleted fires, because they may be
            // serialized after this method returns.
            this.InvokeAsync("UpdateESXiAdd", new object[] {
                        file,
                        lSplitInfo}, this.UpdateESXiAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion for UpdateESXiAddCompleted. Handlers should check Error and
        /// Cancelled before reading the bool result.
        /// </summary>
        private void OnUpdateESXiAddOperationCompleted(object arg) {
            if ((this.UpdateESXiAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateESXiAddCompleted(this, new UpdateESXiAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/UpdateESXiAdd_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask UpdateESXiAdd_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // Sends the same pair of arguments as UpdateESXiAdd under the UpdateESXiAdd_task
            // action. Only the reply type differs, read here as pxeTask.
            object[] results = this.Invoke("UpdateESXiAdd_task", new object[] {
                        file,
                        lSplitInfo});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateESXiAdd_task(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateESXiAdd_task", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndUpdateESXiAdd_task(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the call started with BeginUpdateESXiAdd_task.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateESXiAdd_taskAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            this.UpdateESXiAdd_taskAsync(file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void UpdateESXiAdd_taskAsync(pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.UpdateESXiAdd_taskOperationCompleted == null)) {
                this.UpdateESXiAdd_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateESXiAdd_taskOperationCompleted);
            }
            // Starts UpdateESXiAdd_task in the background. Its outcome arrives only through
            // UpdateESXiAdd_taskCompleted.
            this.InvokeAsync("UpdateESXiAdd_task", new object[] {
                        file,
                        lSplitInfo}, this.UpdateESXiAdd_taskOperationCompleted, userState);
        }
        
        private void OnUpdateESXiAdd_taskOperationCompleted(object arg) {
            if ((this.UpdateESXiAdd_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateESXiAdd_taskCompleted(this, new UpdateESXiAdd_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/updateESXiRemove", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool updateESXiRemove(System.Guid lguid) {
            // Only the Guid is sent. Guid is a value type and cannot be null, and Guid.Empty is
            // passed through as it is.
            object[] results = this.Invoke("updateESXiRemove", new object[] {
                        lguid});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginupdateESXiRemove(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Begin form of updateESXiRemove with the same single Guid argument.
            return this.BeginInvoke("updateESXiRemove", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndupdateESXiRemove(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void updateESXiRemoveAsync(System.Guid lguid) {
            // Starts updateESXiRemove with null as userState.
            this.updateESXiRemoveAsync(lguid, null);
        }
        
        /// <remarks/>
        public void updateESXiRemoveAsync(System.Guid lguid, object userState) {
            if ((this.updateESXiRemoveOperationCompleted == null)) {
                this.updateESXiRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateESXiRemoveOperationCompleted);
            }
            // The Guid is boxed into the argument array. It is a copy, so later changes to the
            // caller's variable do not affect the request.
            this.InvokeAsync("updateESXiRemove", new object[] {
                        lguid}, this.updateESXiRemoveOperationCompleted, userState);
        }
        
        private void OnupdateESXiRemoveOperationCompleted(object arg) {
            if ((this.updateESXiRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises updateESXiRemoveCompleted with the bool result still inside Results.
                this.updateESXiRemoveCompleted(this, new updateESXiRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/updateESXiRemovePool", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool updateESXiRemovePool(System.Guid lguid) {
            // Takes the same Guid argument as updateESXiRemove but is sent under its own SOAP
            // action. Both the method string and the attribute decide which operation the service
            // receives.
            object[] results = this.Invoke("updateESXiRemovePool", new object[] {
                        lguid});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginupdateESXiRemovePool(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Begin form of updateESXiRemovePool. Pass the IAsyncResult to EndupdateESXiRemovePool
            // to get the bool.
            return this.BeginInvoke("updateESXiRemovePool", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndupdateESXiRemovePool(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void updateESXiRemovePoolAsync(System.Guid lguid) {
            this.updateESXiRemovePoolAsync(lguid, null);
        }
        
        /// <remarks/>
        public void updateESXiRemovePoolAsync(System.Guid lguid, object userState) {
            if ((this.updateESXiRemovePoolOperationCompleted == null)) {
                this.updateESXiRemovePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateESXiRemovePoolOperationCompleted);
            }
            // Starts updateESXiRemovePool in the background. Its result is delivered through
            // updateESXiRemovePoolCompleted.
            this.InvokeAsync("updateESXiRemovePool", new object[] {
                        lguid}, this.updateESXiRemovePoolOperationCompleted, userState);
        }
        
        private void OnupdateESXiRemovePoolOperationCompleted(object arg) {
            if ((this.updateESXiRemovePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateESXiRemovePoolCompleted(this, new updateESXiRemovePoolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/updateESXiRemovePool_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask updateESXiRemovePool_task(System.Guid lguid) {
            // Task form of updateESXiRemovePool. It sends the same Guid and reads the reply as
            // pxeTask.
            object[] results = this.Invoke("updateESXiRemovePool_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginupdateESXiRemovePool_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateESXiRemovePool_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndupdateESXiRemovePool_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <remarks/>
        public void updateESXiRemovePool_taskAsync(System.Guid lguid) {
            this.updateESXiRemovePool_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void updateESXiRemovePool_taskAsync(System.Guid lguid, object userState) {
            if ((this.updateESXiRemovePool_taskOperationCompleted == null)) {
                this.updateESXiRemovePool_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateESXiRemovePool_taskOperationCompleted);
            }
            // Starts updateESXiRemovePool_task asynchronously. The completion is routed through
            // OnupdateESXiRemovePool_taskOperationCompleted.
            this.InvokeAsync("updateESXiRemovePool_task", new object[] {
                        lguid}, this.updateESXiRemovePool_taskOperationCompleted, userState);
        }
        
        private void OnupdateESXiRemovePool_taskOperationCompleted(object arg) {
            if ((this.updateESXiRemovePool_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateESXiRemovePool_taskCompleted(this, new updateESXiRemovePool_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/updateESXiRemove_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask updateESXiRemove_task(System.Guid lguid) {
            // Task form of updateESXiRemove, sending lguid and reading the reply as pxeTask.
            object[] results = this.Invoke("updateESXiRemove_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginupdateESXiRemove_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateESXiRemove_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndupdateESXiRemove_task(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the call begun by BeginupdateESXiRemove_task
            // before the cast runs.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }

        /// <remarks/>
        public void updateESXiRemove_taskAsync(System.Guid lguid) {
            this.updateESXiRemove_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void updateESXiRemove_taskAsync(System.Guid lguid, object userState) {
            if ((this.updateESXiRemove_taskOperationCompleted == null)) {
                this.updateESXiRemove_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateESXiRemove_taskOperationCompleted);
            }
            // Starts updateESXiRemove_task. Handlers of updateESXiRemove_taskCompleted receive the
            // pxeTask or the error.
            this.InvokeAsync("updateESXiRemove_task", new object[] {
                        lguid}, this.updateESXiRemove_taskOperationCompleted, userState);
        }
        
        private void OnupdateESXiRemove_taskOperationCompleted(object arg) {
            if ((this.updateESXiRemove_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateESXiRemove_taskCompleted(this, new updateESXiRemove_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/UpdateESXiSplit", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateESXiSplit([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // The byte array is serialized as base64 text inside the SOAP body, which makes it
            // about a third larger. A 3,000-byte lbuffer becomes 4,000 characters, and padding
            // rounds other lengths up to a multiple of four characters.
            object[] results = this.Invoke("UpdateESXiSplit", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo});
            // The bool reply is unboxed in the same way as for UpdateESXiAdd.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateESXiSplit(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // This parameter lacks the base64Binary attribute, but serialization follows the
            // attributed UpdateESXiSplit method named in the call, so the buffer is still sent as
            // base64.
            return this.BeginInvoke("UpdateESXiSplit", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUpdateESXiSplit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateESXiSplitAsync(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // Starts UpdateESXiSplit with null as userState.
            this.UpdateESXiSplitAsync(lbuffer, file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void UpdateESXiSplitAsync(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.UpdateESXiSplitOperationCompleted == null)) {
                this.UpdateESXiSplitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateESXiSplitOperationCompleted);
            }
            // lbuffer is placed in the array by reference and is not copied. Changing its contents
            // before the request is serialized could alter what is sent, so keep it unchanged
            // until UpdateESXiSplitCompleted fires.
            this.InvokeAsync("UpdateESXiSplit", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, this.UpdateESXiSplitOperationCompleted, userState);
        }
        
        private void OnUpdateESXiSplitOperationCompleted(object arg) {
            if ((this.UpdateESXiSplitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UpdateESXiSplitCompleted. Check Error before reading the bool result.
                this.UpdateESXiSplitCompleted(this, new UpdateESXiSplitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/UpdateESXiSplit_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask UpdateESXiSplit_task([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            // Uses the same three arguments and base64 encoding as UpdateESXiSplit under the
            // UpdateESXiSplit_task action, with a pxeTask reply.
            object[] results = this.Invoke("UpdateESXiSplit_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateESXiSplit_task(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateESXiSplit_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndUpdateESXiSplit_task(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the call begun by BeginUpdateESXiSplit_task.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateESXiSplit_taskAsync(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo) {
            this.UpdateESXiSplit_taskAsync(lbuffer, file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void UpdateESXiSplit_taskAsync(byte[] lbuffer, pxeUpdateESXi file, pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.UpdateESXiSplit_taskOperationCompleted == null)) {
                this.UpdateESXiSplit_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateESXiSplit_taskOperationCompleted);
            }
            // As in UpdateESXiSplitAsync, the buffer should stay unchanged until
            // UpdateESXiSplit_taskCompleted fires.
            this.InvokeAsync("UpdateESXiSplit_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, this.UpdateESXiSplit_taskOperationCompleted, userState);
        }
        
        private void OnUpdateESXiSplit_taskOperationCompleted(object arg) {
            if ((this.UpdateESXiSplit_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateESXiSplit_taskCompleted(this, new UpdateESXiSplit_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/UpdateESXiUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateESXiUpdate(pxeUpdateESXi lupdateESXi) {
            // The whole lupdateESXi object is serialized into the request, and the bool reply is
            // unboxed as for the other bool operations.
            object[] results = this.Invoke("UpdateESXiUpdate", new object[] {
                        lupdateESXi});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateESXiUpdate(pxeUpdateESXi lupdateESXi, System.AsyncCallback callback, object asyncState) {
            // Begin form of UpdateESXiUpdate. Finish it with EndUpdateESXiUpdate.
            return this.BeginInvoke("UpdateESXiUpdate", new object[] {
                        lupdateESXi}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUpdateESXiUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateESXiUpdateAsync(pxeUpdateESXi lupdateESXi) {
            // Starts UpdateESXiUpdate with null as userState.
            this.UpdateESXiUpdateAsync(lupdateESXi, null);
        }
        
        /// <remarks/>
        public void UpdateESXiUpdateAsync(pxeUpdateESXi lupdateESXi, object userState) {
            if ((this.UpdateESXiUpdateOperationCompleted == null)) {
                this.UpdateESXiUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateESXiUpdateOperationCompleted);
            }
            // Starts UpdateESXiUpdate in the background. The lupdateESXi object is held by
            // reference until it is serialized.
            this.InvokeAsync("UpdateESXiUpdate", new object[] {
                        lupdateESXi}, this.UpdateESXiUpdateOperationCompleted, userState);
        }
        
        private void OnUpdateESXiUpdateOperationCompleted(object arg) {
            if ((this.UpdateESXiUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateESXiUpdateCompleted(this, new UpdateESXiUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/UpdateESXiUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask UpdateESXiUpdate_task(pxeUpdateESXi lupdateESXi) {
            // Task form of UpdateESXiUpdate, sending the same object and reading the reply as
            // pxeTask.
            object[] results = this.Invoke("UpdateESXiUpdate_task", new object[] {
                        lupdateESXi});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateESXiUpdate_task(pxeUpdateESXi lupdateESXi, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateESXiUpdate_task", new object[] {
                        lupdateESXi}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndUpdateESXiUpdate_task(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the call begun by BeginUpdateESXiUpdate_task.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateESXiUpdate_taskAsync(pxeUpdateESXi lupdateESXi) {
            this.UpdateESXiUpdate_taskAsync(lupdateESXi, null);
        }
        
        /// <remarks/>
        public void UpdateESXiUpdate_taskAsync(pxeUpdateESXi lupdateESXi, object userState) {
            if ((this.UpdateESXiUpdate_taskOperationCompleted == null)) {
                this.UpdateESXiUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateESXiUpdate_taskOperationCompleted);
            }
            // Starts UpdateESXiUpdate_task. The cached callback later raises
            // UpdateESXiUpdate_taskCompleted.
            this.InvokeAsync("UpdateESXiUpdate_task", new object[] {
                        lupdateESXi}, this.UpdateESXiUpdate_taskOperationCompleted, userState);
        }
        
        private void OnUpdateESXiUpdate_taskOperationCompleted(object arg) {
            if ((this.UpdateESXiUpdate_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion for UpdateESXiUpdate_taskCompleted. The pxeTask reply stays
                // inside Results until a handler reads it.
                this.UpdateESXiUpdate_taskCompleted(this, new UpdateESXiUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
