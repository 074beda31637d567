/*
 * Client-side proxy methods for a SOAP web service, added to a partial class built on
 * SoapHttpClientProtocol. Each remote operation comes in three forms: a blocking call that hands
 * its arguments to Invoke and casts the first element of the reply, a Begin/End pair over
 * BeginInvoke and EndInvoke, and a pair of Async overloads. The Async overloads route completion
 * through a lazily created SendOrPostCallback field to an On...Completed handler, which raises the
 * matching Completed event. Most operations appear twice, once returning a bool or data object and
 * once under a _task name returning a pxeTask. Each name string passed to Invoke must match the
 * name of the method carrying its SoapDocumentMethod attribute, because the base class reads the
 * SOAP metadata from the method of that name.
 */
namespace vimPXE {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for the hostsAddBulk_task asynchronous call. The base class posts it
        /// through the synchronization context captured when the call started, and passes an
        /// InvokeCompletedEventArgs as arg.
        /// </summary>
        private void OnhostsAddBulk_taskOperationCompleted(object arg) {
            // When nobody has subscribed to the event, the result, any error and the cancelled
            // flag are dropped without notice. A caller that needs to see failures must attach a
            // handler before starting the call.
            if ((this.hostsAddBulk_taskCompleted != null)) {
                // The cast holds because InvokeAsync always hands its callback an
                // InvokeCompletedEventArgs. Rewrapping it gives subscribers the event args type
                // declared for this operation.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged. The sender is
                // this proxy, and UserState is whatever object the caller supplied when starting
                // the call.
                this.hostsAddBulk_taskCompleted(this, new hostsAddBulk_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool hostUpdate(pxeHostFields Host) {
            // Invoke uses the name hostUpdate to find this method and read its SoapDocumentMethod
            // attribute. It serializes Host as the only child of the wrapped request element,
            // sends the request and blocks until the response arrives. A SOAP fault from the
            // server surfaces as a SoapException, not as a false return value.
            object[] results = this.Invoke("hostUpdate", new object[] {
                        Host});
            // Invoke returns the return value first, followed by any out parameters. This
            // operation has none, so index 0 is the boxed bool, unboxed here.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhostUpdate(pxeHostFields Host, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The callback is not marshalled back to the
            // calling thread, unlike the Async/Completed route below. Each Begin call needs a
            // matching EndhostUpdate to obtain the result and to see errors.
            return this.BeginInvoke("hostUpdate", new object[] {
                        Host}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndhostUpdate(System.IAsyncResult asyncResult) {
            // EndInvoke blocks if the response has not arrived yet, and rethrows any fault or
            // transport error raised by the request.
            object[] results = this.EndInvoke(asyncResult);
            // The reply layout matches the synchronous path, so element 0 is the bool result.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void hostUpdateAsync(pxeHostFields Host) {
            // Forwards with a null userState, so the completion event will report null as its
            // UserState.
            this.hostUpdateAsync(Host, null);
        }
        
        /// <remarks/>
        public void hostUpdateAsync(pxeHostFields Host, object userState) {
            // The SendOrPostCallback is built on first use and kept in a field. Later calls on the
            // same proxy reuse that delegate instead of allocating a new one.
            if ((this.hostUpdateOperationCompleted == null)) {
                this.hostUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostUpdateOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply arrives, OnhostUpdateOperationCompleted
            // runs through the synchronization context captured here, so in a UI application the
            // event fires on the thread that started the call. userState is also the token
            // CancelAsync takes to abandon this pending call.
            this.InvokeAsync("hostUpdate", new object[] {
                        Host}, this.hostUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises hostUpdateCompleted with typed arguments. If the event has no subscriber, the
        /// call finishes silently and any error is lost.
        /// </summary>
        private void OnhostUpdateOperationCompleted(object arg) {
            if ((this.hostUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers should check Error and Cancelled before using the bool result
                // carried in the wrapped Results.
                this.hostUpdateCompleted(this, new hostUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask hostUpdate_task(pxeHostFields Host) {
            // Sends the same single-Host request body as hostUpdate, but under the hostUpdate_task
            // operation and its own SOAP action. The reply is deserialized into a pxeTask instead
            // of a bool.
            object[] results = this.Invoke("hostUpdate_task", new object[] {
                        Host});
            // This is a reference cast, so a null element in the reply passes through and the
            // method returns null rather than throwing.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhostUpdate_task(pxeHostFields Host, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of hostUpdate_task. The returned IAsyncResult must later go to
            // EndhostUpdate_task, which is the only way this path delivers the pxeTask.
            return this.BeginInvoke("hostUpdate_task", new object[] {
                        Host}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndhostUpdate_task(System.IAsyncResult asyncResult) {
            // EndInvoke waits for completion and rethrows any failure of the request.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is the deserialized pxeTask from the response body.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void hostUpdate_taskAsync(pxeHostFields Host) {
            // A null userState means completion handlers cannot tell this call apart from other
            // pending hostUpdate_task calls started the same way.
            this.hostUpdate_taskAsync(Host, null);
        }
        
        /// <remarks/>
        public void hostUpdate_taskAsync(pxeHostFields Host, object userState) {
            // The field holds the callback across calls. Because it is assigned lazily, the first
            // Async call on the proxy creates it and every later call reuses it.
            if ((this.hostUpdate_taskOperationCompleted == null)) {
                this.hostUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostUpdate_taskOperationCompleted);
            }
            // The operation name here must stay in step with the method name on the synchronous
            // hostUpdate_task. Renaming one without the other makes the base class fail to find
            // the SOAP metadata.
            this.InvokeAsync("hostUpdate_task", new object[] {
                        Host}, this.hostUpdate_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped callback argument to the hostUpdate_taskCompleted event for this
        /// operation.
        /// </summary>
        private void OnhostUpdate_taskOperationCompleted(object arg) {
            if ((this.hostUpdate_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results in hostUpdate_taskCompletedEventArgs. Error, Cancelled and
                // UserState are copied across unchanged.
                this.hostUpdate_taskCompleted(this, new hostUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostWOL", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool hostWOL(System.Guid lguid) {
            // The Guid is a value type, so it is boxed into the argument array. XmlSerializer
            // writes it as its standard hyphenated text form inside the wrapped hostWOL request
            // element.
            object[] results = this.Invoke("hostWOL", new object[] {
                        lguid});
            // The single bool reply sits at index 0, since hostWOL declares no out parameters.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhostWOL(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of hostWOL. asyncState is carried on the returned IAsyncResult
            // and handed to the callback, without being sent to the server.
            return this.BeginInvoke("hostWOL", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndhostWOL(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows the request's exception here, so errors from a Begin call appear
            // only when this method is called.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void hostWOLAsync(System.Guid lguid) {
            // Delegates to the two-argument overload with a null userState.
            this.hostWOLAsync(lguid, null);
        }
        
        /// <remarks/>
        public void hostWOLAsync(System.Guid lguid, object userState) {
            // The callback field is shared by every hostWOLAsync call on this proxy instance and
            // is created only once.
            if ((this.hostWOLOperationCompleted == null)) {
                this.hostWOLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostWOLOperationCompleted);
            }
            // The userState object is the key the base class keeps for this pending call. A
            // non-null userState already used by another pending call on this proxy is rejected,
            // so pass a distinct object per concurrent call.
            this.InvokeAsync("hostWOL", new object[] {
                        lguid}, this.hostWOLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises hostWOLCompleted after the asynchronous hostWOL request finishes, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OnhostWOLOperationCompleted(object arg) {
            if ((this.hostWOLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive this proxy as sender and should check Error before using the
                // result.
                this.hostWOLCompleted(this, new hostWOLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostWOL_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask hostWOL_task(System.Guid lguid) {
            // Same Guid argument as hostWOL, sent to the hostWOL_task operation. The reply is
            // deserialized into a pxeTask.
            object[] results = this.Invoke("hostWOL_task", new object[] {
                        lguid});
            // The pxeTask at index 0 is a fresh object built by the deserializer from the
            // response.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhostWOL_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Begins hostWOL_task asynchronously. Pair it with EndhostWOL_task on the returned
            // IAsyncResult.
            return this.BeginInvoke("hostWOL_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndhostWOL_task(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the reply if needed and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void hostWOL_taskAsync(System.Guid lguid) {
            // Forwards with a null userState.
            this.hostWOL_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void hostWOL_taskAsync(System.Guid lguid, object userState) {
            // Creates the hostWOL_task callback on first use only. Later calls reuse the stored
            // delegate.
            if ((this.hostWOL_taskOperationCompleted == null)) {
                this.hostWOL_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostWOL_taskOperationCompleted);
            }
            // Returns immediately. Completion is reported through OnhostWOL_taskOperationCompleted
            // on the captured synchronization context.
            this.InvokeAsync("hostWOL_task", new object[] {
                        lguid}, this.hostWOL_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the generic completion into the hostWOL_taskCompleted event. Nothing is
        /// raised if there are no subscribers.
        /// </summary>
        private void OnhostWOL_taskOperationCompleted(object arg) {
            if ((this.hostWOL_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The pxeTask result, or the error, reaches subscribers through
                // hostWOL_taskCompletedEventArgs.
                this.hostWOL_taskCompleted(this, new hostWOL_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/resetMessage", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool resetMessage(System.Guid lguid) {
            // Sends lguid as the only child of the wrapped resetMessage request and blocks for the
            // reply. A server fault throws rather than returning false.
            object[] results = this.Invoke("resetMessage", new object[] {
                        lguid});
            // Element 0 is unboxed to bool. The reply has no out parameters after it.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginresetMessage(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking variant of resetMessage. The callback runs on whatever thread completes
            // the request, not the caller's.
            return this.BeginInvoke("resetMessage", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndresetMessage(System.IAsyncResult asyncResult) {
            // Any exception from the request is rethrown here rather than in BeginresetMessage.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void resetMessageAsync(System.Guid lguid) {
            // Uses a null userState, which the completion event reports back unchanged.
            this.resetMessageAsync(lguid, null);
        }
        
        /// <remarks/>
        public void resetMessageAsync(System.Guid lguid, object userState) {
            // One callback delegate per operation is kept for the lifetime of the proxy. It is
            // created here on the first Async call.
            if ((this.resetMessageOperationCompleted == null)) {
                this.resetMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetMessageOperationCompleted);
            }
            // userState lets a caller cancel this specific call with CancelAsync, or tell results
            // apart in the completed event.
            this.InvokeAsync("resetMessage", new object[] {
                        lguid}, this.resetMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises resetMessageCompleted with the typed result, error, cancellation flag and user
        /// state.
        /// </summary>
        private void OnresetMessageOperationCompleted(object arg) {
            if ((this.resetMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the bool only when the call completed without error or
                // cancellation.
                this.resetMessageCompleted(this, new resetMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/resetMessage_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask resetMessage_task(System.Guid lguid) {
            // Same Guid request body as resetMessage, sent under the resetMessage_task operation.
            // The reply is deserialized into a pxeTask.
            object[] results = this.Invoke("resetMessage_task", new object[] {
                        lguid});
            // A reference cast, so a missing element in the reply yields null instead of an
            // exception.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginresetMessage_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Starts resetMessage_task without blocking. EndresetMessage_task must receive the
            // returned IAsyncResult.
            return this.BeginInvoke("resetMessage_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndresetMessage_task(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows failures and blocks until the reply is available.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void resetMessage_taskAsync(System.Guid lguid) {
            // Forwards with null as userState.
            this.resetMessage_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void resetMessage_taskAsync(System.Guid lguid, object userState) {
            // The lazily built callback is stored so that repeated resetMessage_task calls share
            // one delegate.
            if ((this.resetMessage_taskOperationCompleted == null)) {
                this.resetMessage_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresetMessage_taskOperationCompleted);
            }
            // The base class invokes OnresetMessage_taskOperationCompleted when the reply arrives
            // or the call fails.
            this.InvokeAsync("resetMessage_task", new object[] {
                        lguid}, this.resetMessage_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises resetMessage_taskCompleted. The event fires only if a handler is attached.
        /// </summary>
        private void OnresetMessage_taskOperationCompleted(object arg) {
            if ((this.resetMessage_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into resetMessage_taskCompletedEventArgs for
                // subscribers.
                this.resetMessage_taskCompleted(this, new resetMessage_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setHostActiveBackup", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeBackupFile setHostActiveBackup(pxeBackupFile lbck) {
            // lbck is serialized into the request and left unchanged. The pxeBackupFile in the
            // reply is a new instance built by the deserializer, so any values the server changed
            // appear only in the returned object.
            object[] results = this.Invoke("setHostActiveBackup", new object[] {
                        lbck});
            // Casts the reply's first element to pxeBackupFile. A null element gives a null
            // result.
            return ((pxeBackupFile)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetHostActiveBackup(pxeBackupFile lbck, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of setHostActiveBackup. The backup object is serialized when the
            // request is built.
            return this.BeginInvoke("setHostActiveBackup", new object[] {
                        lbck}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeBackupFile EndsetHostActiveBackup(System.IAsyncResult asyncResult) {
            // EndInvoke delivers the reply or rethrows the request's exception.
            object[] results = this.EndInvoke(asyncResult);
            // The returned pxeBackupFile is distinct from the lbck passed to the Begin call.
            return ((pxeBackupFile)(results[0]));
        }
        
        /// <remarks/>
        public void setHostActiveBackupAsync(pxeBackupFile lbck) {
            // Passes a null userState on to the full overload.
            this.setHostActiveBackupAsync(lbck, null);
        }
        
        /// <remarks/>
        public void setHostActiveBackupAsync(pxeBackupFile lbck, object userState) {
            // Shares one SendOrPostCallback across all setHostActiveBackupAsync calls on this
            // proxy.
            if ((this.setHostActiveBackupOperationCompleted == null)) {
                this.setHostActiveBackupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetHostActiveBackupOperationCompleted);
            }
            // Returns at once. The completion handler below receives the deserialized
            // pxeBackupFile inside the InvokeCompletedEventArgs.
            this.InvokeAsync("setHostActiveBackup", new object[] {
                        lbck}, this.setHostActiveBackupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setHostActiveBackupCompleted so subscribers get the server's pxeBackupFile or the
        /// error.
        /// </summary>
        private void OnsetHostActiveBackupOperationCompleted(object arg) {
            if ((this.setHostActiveBackupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers should check Error and Cancelled before using the returned backup
                // object.
                this.setHostActiveBackupCompleted(this, new setHostActiveBackupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setHostActiveBackup_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setHostActiveBackup_task(pxeBackupFile lbck) {
            // Sends the same pxeBackupFile request as setHostActiveBackup to the _task operation.
            // The reply is a pxeTask instead of the backup object.
            object[] results = this.Invoke("setHostActiveBackup_task", new object[] {
                        lbck});
            // Element 0 is the pxeTask from the response.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetHostActiveBackup_task(pxeBackupFile lbck, System.AsyncCallback callback, object asyncState) {
            // Begins setHostActiveBackup_task. Pair it with EndsetHostActiveBackup_task.
            return this.BeginInvoke("setHostActiveBackup_task", new object[] {
                        lbck}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetHostActiveBackup_task(System.IAsyncResult asyncResult) {
            // Blocks until complete and rethrows any fault from the server.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setHostActiveBackup_taskAsync(pxeBackupFile lbck) {
            // Forwards with a null userState.
            this.setHostActiveBackup_taskAsync(lbck, null);
        }
        
        /// <remarks/>
        public void setHostActiveBackup_taskAsync(pxeBackupFile lbck, object userState) {
            // The delegate is created on the first asynchronous call and reused afterwards.
            if ((this.setHostActiveBackup_taskOperationCompleted == null)) {
                this.setHostActiveBackup_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetHostActiveBackup_taskOperationCompleted);
            }
            // Completion returns through OnsetHostActiveBackup_taskOperationCompleted on the
            // synchronization context captured here.
            this.InvokeAsync("setHostActiveBackup_task", new object[] {
                        lbck}, this.setHostActiveBackup_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the untyped completion into the setHostActiveBackup_taskCompleted event.
        /// </summary>
        private void OnsetHostActiveBackup_taskOperationCompleted(object arg) {
            if ((this.setHostActiveBackup_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args carry the pxeTask result together with Error, Cancelled and
                // UserState.
                this.setHostActiveBackup_taskCompleted(this, new setHostActiveBackup_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setHostPassword", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setHostPassword(System.Guid lguid, string password) {
            // The array order, lguid then password, must follow the method's parameter order. The
            // base class maps array entries to the wrapped request's child elements by position,
            // so swapping them would send the values under the wrong element names.
            object[] results = this.Invoke("setHostPassword", new object[] {
                        lguid,
                        password});
            // The single bool reply is at index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetHostPassword(System.Guid lguid, string password, System.AsyncCallback callback, object asyncState) {
            // Same two-element argument array as the blocking call, in the same order, followed by
            // the callback and its state.
            return this.BeginInvoke("setHostPassword", new object[] {
                        lguid,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetHostPassword(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any request failure and yields the reply array.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setHostPasswordAsync(System.Guid lguid, string password) {
            // Forwards both values with a null userState.
            this.setHostPasswordAsync(lguid, password, null);
        }
        
        /// <remarks/>
        public void setHostPasswordAsync(System.Guid lguid, string password, object userState) {
            // Lazily creates the setHostPassword callback once per proxy instance.
            if ((this.setHostPasswordOperationCompleted == null)) {
                this.setHostPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetHostPasswordOperationCompleted);
            }
            // The argument order, lguid then password, must match the synchronous method's
            // parameter list here as well.
            this.InvokeAsync("setHostPassword", new object[] {
                        lguid,
                        password}, this.setHostPasswordOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setHostPasswordCompleted once the asynchronous request ends.
        /// </summary>
        private void OnsetHostPasswordOperationCompleted(object arg) {
            if ((this.setHostPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive the bool result or the error through
                // setHostPasswordCompletedEventArgs.
                this.setHostPasswordCompleted(this, new setHostPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setHostPassword_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setHostPassword_task(System.Guid lguid, string password) {
            // Same two ordered arguments as setHostPassword, sent under the _task operation. The
            // reply is a pxeTask.
            object[] results = this.Invoke("setHostPassword_task", new object[] {
                        lguid,
                        password});
            // Casts the first reply element to pxeTask. A null element comes back as null.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetHostPassword_task(System.Guid lguid, string password, System.AsyncCallback callback, object asyncState) {
            // Begins setHostPassword_task with the two arguments in the declared order.
            return this.BeginInvoke("setHostPassword_task", new object[] {
                        lguid,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetHostPassword_task(System.IAsyncResult asyncResult) {
            // Waits for completion if needed and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setHostPassword_taskAsync(System.Guid lguid, string password) {
            // Forwards with a null userState.
            this.setHostPassword_taskAsync(lguid, password, null);
        }
        
        /// <remarks/>
        public void setHostPassword_taskAsync(System.Guid lguid, string password, object userState) {
            // The stored callback is shared by every setHostPassword_taskAsync call.
            if ((this.setHostPassword_taskOperationCompleted == null)) {
                this.setHostPassword_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetHostPassword_taskOperationCompleted);
            }
            // Returns immediately. Completion arrives through
            // OnsetHostPassword_taskOperationCompleted.
            this.InvokeAsync("setHostPassword_task", new object[] {
                        lguid,
                        password}, this.setHostPassword_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setHostPassword_taskCompleted when at least one handler is attached.
        /// </summary>
        private void OnsetHostPassword_taskOperationCompleted(object arg) {
            if ((this.setHostPassword_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs the pxeTask result and the completion status into typed event args.
                this.setHostPassword_taskCompleted(this, new setHostPassword_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vCenterAddHost", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool vCenterAddHost(System.Guid lguid) {
            // Sends lguid as the only child of the wrapped vCenterAddHost request and blocks for
            // the bool reply.
            object[] results = this.Invoke("vCenterAddHost", new object[] {
                        lguid});
            // The boxed bool at index 0 is unboxed here.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvCenterAddHost(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking variant. The callback is not marshalled back to the starting thread.
            return this.BeginInvoke("vCenterAddHost", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndvCenterAddHost(System.IAsyncResult asyncResult) {
            // EndInvoke surfaces any fault raised by vCenterAddHost.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void vCenterAddHostAsync(System.Guid lguid) {
            // Delegates with a null userState.
            this.vCenterAddHostAsync(lguid, null);
        }
        
        /// <remarks/>
        public void vCenterAddHostAsync(System.Guid lguid, object userState) {
            // Builds the vCenterAddHost callback on first use.
            if ((this.vCenterAddHostOperationCompleted == null)) {
                this.vCenterAddHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvCenterAddHostOperationCompleted);
            }
            // The userState given here comes back unchanged in vCenterAddHostCompleted and
            // identifies this call to CancelAsync.
            this.InvokeAsync("vCenterAddHost", new object[] {
                        lguid}, this.vCenterAddHostOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises vCenterAddHostCompleted with the outcome of the asynchronous request.
        /// </summary>
        private void OnvCenterAddHostOperationCompleted(object arg) {
            if ((this.vCenterAddHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers should check Error and Cancelled before using the bool result.
                this.vCenterAddHostCompleted(this, new vCenterAddHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vCenterAddHost_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask vCenterAddHost_task(System.Guid lguid) {
            // Same Guid request as vCenterAddHost, sent to the _task operation. The reply is
            // deserialized into a pxeTask.
            object[] results = this.Invoke("vCenterAddHost_task", new object[] {
                        lguid});
            // A reference cast, so a null reply element yields null.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvCenterAddHost_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Starts vCenterAddHost_task asynchronously. EndvCenterAddHost_task collects the
            // result.
            return this.BeginInvoke("vCenterAddHost_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndvCenterAddHost_task(System.IAsyncResult asyncResult) {
            // Rethrows any request failure and returns the reply array.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void vCenterAddHost_taskAsync(System.Guid lguid) {
            // Forwards with a null userState.
            this.vCenterAddHost_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void vCenterAddHost_taskAsync(System.Guid lguid, object userState) {
            // Creates the callback delegate once and reuses it for later calls.
            if ((this.vCenterAddHost_taskOperationCompleted == null)) {
                this.vCenterAddHost_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvCenterAddHost_taskOperationCompleted);
            }
            // The base class calls OnvCenterAddHost_taskOperationCompleted when the request
            // finishes.
            this.InvokeAsync("vCenterAddHost_task", new object[] {
                        lguid}, this.vCenterAddHost_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion into the vCenterAddHost_taskCompleted event.
        /// </summary>
        private void OnvCenterAddHost_taskOperationCompleted(object arg) {
            if ((this.vCenterAddHost_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Carries the pxeTask result or the error to subscribers.
                this.vCenterAddHost_taskCompleted(this, new vCenterAddHost_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getvmTool", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeVMwareTool getvmTool(System.Guid vmToolsGuid) {
            // Sends vmToolsGuid in the wrapped getvmTool request. The reply is deserialized into a
            // pxeVMwareTool.
            object[] results = this.Invoke("getvmTool", new object[] {
                        vmToolsGuid});
            // A reference cast, so an absent result element gives a null pxeVMwareTool.
            return ((pxeVMwareTool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetvmTool(System.Guid vmToolsGuid, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of getvmTool. Pair it with EndgetvmTool.
            return this.BeginInvoke("getvmTool", new object[] {
                        vmToolsGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeVMwareTool EndgetvmTool(System.IAsyncResult asyncResult) {
            // Blocks until done and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeVMwareTool)(results[0]));
        }
        
        /// <remarks/>
        public void getvmToolAsync(System.Guid vmToolsGuid) {
            // Forwards with a null userState.
            this.getvmToolAsync(vmToolsGuid, null);
        }
        
        /// <remarks/>
        public void getvmToolAsync(System.Guid vmToolsGuid, object userState) {
            // The getvmTool callback is created lazily and kept for reuse.
            if ((this.getvmToolOperationCompleted == null)) {
                this.getvmToolOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetvmToolOperationCompleted);
            }
            // Completion comes back through OngetvmToolOperationCompleted on the captured
            // synchronization context.
            this.InvokeAsync("getvmTool", new object[] {
                        vmToolsGuid}, this.getvmToolOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getvmToolCompleted, carrying the pxeVMwareTool or the error.
        /// </summary>
        private void OngetvmToolOperationCompleted(object arg) {
            if ((this.getvmToolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getvmToolCompleted(this, new getvmToolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getvmTools", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeVMwareTool[] getvmTools() {
            // getvmTools takes no parameters. The empty array still has to be passed, producing a
            // wrapped request element with no children.
            object[] results = this.Invoke("getvmTools", new object[0]);
            // The whole array arrives as one return value at index 0, so the cast is to
            // pxeVMwareTool[] rather than to individual items.
            return ((pxeVMwareTool[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetvmTools(System.AsyncCallback callback, object asyncState) {
            // Begins the parameterless getvmTools call with an empty argument array.
            return this.BeginInvoke("getvmTools", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeVMwareTool[] EndgetvmTools(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows failures and returns the reply array.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 holds the deserialized pxeVMwareTool array.
            return ((pxeVMwareTool[])(results[0]));
        }
        
        /// <remarks/>
        public void getvmToolsAsync() {
            // Forwards with a null userState.
            this.getvmToolsAsync(null);
        }
        
        /// <remarks/>
        public void getvmToolsAsync(object userState) {
            // Creates the getvmTools callback on first use only.
            if ((this.getvmToolsOperationCompleted == null)) {
                this.getvmToolsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetvmToolsOperationCompleted);
            }
            // Returns at once. The array result reaches subscribers through
            // OngetvmToolsOperationCompleted.
            this.InvokeAsync("getvmTools", new object[0], this.getvmToolsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getvmToolsCompleted once the asynchronous request ends.
        /// </summary>
        private void OngetvmToolsOperationCompleted(object arg) {
            if ((this.getvmToolsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers should check Error and Cancelled before using the array result.
                this.getvmToolsCompleted(this, new getvmToolsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getvmToolsFile", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getvmToolsFile(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Both objects are serialized in order, file then lSplitInfo, as the children of the
            // wrapped getvmToolsFile request. The order must match the parameter list.
            object[] results = this.Invoke("getvmToolsFile", new object[] {
                        file,
                        lSplitInfo});
            // The single bool reply is at index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetvmToolsFile(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // Begins getvmToolsFile with the same ordered pair of arguments.
            return this.BeginInvoke("getvmToolsFile", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndgetvmToolsFile(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any fault raised by getvmToolsFile.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void getvmToolsFileAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Forwards both arguments with a null userState.
            this.getvmToolsFileAsync(file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void getvmToolsFileAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Lazily builds and stores the callback for getvmToolsFile.
            if ((this.getvmToolsFileOperationCompleted == null)) {
                this.getvmToolsFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetvmToolsFileOperationCompleted);
            }
            // The argument order here must match the synchronous getvmToolsFile signature, the
            // same as in the blocking call.
            this.InvokeAsync("getvmToolsFile", new object[] {
                        file,
                        lSplitInfo}, this.getvmToolsFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getvmToolsFileCompleted after the asynchronous request completes, fails or is
        /// cancelled.
        /// </summary>
        private void OngetvmToolsFileOperationCompleted(object arg) {
            if ((this.getvmToolsFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged into the typed
                // event args.
                this.getvmToolsFileCompleted(this, new getvmToolsFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
