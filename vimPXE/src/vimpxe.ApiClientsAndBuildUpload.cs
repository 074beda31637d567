/*
 * Sends SOAP requests to a remote PXE service for operations on API client records and on builds
 * and their files, and turns the replies back into typed values. Most operations come in up to
 * four forms built on the same request: a blocking method that holds the SoapDocumentMethod
 * metadata and calls Invoke, a Begin/End pair over BeginInvoke and EndInvoke, and ...Async
 * overloads that use InvokeAsync. Each ...Async form creates its SendOrPostCallback field the
 * first time it is used and then reuses it. That callback sends completion through a private
 * On...OperationCompleted handler, which raises the matching ...Completed event. Operations whose
 * names end in _task return a pxeTask, while their plain counterparts return a bool, a
 * pxeApiClient or nothing.
 */
namespace vimPXE {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts getApiClients_task with no arguments, so an empty object[] is sent, and returns
        /// at once. The IAsyncResult must later go to EndgetApiClients_task, or the caller never
        /// sees the result or any fault. The callback, if given, runs when the reply arrives.
        /// asyncState is handed back unchanged on the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BegingetApiClients_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getApiClients_task", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the call started by BegingetApiClients_task finishes, and
        /// rethrows any fault from it. It then returns the deserialized response parts, and element
        /// 0 is cast to pxeTask. An IAsyncResult from a different operation can give a part of
        /// another type, and the cast then throws InvalidCastException.
        /// </summary>
        public vimPXE.pxeTask EndgetApiClients_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. The caller then has no value on the completion event that tells
        /// this call apart from other calls started the same way.
        /// </summary>
        public void getApiClients_taskAsync() {
            this.getApiClients_taskAsync(null);
        }
        
        /// <summary>
        /// Event-based form: the result comes back through getApiClients_taskCompleted and not as a
        /// return value. InvokeAsync returns without waiting for the reply.
        /// </summary>
        public void getApiClients_taskAsync(object userState) {
            // Creates the delegate once and keeps it in the field, so later calls reuse it. If two
            // threads make their first call at the same moment, each may assign a delegate, but
            // both point at the same handler.
            if ((this.getApiClients_taskOperationCompleted == null)) {
                this.getApiClients_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetApiClients_taskOperationCompleted);
            }
            // The operation name string must match the method whose SoapDocumentMethod attribute
            // describes this request. Invoke, BeginInvoke and InvokeAsync read the SOAP action and
            // namespaces from that method's metadata by this name.
            this.InvokeAsync("getApiClients_task", new object[0], this.getApiClients_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync posts this callback through the SynchronizationContext that was current when
        /// the call started, so in a UI app the event fires on that thread. arg is always the
        /// InvokeCompletedEventArgs that InvokeAsync builds.
        /// </summary>
        private void OngetApiClients_taskOperationCompleted(object arg) {
            // With no subscriber the result is dropped, and so is any error or cancellation. The
            // check runs when the call completes, not when it starts, so a handler attached after
            // the call began still receives it.
            if ((this.getApiClients_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on as they are. If Error is
                // set or the call was cancelled, Results does not hold a valid reply, so handlers
                // should check those two first.
                this.getApiClients_taskCompleted(this, new getApiClients_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first attribute argument becomes the SOAPAction header. Literal use with Wrapped
        /// style makes the request body one element named after the operation in the given
        /// namespace, with each parameter as a child element named after the parameter. Renaming
        /// lguid therefore changes the XML sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/ApiClientsAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeApiClient ApiClientsAdd(vimPXE.pxeApiClient lguid) {
            // Blocks the calling thread until the reply arrives or the request times out. A SOAP
            // fault from the service comes back as a SoapException thrown from here, and transport
            // failures come back as WebException.
            object[] results = this.Invoke("ApiClientsAdd", new object[] {
                        lguid});
            // The service sends back a pxeApiClient that is separate from the argument. The
            // argument object is serialized and is not updated in place, so callers must use the
            // returned instance to see any values the service filled in.
            return ((vimPXE.pxeApiClient)(results[0]));
        }
        
        /// <summary>
        /// Same request as ApiClientsAdd. The lguid object is captured in the argument array now
        /// but serialized later, on the request thread, so changing it after this call returns can
        /// change what is sent.
        /// </summary>
        public System.IAsyncResult BeginApiClientsAdd(vimPXE.pxeApiClient lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApiClientsAdd", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginApiClientsAdd. Any exception the request raised
        /// is rethrown here rather than in Begin.
        /// </summary>
        public vimPXE.pxeApiClient EndApiClientsAdd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeApiClient)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the overload below.
        /// </summary>
        public void ApiClientsAddAsync(vimPXE.pxeApiClient lguid) {
            this.ApiClientsAddAsync(lguid, null);
        }
        
        /// <summary>
        /// Results arrive through ApiClientsAddCompleted. Nothing is returned here, and exceptions
        /// from the request are carried in the event's Error, not thrown.
        /// </summary>
        public void ApiClientsAddAsync(vimPXE.pxeApiClient lguid, object userState) {
            if ((this.ApiClientsAddOperationCompleted == null)) {
                this.ApiClientsAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApiClientsAddOperationCompleted);
            }
            // The one-element argument array follows the parameter order of ApiClientsAdd, and
            // InvokeAsync serializes it by position.
            this.InvokeAsync("ApiClientsAdd", new object[] {
                        lguid}, this.ApiClientsAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured synchronization context, and only does work if
        /// ApiClientsAddCompleted has a subscriber.
        /// </summary>
        private void OnApiClientsAddOperationCompleted(object arg) {
            if ((this.ApiClientsAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApiClientsAddCompleted(this, new ApiClientsAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same parameter as ApiClientsAdd but a different SOAPAction and wrapper element
        /// name. The service treats it as a separate operation whose reply is a pxeTask and not the
        /// added client.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/ApiClientsAdd_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeTask ApiClientsAdd_task(vimPXE.pxeApiClient lguid) {
            object[] results = this.Invoke("ApiClientsAdd_task", new object[] {
                        lguid});
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Begin form of ApiClientsAdd_task. Pair it with EndApiClientsAdd_task, not
        /// EndApiClientsAdd, because the cast there expects a pxeTask.
        /// </summary>
        public System.IAsyncResult BeginApiClientsAdd_task(vimPXE.pxeApiClient lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApiClientsAdd_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until completion and rethrows any fault, then casts response part 0 to pxeTask.
        /// </summary>
        public vimPXE.pxeTask EndApiClientsAdd_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public void ApiClientsAdd_taskAsync(vimPXE.pxeApiClient lguid) {
            this.ApiClientsAdd_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Lazily creates and reuses its own callback field, separate from ApiClientsAdd's.
        /// Completions of the two operations therefore never raise each other's events.
        /// </summary>
        public void ApiClientsAdd_taskAsync(vimPXE.pxeApiClient lguid, object userState) {
            if ((this.ApiClientsAdd_taskOperationCompleted == null)) {
                this.ApiClientsAdd_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApiClientsAdd_taskOperationCompleted);
            }
            this.InvokeAsync("ApiClientsAdd_task", new object[] {
                        lguid}, this.ApiClientsAdd_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the raw reply parts to ApiClientsAdd_taskCompletedEventArgs. Any typed reading of
        /// them is left to that class.
        /// </summary>
        private void OnApiClientsAdd_taskOperationCompleted(object arg) {
            if ((this.ApiClientsAdd_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApiClientsAdd_taskCompleted(this, new ApiClientsAdd_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two parameters are sent as two child elements in this order: lenable, then lguid. lguid
        /// is a System.Guid value, which XmlSerializer writes in its standard hyphenated text form.
        /// The reply is a single bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/ApiClientEnable", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApiClientEnable(bool lenable, System.Guid lguid) {
            // Array order must match the parameter order of ApiClientEnable. Swapping the two
            // entries would put each value under the other's element name.
            object[] results = this.Invoke("ApiClientEnable", new object[] {
                        lenable,
                        lguid});
            // Unboxes the reply part to bool. Unboxing a null in C# throws NullReferenceException.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Both value-type arguments are boxed into the array here. Later changes by the caller
        /// cannot affect the request.
        /// </summary>
        public System.IAsyncResult BeginApiClientEnable(bool lenable, System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApiClientEnable", new object[] {
                        lenable,
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginApiClientEnable finishes and rethrows its fault.
        /// It then unboxes part 0 as bool.
        /// </summary>
        public bool EndApiClientEnable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void ApiClientEnableAsync(bool lenable, System.Guid lguid) {
            this.ApiClientEnableAsync(lenable, lguid, null);
        }
        
        /// <summary>
        /// The same lenable and lguid pair is sent. Completion is reported through
        /// ApiClientEnableCompleted, whose args are built in the handler below.
        /// </summary>
        public void ApiClientEnableAsync(bool lenable, System.Guid lguid, object userState) {
            if ((this.ApiClientEnableOperationCompleted == null)) {
                this.ApiClientEnableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApiClientEnableOperationCompleted);
            }
            this.InvokeAsync("ApiClientEnable", new object[] {
                        lenable,
                        lguid}, this.ApiClientEnableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips all work when nothing listens. An error raised by this call is then never seen.
        /// </summary>
        private void OnApiClientEnableOperationCompleted(object arg) {
            if ((this.ApiClientEnableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApiClientEnableCompleted(this, new ApiClientEnableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same arguments as ApiClientEnable under a separate SOAPAction. The reply is a pxeTask
        /// rather than a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/ApiClientEnable_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeTask ApiClientEnable_task(bool lenable, System.Guid lguid) {
            object[] results = this.Invoke("ApiClientEnable_task", new object[] {
                        lenable,
                        lguid});
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndApiClientEnable_task. Its IAsyncResult carries the operation name given
        /// here.
        /// </summary>
        public System.IAsyncResult BeginApiClientEnable_task(bool lenable, System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApiClientEnable_task", new object[] {
                        lenable,
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from the request, then casts part 0 to pxeTask.
        /// </summary>
        public vimPXE.pxeTask EndApiClientEnable_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public void ApiClientEnable_taskAsync(bool lenable, System.Guid lguid) {
            this.ApiClientEnable_taskAsync(lenable, lguid, null);
        }
        
        /// <summary>
        /// InvokeAsync returns at once. The pxeTask reaches callers only through
        /// ApiClientEnable_taskCompleted.
        /// </summary>
        public void ApiClientEnable_taskAsync(bool lenable, System.Guid lguid, object userState) {
            if ((this.ApiClientEnable_taskOperationCompleted == null)) {
                this.ApiClientEnable_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApiClientEnable_taskOperationCompleted);
            }
            this.InvokeAsync("ApiClientEnable_task", new object[] {
                        lenable,
                        lguid}, this.ApiClientEnable_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds ApiClientEnable_taskCompletedEventArgs from the raw results when a handler is
        /// attached.
        /// </summary>
        private void OnApiClientEnable_taskOperationCompleted(object arg) {
            if ((this.ApiClientEnable_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApiClientEnable_taskCompleted(this, new ApiClientEnable_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the guid. The bool reply is what the service returns; this code gives it no
        /// further meaning.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/ApiClientRemove", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApiClientRemove(System.Guid lguid) {
            object[] results = this.Invoke("ApiClientRemove", new object[] {
                        lguid});
            // Part 0 is unboxed as bool. If the reply had no return element, indexing the array
            // would throw.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginApiClientRemove(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApiClientRemove", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginApiClientRemove call and rethrows any fault from it.
        /// </summary>
        public bool EndApiClientRemove(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void ApiClientRemoveAsync(System.Guid lguid) {
            this.ApiClientRemoveAsync(lguid, null);
        }
        
        /// <summary>
        /// Same guid-only request, reported through ApiClientRemoveCompleted.
        /// </summary>
        public void ApiClientRemoveAsync(System.Guid lguid, object userState) {
            if ((this.ApiClientRemoveOperationCompleted == null)) {
                this.ApiClientRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApiClientRemoveOperationCompleted);
            }
            this.InvokeAsync("ApiClientRemove", new object[] {
                        lguid}, this.ApiClientRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ApiClientRemoveCompleted with the raw results, error, cancel flag and state.
        /// </summary>
        private void OnApiClientRemoveOperationCompleted(object arg) {
            if ((this.ApiClientRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApiClientRemoveCompleted(this, new ApiClientRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Guid-only request under its own SOAPAction. The reply element is read as a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/ApiClientRemove_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeTask ApiClientRemove_task(System.Guid lguid) {
            object[] results = this.Invoke("ApiClientRemove_task", new object[] {
                        lguid});
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginApiClientRemove_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApiClientRemove_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching Begin call finishes, then returns part 0 cast to pxeTask.
        /// </summary>
        public vimPXE.pxeTask EndApiClientRemove_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public void ApiClientRemove_taskAsync(System.Guid lguid) {
            this.ApiClientRemove_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Lazily creates its callback field and starts the request without blocking.
        /// </summary>
        public void ApiClientRemove_taskAsync(System.Guid lguid, object userState) {
            if ((this.ApiClientRemove_taskOperationCompleted == null)) {
                this.ApiClientRemove_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApiClientRemove_taskOperationCompleted);
            }
            this.InvokeAsync("ApiClientRemove_task", new object[] {
                        lguid}, this.ApiClientRemove_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// The event fires only if a handler is attached when the reply is processed.
        /// </summary>
        private void OnApiClientRemove_taskOperationCompleted(object arg) {
            if ((this.ApiClientRemove_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApiClientRemove_taskCompleted(this, new ApiClientRemove_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole pxeHostBuild object. XmlSerializer writes its public fields and properties
        /// as children of the lBuild element, and the reply is read as a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool buildAdd(vimPXE.pxeHostBuild lBuild) {
            object[] results = this.Invoke("buildAdd", new object[] {
                        lBuild});
            // The build argument is not changed by the call. Only the unboxed bool comes back.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginbuildAdd(vimPXE.pxeHostBuild lBuild, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildAdd", new object[] {
                        lBuild}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginbuildAdd and unboxes the reply. Faults surface here, not in Begin.
        /// </summary>
        public bool EndbuildAdd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void buildAddAsync(vimPXE.pxeHostBuild lBuild) {
            this.buildAddAsync(lBuild, null);
        }
        
        /// <summary>
        /// Event form of buildAdd. The build object is serialized on the request thread after this
        /// method returns.
        /// </summary>
        public void buildAddAsync(vimPXE.pxeHostBuild lBuild, object userState) {
            if ((this.buildAddOperationCompleted == null)) {
                this.buildAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildAddOperationCompleted);
            }
            this.InvokeAsync("buildAdd", new object[] {
                        lBuild}, this.buildAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the reply parts to buildAddCompletedEventArgs when buildAddCompleted has a
        /// subscriber.
        /// </summary>
        private void OnbuildAddOperationCompleted(object arg) {
            if ((this.buildAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildAddCompleted(this, new buildAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same pxeHostBuild payload as buildAdd, under a different SOAPAction, returning a
        /// pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildAdd_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeTask buildAdd_task(vimPXE.pxeHostBuild lBuild) {
            object[] results = this.Invoke("buildAdd_task", new object[] {
                        lBuild});
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginbuildAdd_task(vimPXE.pxeHostBuild lBuild, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildAdd_task", new object[] {
                        lBuild}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the BeginbuildAdd_task call finishes and returns part 0 as pxeTask.
        /// </summary>
        public vimPXE.pxeTask EndbuildAdd_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public void buildAdd_taskAsync(vimPXE.pxeHostBuild lBuild) {
            this.buildAdd_taskAsync(lBuild, null);
        }
        
        /// <summary>
        /// Starts buildAdd_task without blocking. The result arrives via buildAdd_taskCompleted.
        /// </summary>
        public void buildAdd_taskAsync(vimPXE.pxeHostBuild lBuild, object userState) {
            if ((this.buildAdd_taskOperationCompleted == null)) {
                this.buildAdd_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildAdd_taskOperationCompleted);
            }
            this.InvokeAsync("buildAdd_task", new object[] {
                        lBuild}, this.buildAdd_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds the typed event args only when a handler is attached.
        /// </summary>
        private void OnbuildAdd_taskOperationCompleted(object arg) {
            if ((this.buildAdd_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildAdd_taskCompleted(this, new buildAdd_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has no return value, so the reply has no return part to read. Failure shows only as an
        /// exception thrown from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildDisable", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void buildDisable(System.Guid lguid) {
            // The result array from Invoke is discarded because the reply carries no return value.
            this.Invoke("buildDisable", new object[] {
                        lguid});
        }
        
        public System.IAsyncResult BeginbuildDisable(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildDisable", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is still needed: it waits for the reply and rethrows any fault. Skipping it
        /// means errors from BeginbuildDisable are never observed.
        /// </summary>
        public void EndbuildDisable(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void buildDisableAsync(System.Guid lguid) {
            this.buildDisableAsync(lguid, null);
        }
        
        /// <summary>
        /// Same void request. The completion event carries only error, cancel flag and user state.
        /// </summary>
        public void buildDisableAsync(System.Guid lguid, object userState) {
            if ((this.buildDisableOperationCompleted == null)) {
                this.buildDisableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildDisableOperationCompleted);
            }
            this.InvokeAsync("buildDisable", new object[] {
                        lguid}, this.buildDisableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to expose.
        /// invokeArgs.Results is not passed on.
        /// </summary>
        private void OnbuildDisableOperationCompleted(object arg) {
            if ((this.buildDisableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must check Error themselves. A failed buildDisable raises this event
                // the same way a successful one does.
                this.buildDisableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike buildDisable, this form does get a reply: a pxeTask read from the first response
        /// part.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildDisable_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeTask buildDisable_task(System.Guid lguid) {
            object[] results = this.Invoke("buildDisable_task", new object[] {
                        lguid});
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginbuildDisable_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildDisable_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginbuildDisable_task, rethrows any fault and returns part 0 as pxeTask.
        /// </summary>
        public vimPXE.pxeTask EndbuildDisable_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public void buildDisable_taskAsync(System.Guid lguid) {
            this.buildDisable_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Event form of buildDisable_task, with its own lazily created callback field.
        /// </summary>
        public void buildDisable_taskAsync(System.Guid lguid, object userState) {
            if ((this.buildDisable_taskOperationCompleted == null)) {
                this.buildDisable_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildDisable_taskOperationCompleted);
            }
            this.InvokeAsync("buildDisable_task", new object[] {
                        lguid}, this.buildDisable_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the raw reply to buildDisable_taskCompletedEventArgs when someone is listening.
        /// </summary>
        private void OnbuildDisable_taskOperationCompleted(object arg) {
            if ((this.buildDisable_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildDisable_taskCompleted(this, new buildDisable_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends two objects, a pxeFileListType and a pxeFileSplitInfo, but no file content. The
        /// byte payload travels only in the buildFileAddSplit forms. The reply is a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildFileAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool buildFileAdd(vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo) {
            // The elements are written in array order, so the file list type comes before the
            // split info in the request body.
            object[] results = this.Invoke("buildFileAdd", new object[] {
                        pxeFileListType,
                        lSplitInfo});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginbuildFileAdd(vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildFileAdd", new object[] {
                        pxeFileListType,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching Begin call finishes, then unboxes part 0 to bool.
        /// </summary>
        public bool EndbuildFileAdd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void buildFileAddAsync(vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo) {
            this.buildFileAddAsync(pxeFileListType, lSplitInfo, null);
        }
        
        /// <summary>
        /// Arguments are captured by reference in the array. Changing either object before the
        /// request thread serializes it can change what is sent.
        /// </summary>
        public void buildFileAddAsync(vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.buildFileAddOperationCompleted == null)) {
                this.buildFileAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildFileAddOperationCompleted);
            }
            this.InvokeAsync("buildFileAdd", new object[] {
                        pxeFileListType,
                        lSplitInfo}, this.buildFileAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Creates buildFileAddCompletedEventArgs from the invoke results only when a handler is
        /// attached.
        /// </summary>
        private void OnbuildFileAddOperationCompleted(object arg) {
            if ((this.buildFileAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildFileAddCompleted(this, new buildFileAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The buffer parameter is marked base64Binary, so its bytes are sent as base64 text, about
        /// four characters for every three bytes. A 3000-byte buffer becomes a 4000-character
        /// element, plus the split info describing that chunk.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildFileAddSplit", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool buildFileAddSplit([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] lbuffer, vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo) {
            // The order is buffer, then file list type, then split info, matching the parameters.
            // The whole buffer is encoded into one request, so the request grows with the chunk
            // size.
            object[] results = this.Invoke("buildFileAddSplit", new object[] {
                        lbuffer,
                        pxeFileListType,
                        lSplitInfo});
            // Unboxes the bool reply for this one chunk. Each chunk is a separate call with its
            // own reply.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The buffer array is referenced, not copied. Overwriting it for the next chunk before
        /// this request is serialized can change the bytes sent for this one.
        /// </summary>
        public System.IAsyncResult BeginbuildFileAddSplit(byte[] lbuffer, vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildFileAddSplit", new object[] {
                        lbuffer,
                        pxeFileListType,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from that chunk's call, then returns its bool.
        /// </summary>
        public bool EndbuildFileAddSplit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void buildFileAddSplitAsync(byte[] lbuffer, vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo) {
            this.buildFileAddSplitAsync(lbuffer, pxeFileListType, lSplitInfo, null);
        }
        
        /// <summary>
        /// Because InvokeAsync returns at once, starting several chunks in a row leaves them in
        /// flight together. Each reports separately through buildFileAddSplitCompleted, and
        /// userState is the caller's means of telling them apart.
        /// </summary>
        public void buildFileAddSplitAsync(byte[] lbuffer, vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.buildFileAddSplitOperationCompleted == null)) {
                this.buildFileAddSplitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildFileAddSplitOperationCompleted);
            }
            this.InvokeAsync("buildFileAddSplit", new object[] {
                        lbuffer,
                        pxeFileListType,
                        lSplitInfo}, this.buildFileAddSplitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises buildFileAddSplitCompleted with the results for the chunk that just finished.
        /// </summary>
        private void OnbuildFileAddSplitOperationCompleted(object arg) {
            if ((this.buildFileAddSplitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildFileAddSplitCompleted(this, new buildFileAddSplitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same base64 chunk request as buildFileAddSplit, under a different SOAPAction. The reply
        /// is read as a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildFileAddSplit_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeTask buildFileAddSplit_task([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] lbuffer, vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo) {
            // Blocks for the length of one chunk upload. The buffer is base64-encoded into the
            // request body as for buildFileAddSplit.
            object[] results = this.Invoke("buildFileAddSplit_task", new object[] {
                        lbuffer,
                        pxeFileListType,
                        lSplitInfo});
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        /// <summary>
        /// As with the non-task form, the buffer array must stay unchanged until this request has
        /// been sent.
        /// </summary>
        public System.IAsyncResult BeginbuildFileAddSplit_task(byte[] lbuffer, vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildFileAddSplit_task", new object[] {
                        lbuffer,
                        pxeFileListType,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes one chunk started by BeginbuildFileAddSplit_task and returns its pxeTask,
        /// rethrowing any fault.
        /// </summary>
        public vimPXE.pxeTask EndbuildFileAddSplit_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        public void buildFileAddSplit_taskAsync(byte[] lbuffer, vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo) {
            this.buildFileAddSplit_taskAsync(lbuffer, pxeFileListType, lSplitInfo, null);
        }
        
        /// <summary>
        /// Event form of buildFileAddSplit_task. Each chunk started this way completes through
        /// buildFileAddSplit_taskCompleted.
        /// </summary>
        public void buildFileAddSplit_taskAsync(byte[] lbuffer, vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo, object userState) {
            if ((this.buildFileAddSplit_taskOperationCompleted == null)) {
                this.buildFileAddSplit_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbuildFileAddSplit_taskOperationCompleted);
            }
            this.InvokeAsync("buildFileAddSplit_task", new object[] {
                        lbuffer,
                        pxeFileListType,
                        lSplitInfo}, this.buildFileAddSplit_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds the typed args for the finished chunk only if a handler is attached.
        /// </summary>
        private void OnbuildFileAddSplit_taskOperationCompleted(object arg) {
            if ((this.buildFileAddSplit_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.buildFileAddSplit_taskCompleted(this, new buildFileAddSplit_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// File list type and split info without a byte buffer, like buildFileAdd, but the reply is
        /// a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/buildFileAdd_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public vimPXE.pxeTask buildFileAdd_task(vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo) {
            // Blocks until the reply arrives. Part 0 of the result array is the pxeTask.
            object[] results = this.Invoke("buildFileAdd_task", new object[] {
                        pxeFileListType,
                        lSplitInfo});
            return ((vimPXE.pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Starts buildFileAdd_task without blocking. The returned IAsyncResult identifies this
        /// request when the caller later reads its result.
        /// </summary>
        public System.IAsyncResult BeginbuildFileAdd_task(vimPXE.pxeFileListType pxeFileListType, vimPXE.pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("buildFileAdd_task", new object[] {
                        pxeFileListType,
                        lSplitInfo}, callback, asyncState);
        }
    }
}
