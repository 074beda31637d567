/*
 * Exposes a SOAP web service's host operations as methods on the vimpxe proxy, each in four
 * shapes: a blocking call, a Begin/End pair, and an event-based Async call with an optional
 * userState. Every shape packs its arguments into an object array in parameter order and passes
 * it, with the operation's name, to the SoapHttpClientProtocol base class, which serializes the
 * request and deserializes the reply. Blocking and End calls cast element 0 of the returned array
 * to the declared type. Async calls keep one SendOrPostCallback field per operation, built on
 * first use, which routes completion to a private method that raises that operation's Completed
 * event. Several operations come as a pair: one returns a bool or a result object, and a _task
 * twin returns a pxeTask.
 */
namespace vimPXE {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// This is a document/literal wrapped binding. The first string is sent as the SOAPAction
        /// header, and the Guid is written as a child of a wrapper element named after the
        /// operation in the request namespace. The reply is read from the response namespace. These
        /// values have to agree with what the service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostStatus_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getHostStatus_task(System.Guid lguid) {
            // Invoke looks up this method's SOAP metadata by the name string, so the string must
            // stay identical to the C# method name. It blocks until the reply arrives, and on a
            // SOAP fault or a transport error it throws rather than returning.
            object[] results = this.Invoke("getHostStatus_task", new object[] {
                        lguid});
            // The result array carries the return value first, then any out or ref values. This
            // operation declares none, so element 0 is the only one read.
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request and returns at once. Pass the returned IAsyncResult to
        /// EndgetHostStatus_task; the callback, when not null, runs once the reply is in.
        /// </summary>
        public System.IAsyncResult BegingetHostStatus_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostStatus_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BegingetHostStatus_task. It blocks until that call finishes,
        /// and a fault from the call is thrown here rather than from Begin.
        /// </summary>
        public pxeTask EndgetHostStatus_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the Completed event's UserState is null and overlapping
        /// calls cannot be told apart by it.
        /// </summary>
        public void getHostStatus_taskAsync(System.Guid lguid) {
            this.getHostStatus_taskAsync(lguid, null);
        }
        
        public void getHostStatus_taskAsync(System.Guid lguid, object userState) {
            // The completion delegate is built on the first Async call and stored in a field, so
            // later calls reuse that delegate instead of allocating a new one.
            if ((this.getHostStatus_taskOperationCompleted == null)) {
                this.getHostStatus_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostStatus_taskOperationCompleted);
            }
            // InvokeAsync returns immediately and later posts the stored callback through the
            // synchronization context that was current when the call started, so a UI caller sees
            // the event on its own thread.
            this.InvokeAsync("getHostStatus_task", new object[] {
                        lguid}, this.getHostStatus_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished Async call, receiving the InvokeCompletedEventArgs that
        /// InvokeAsync posted.
        /// </summary>
        private void OngetHostStatus_taskOperationCompleted(object arg) {
            // With no subscribers the outcome is discarded, including any Error, so a failed call
            // goes unreported.
            if ((this.getHostStatus_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged. A failure
                // reaches handlers only as Error, never as a thrown exception.
                this.getHostStatus_taskCompleted(this, new getHostStatus_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same binding style as the other operations here, but under its own SOAPAction
        /// and wrapper name. This separates it from getHostSystemStatus_task, which also takes only
        /// a Guid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostSystemStatus", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeHostSystemStatus getHostSystemStatus(System.Guid lguid) {
            // Unlike getHostSystemStatus_task, this call waits for and returns the status object
            // itself rather than a pxeTask.
            object[] results = this.Invoke("getHostSystemStatus", new object[] {
                        lguid});
            // XmlSerializer has already built a pxeHostSystemStatus from the reply, so the cast is
            // only a reference conversion; a null element stays null.
            return ((pxeHostSystemStatus)(results[0]));
        }
        
        /// <summary>
        /// The Guid is a value type, so it is boxed into the array here, and changing the caller's
        /// variable after Begin does not alter the request.
        /// </summary>
        public System.IAsyncResult BegingetHostSystemStatus(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostSystemStatus", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks the calling thread if the reply has not arrived yet; check
        /// asyncResult.IsCompleted first to avoid waiting.
        /// </summary>
        public pxeHostSystemStatus EndgetHostSystemStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeHostSystemStatus)(results[0]));
        }
        
        /// <summary>
        /// Shortcut that forwards to the userState overload with null.
        /// </summary>
        public void getHostSystemStatusAsync(System.Guid lguid) {
            this.getHostSystemStatusAsync(lguid, null);
        }
        
        public void getHostSystemStatusAsync(System.Guid lguid, object userState) {
            // Because of this null check, a single lazily built delegate serves all
            // getHostSystemStatus Async calls on this proxy instance.
            if ((this.getHostSystemStatusOperationCompleted == null)) {
                this.getHostSystemStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostSystemStatusOperationCompleted);
            }
            // The userState given here comes back unchanged in the event args. It is also the key
            // that HttpWebClientProtocol.CancelAsync takes to cancel this call.
            this.InvokeAsync("getHostSystemStatus", new object[] {
                        lguid}, this.getHostSystemStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Maps the generic completion data onto getHostSystemStatusCompletedEventArgs for
        /// getHostSystemStatusCompleted subscribers.
        /// </summary>
        private void OngetHostSystemStatusOperationCompleted(object arg) {
            if ((this.getHostSystemStatusCompleted != null)) {
                // InvokeAsync posts its completion as an InvokeCompletedEventArgs, so this cast
                // matches what arrives in arg.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostSystemStatusCompleted(this, new getHostSystemStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action and wrapper element differ from getHostSystemStatus only by the _task suffix,
        /// which is what separates the two requests on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostSystemStatus_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getHostSystemStatus_task(System.Guid lguid) {
            // Sends the same single Guid as getHostSystemStatus but expects a pxeTask back instead
            // of the status object.
            object[] results = this.Invoke("getHostSystemStatus_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the pair; keep the IAsyncResult until EndgetHostSystemStatus_task is
        /// called with it.
        /// </summary>
        public System.IAsyncResult BegingetHostSystemStatus_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostSystemStatus_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the reply to pxeTask; a SOAP fault from the call is rethrown here instead.
        /// </summary>
        public pxeTask EndgetHostSystemStatus_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getHostSystemStatus_taskAsync(System.Guid lguid) {
            this.getHostSystemStatus_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Each call starts an independent request. Distinct userState values let
        /// getHostSystemStatus_taskCompleted handlers match each event to its own call.
        /// </summary>
        public void getHostSystemStatus_taskAsync(System.Guid lguid, object userState) {
            if ((this.getHostSystemStatus_taskOperationCompleted == null)) {
                this.getHostSystemStatus_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostSystemStatus_taskOperationCompleted);
            }
            // The array holds one slot because getHostSystemStatus_task declares one parameter;
            // Invoke pairs slots with parameters by position.
            this.InvokeAsync("getHostSystemStatus_task", new object[] {
                        lguid}, this.getHostSystemStatus_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context and raises getHostSystemStatus_taskCompleted only when a
        /// handler is attached.
        /// </summary>
        private void OngetHostSystemStatus_taskOperationCompleted(object arg) {
            if ((this.getHostSystemStatus_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostSystemStatus_taskCompleted(this, new getHostSystemStatus_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation takes no parameters, so the wrapped request body is just an empty
        /// getHosts_task element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHosts_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getHosts_task() {
            // An empty array matches the zero parameters that getHosts_task declares.
            object[] results = this.Invoke("getHosts_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// With no operation arguments, the Begin form takes only the callback and the state
        /// object.
        /// </summary>
        public System.IAsyncResult BegingetHosts_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHosts_task", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Hands back the pxeTask from the reply to the request begun by BegingetHosts_task.
        /// </summary>
        public pxeTask EndgetHosts_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getHosts_taskAsync() {
            this.getHosts_taskAsync(null);
        }
        
        /// <summary>
        /// Creates the shared completion delegate if needed, then queues the parameterless request.
        /// </summary>
        public void getHosts_taskAsync(object userState) {
            if ((this.getHosts_taskOperationCompleted == null)) {
                this.getHosts_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHosts_taskOperationCompleted);
            }
            this.InvokeAsync("getHosts_task", new object[0], this.getHosts_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts completion data into getHosts_taskCompletedEventArgs; does nothing when
        /// getHosts_taskCompleted has no subscribers.
        /// </summary>
        private void OngetHosts_taskOperationCompleted(object arg) {
            if ((this.getHosts_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHosts_taskCompleted(this, new getHosts_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a single-Guid request like getHostStatus_task, but under the getHost_task action
        /// and wrapper name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHost_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getHost_task(System.Guid lguid) {
            // Blocks until the service answers with a pxeTask for the given Guid.
            object[] results = this.Invoke("getHost_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// The callback receives the IAsyncResult; it should call EndgetHost_task with it to
        /// collect the result or the exception.
        /// </summary>
        public System.IAsyncResult BegingetHost_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHost_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// The cast assumes the reply's first element is a pxeTask, as declared for this operation.
        /// </summary>
        public pxeTask EndgetHost_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getHost_taskAsync(System.Guid lguid) {
            this.getHost_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Reuses one getHost_taskOperationCompleted delegate across calls once it exists.
        /// </summary>
        public void getHost_taskAsync(System.Guid lguid, object userState) {
            if ((this.getHost_taskOperationCompleted == null)) {
                this.getHost_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHost_taskOperationCompleted);
            }
            // The Guid is boxed into the array, so later changes to the caller's copy do not reach
            // the request.
            this.InvokeAsync("getHost_task", new object[] {
                        lguid}, this.getHost_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers getHost_taskCompleted on the synchronization context captured at the start of
        /// the call.
        /// </summary>
        private void OngetHost_taskOperationCompleted(object arg) {
            if ((this.getHost_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHost_taskCompleted(this, new getHost_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the first operation here that takes a complex type. XmlSerializer writes the
        /// public members of pxeHostFields as child elements of a Host element inside the hostAdd
        /// wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool hostAdd(pxeHostFields Host) {
            // Array slots carry no names; in wrapped style the Host element name comes from the
            // parameter name, so renaming the parameter changes the XML sent.
            object[] results = this.Invoke("hostAdd", new object[] {
                        Host});
            // Unboxes the bool that the deserializer produced for the declared return type.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begin form of hostAdd; only the Host reference goes into the array, so the object itself
        /// is not copied here.
        /// </summary>
        public System.IAsyncResult BeginhostAdd(pxeHostFields Host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostAdd", new object[] {
                        Host}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool from the finished hostAdd call, and any exception from the call
        /// surfaces here.
        /// </summary>
        public bool EndhostAdd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with no userState.
        /// </summary>
        public void hostAddAsync(pxeHostFields Host) {
            this.hostAddAsync(Host, null);
        }
        
        /// <summary>
        /// Several hostAdd calls may run at once; each is tracked by its own userState.
        /// </summary>
        public void hostAddAsync(pxeHostFields Host, object userState) {
            if ((this.hostAddOperationCompleted == null)) {
                this.hostAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostAddOperationCompleted);
            }
            this.InvokeAsync("hostAdd", new object[] {
                        Host}, this.hostAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps completion for hostAddCompleted, with the bool outcome carried inside Results.
        /// </summary>
        private void OnhostAddOperationCompleted(object arg) {
            if ((this.hostAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostAddCompleted(this, new hostAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the same Host payload as hostAdd, but under the hostAdd_task action, and the
        /// answer is a pxeTask instead of a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostAdd_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask hostAdd_task(pxeHostFields Host) {
            // Sends one pxeHostFields object and blocks for the pxeTask reply.
            object[] results = this.Invoke("hostAdd_task", new object[] {
                        Host});
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Pair this with EndhostAdd_task, which takes the same IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginhostAdd_task(pxeHostFields Host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostAdd_task", new object[] {
                        Host}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, then casts the first reply element to pxeTask.
        /// </summary>
        public pxeTask EndhostAdd_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void hostAdd_taskAsync(pxeHostFields Host) {
            this.hostAdd_taskAsync(Host, null);
        }
        
        /// <summary>
        /// Shares the hostAdd_taskOperationCompleted delegate across calls after the first one.
        /// </summary>
        public void hostAdd_taskAsync(pxeHostFields Host, object userState) {
            if ((this.hostAdd_taskOperationCompleted == null)) {
                this.hostAdd_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostAdd_taskOperationCompleted);
            }
            this.InvokeAsync("hostAdd_task", new object[] {
                        Host}, this.hostAdd_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises hostAdd_taskCompleted with the completion data, but only when there are
        /// subscribers.
        /// </summary>
        private void OnhostAdd_taskOperationCompleted(object arg) {
            if ((this.hostAdd_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostAdd_taskCompleted(this, new hostAdd_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// In wrapped style the two parameters become two sibling elements, lguid then lBootMode,
        /// inside the hostBootMode wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostBootMode", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool hostBootMode(System.Guid lguid, pxeBootMode lBootMode) {
            // The order in this array must follow the parameter order of hostBootMode; Invoke
            // serializes slot 0 as lguid and slot 1 as lBootMode.
            object[] results = this.Invoke("hostBootMode", new object[] {
                        lguid,
                        lBootMode});
            // A bool is the sole return value, so element 0 holds it.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Both arguments are stored in the array before the request begins, in the same order as
        /// the blocking call.
        /// </summary>
        public System.IAsyncResult BeginhostBootMode(System.Guid lguid, pxeBootMode lBootMode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostBootMode", new object[] {
                        lguid,
                        lBootMode}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool from the call begun by BeginhostBootMode.
        /// </summary>
        public bool EndhostBootMode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards both arguments with a null userState.
        /// </summary>
        public void hostBootModeAsync(System.Guid lguid, pxeBootMode lBootMode) {
            this.hostBootModeAsync(lguid, lBootMode, null);
        }
        
        /// <summary>
        /// Builds the completion delegate on first use, then starts the two-argument request.
        /// </summary>
        public void hostBootModeAsync(System.Guid lguid, pxeBootMode lBootMode, object userState) {
            if ((this.hostBootModeOperationCompleted == null)) {
                this.hostBootModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostBootModeOperationCompleted);
            }
            this.InvokeAsync("hostBootMode", new object[] {
                        lguid,
                        lBootMode}, this.hostBootModeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the outcome to hostBootModeCompleted subscribers as
        /// hostBootModeCompletedEventArgs.
        /// </summary>
        private void OnhostBootModeOperationCompleted(object arg) {
            if ((this.hostBootModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostBootModeCompleted(this, new hostBootModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same two parameters as hostBootMode, but a distinct action, and the reply is a
        /// pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostBootMode_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask hostBootMode_task(System.Guid lguid, pxeBootMode lBootMode) {
            // Keeps lguid in slot 0 and lBootMode in slot 1 to match the parameter order.
            object[] results = this.Invoke("hostBootMode_task", new object[] {
                        lguid,
                        lBootMode});
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// The IAsyncResult returned here must go to EndhostBootMode_task.
        /// </summary>
        public System.IAsyncResult BeginhostBootMode_task(System.Guid lguid, pxeBootMode lBootMode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostBootMode_task", new object[] {
                        lguid,
                        lBootMode}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from the call, then casts the reply to pxeTask.
        /// </summary>
        public pxeTask EndhostBootMode_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void hostBootMode_taskAsync(System.Guid lguid, pxeBootMode lBootMode) {
            this.hostBootMode_taskAsync(lguid, lBootMode, null);
        }
        
        /// <summary>
        /// The userState comes back in hostBootMode_taskCompleted, so callers can match each event
        /// to its call.
        /// </summary>
        public void hostBootMode_taskAsync(System.Guid lguid, pxeBootMode lBootMode, object userState) {
            if ((this.hostBootMode_taskOperationCompleted == null)) {
                this.hostBootMode_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostBootMode_taskOperationCompleted);
            }
            this.InvokeAsync("hostBootMode_task", new object[] {
                        lguid,
                        lBootMode}, this.hostBootMode_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion data to hostBootMode_taskCompleted when it has handlers.
        /// </summary>
        private void OnhostBootMode_taskOperationCompleted(object arg) {
            if ((this.hostBootMode_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostBootMode_taskCompleted(this, new hostBootMode_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the host Guid and a pxeBladePowerState value; the bool reply comes back as the
        /// only element of the result array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostPower", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool hostPower(System.Guid lguid, pxeBladePowerState powerState) {
            // The argument order, Guid first and power state second, must match the declared
            // parameters.
            object[] results = this.Invoke("hostPower", new object[] {
                        lguid,
                        powerState});
            // Unboxes the returned bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts hostPower without blocking; EndhostPower collects the result.
        /// </summary>
        public System.IAsyncResult BeginhostPower(System.Guid lguid, pxeBladePowerState powerState, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostPower", new object[] {
                        lguid,
                        powerState}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the hostPower reply arrives, then unboxes it.
        /// </summary>
        public bool EndhostPower(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that supplies a null userState.
        /// </summary>
        public void hostPowerAsync(System.Guid lguid, pxeBladePowerState powerState) {
            this.hostPowerAsync(lguid, powerState, null);
        }
        
        /// <summary>
        /// Lazily creates hostPowerOperationCompleted, then sends the request.
        /// </summary>
        public void hostPowerAsync(System.Guid lguid, pxeBladePowerState powerState, object userState) {
            if ((this.hostPowerOperationCompleted == null)) {
                this.hostPowerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostPowerOperationCompleted);
            }
            this.InvokeAsync("hostPower", new object[] {
                        lguid,
                        powerState}, this.hostPowerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises hostPowerCompleted with the wrapped completion data, or drops it when no handler
        /// is attached.
        /// </summary>
        private void OnhostPowerOperationCompleted(object arg) {
            if ((this.hostPowerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostPowerCompleted(this, new hostPowerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Works like hostPower with the same arguments, but under its own action, and it returns a
        /// pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostPower_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask hostPower_task(System.Guid lguid, pxeBladePowerState powerState) {
            // Blocks until the service replies with a pxeTask.
            object[] results = this.Invoke("hostPower_task", new object[] {
                        lguid,
                        powerState});
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Begin form; its result must be ended with EndhostPower_task.
        /// </summary>
        public System.IAsyncResult BeginhostPower_task(System.Guid lguid, pxeBladePowerState powerState, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostPower_task", new object[] {
                        lguid,
                        powerState}, callback, asyncState);
        }
        
        /// <summary>
        /// Surfaces any call exception here, then casts element 0 to pxeTask.
        /// </summary>
        public pxeTask EndhostPower_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void hostPower_taskAsync(System.Guid lguid, pxeBladePowerState powerState) {
            this.hostPower_taskAsync(lguid, powerState, null);
        }
        
        /// <summary>
        /// One delegate instance serves every hostPower_task Async call after the first.
        /// </summary>
        public void hostPower_taskAsync(System.Guid lguid, pxeBladePowerState powerState, object userState) {
            if ((this.hostPower_taskOperationCompleted == null)) {
                this.hostPower_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostPower_taskOperationCompleted);
            }
            this.InvokeAsync("hostPower_task", new object[] {
                        lguid,
                        powerState}, this.hostPower_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the completion data to hostPower_taskCompleted subscribers.
        /// </summary>
        private void OnhostPower_taskOperationCompleted(object arg) {
            if ((this.hostPower_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostPower_taskCompleted(this, new hostPower_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the Guid and the password string as two elements of the request body; this method
        /// passes the string on unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostReconnect", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool hostReconnect(System.Guid lguid, string password) {
            // Invoke serializes slot 0 as lguid and slot 1 as password, so their order must not
            // change.
            object[] results = this.Invoke("hostReconnect", new object[] {
                        lguid,
                        password});
            // The bool result is the first and only element returned.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The password is held in the argument array until the request is written.
        /// </summary>
        public System.IAsyncResult BeginhostReconnect(System.Guid lguid, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostReconnect", new object[] {
                        lguid,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the bool result of the call begun by BeginhostReconnect.
        /// </summary>
        public bool EndhostReconnect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void hostReconnectAsync(System.Guid lguid, string password) {
            this.hostReconnectAsync(lguid, password, null);
        }
        
        /// <summary>
        /// Creates the completion delegate on the first call and then queues the request.
        /// </summary>
        public void hostReconnectAsync(System.Guid lguid, string password, object userState) {
            if ((this.hostReconnectOperationCompleted == null)) {
                this.hostReconnectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostReconnectOperationCompleted);
            }
            this.InvokeAsync("hostReconnect", new object[] {
                        lguid,
                        password}, this.hostReconnectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers hostReconnectCompleted on the captured synchronization context.
        /// </summary>
        private void OnhostReconnectOperationCompleted(object arg) {
            if ((this.hostReconnectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostReconnectCompleted(this, new hostReconnectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same Guid and password as hostReconnect, but under the _task action, and
        /// returns a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostReconnect_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask hostReconnect_task(System.Guid lguid, string password) {
            // Blocks for the reply and casts it to pxeTask.
            object[] results = this.Invoke("hostReconnect_task", new object[] {
                        lguid,
                        password});
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Its IAsyncResult must be passed to EndhostReconnect_task.
        /// </summary>
        public System.IAsyncResult BeginhostReconnect_task(System.Guid lguid, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostReconnect_task", new object[] {
                        lguid,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for completion if needed; a fault from the call is thrown here.
        /// </summary>
        public pxeTask EndhostReconnect_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void hostReconnect_taskAsync(System.Guid lguid, string password) {
            this.hostReconnect_taskAsync(lguid, password, null);
        }
        
        /// <summary>
        /// The userState returned in the event args identifies which hostReconnect_task call
        /// finished.
        /// </summary>
        public void hostReconnect_taskAsync(System.Guid lguid, string password, object userState) {
            if ((this.hostReconnect_taskOperationCompleted == null)) {
                this.hostReconnect_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostReconnect_taskOperationCompleted);
            }
            this.InvokeAsync("hostReconnect_task", new object[] {
                        lguid,
                        password}, this.hostReconnect_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data for hostReconnect_taskCompleted handlers.
        /// </summary>
        private void OnhostReconnect_taskOperationCompleted(object arg) {
            if ((this.hostReconnect_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostReconnect_taskCompleted(this, new hostReconnect_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an array of pxeHostFields together with one password string. In wrapped style the
        /// array is written as a Hosts element holding one child per entry, and the reply
        /// deserializes into a pxeHostsBulkAddResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostsAddBulk", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeHostsBulkAddResult hostsAddBulk(pxeHostFields[] Hosts, string password) {
            // The whole Hosts array fills a single slot, so Invoke sees exactly two arguments, not
            // one per host.
            object[] results = this.Invoke("hostsAddBulk", new object[] {
                        Hosts,
                        password});
            // Casts the reply's first element to pxeHostsBulkAddResult.
            return ((pxeHostsBulkAddResult)(results[0]));
        }
        
        /// <summary>
        /// Only the array reference is stored here, so the hosts are not copied when Begin is
        /// called.
        /// </summary>
        public System.IAsyncResult BeginhostsAddBulk(pxeHostFields[] Hosts, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostsAddBulk", new object[] {
                        Hosts,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the bulk add reply arrives, then returns it as a pxeHostsBulkAddResult.
        /// </summary>
        public pxeHostsBulkAddResult EndhostsAddBulk(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeHostsBulkAddResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards Hosts and password with a null userState.
        /// </summary>
        public void hostsAddBulkAsync(pxeHostFields[] Hosts, string password) {
            this.hostsAddBulkAsync(Hosts, password, null);
        }
        
        /// <summary>
        /// Builds hostsAddBulkOperationCompleted on first use and sends both arguments.
        /// </summary>
        public void hostsAddBulkAsync(pxeHostFields[] Hosts, string password, object userState) {
            if ((this.hostsAddBulkOperationCompleted == null)) {
                this.hostsAddBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostsAddBulkOperationCompleted);
            }
            this.InvokeAsync("hostsAddBulk", new object[] {
                        Hosts,
                        password}, this.hostsAddBulkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises hostsAddBulkCompleted with the completion data when it has subscribers.
        /// </summary>
        private void OnhostsAddBulkOperationCompleted(object arg) {
            if ((this.hostsAddBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hostsAddBulkCompleted(this, new hostsAddBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Carries the same Hosts array and password as hostsAddBulk, but under its own action, and
        /// the answer is a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/hostsAddBulk_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask hostsAddBulk_task(pxeHostFields[] Hosts, string password) {
            // The two slots, array first and password second, mirror the parameter list.
            object[] results = this.Invoke("hostsAddBulk_task", new object[] {
                        Hosts,
                        password});
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// The IAsyncResult returned here must later be passed to EndhostsAddBulk_task.
        /// </summary>
        public System.IAsyncResult BeginhostsAddBulk_task(pxeHostFields[] Hosts, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hostsAddBulk_task", new object[] {
                        Hosts,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the finished call's first result to pxeTask, and rethrows any fault raised by the
        /// call.
        /// </summary>
        public pxeTask EndhostsAddBulk_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void hostsAddBulk_taskAsync(pxeHostFields[] Hosts, string password) {
            this.hostsAddBulk_taskAsync(Hosts, password, null);
        }
        
        public void hostsAddBulk_taskAsync(pxeHostFields[] Hosts, string password, object userState) {
            // The completion delegate for this operation is created once and then reused.
            if ((this.hostsAddBulk_taskOperationCompleted == null)) {
                this.hostsAddBulk_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhostsAddBulk_taskOperationCompleted);
            }
            // Returns at once; completion is posted later to OnhostsAddBulk_taskOperationCompleted
            // on the captured context.
            this.InvokeAsync("hostsAddBulk_task", new object[] {
                        Hosts,
                        password}, this.hostsAddBulk_taskOperationCompleted, userState);
        }
    }
}
