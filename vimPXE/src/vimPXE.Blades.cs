/*
 * Client calls for blade systems, each offered four ways: a blocking method, a Begin/End pair, an
 * event-based Async pair, and a private relay that raises the Completed event. Every form hands
 * the operation's name and its arguments, packed in parameter order into an object array, to the
 * class's Invoke, BeginInvoke, EndInvoke or InvokeAsync. Results come back as an array whose
 * element 0 is cast to the operation's return type. The Async forms keep one callback delegate per
 * operation, made on first use, and report through that operation's Completed event. The _task
 * operations take the same arguments as their plain twins but return a pxeTask instead of a bool.
 */
namespace vimPXE {
    
    public partial class vimpxe {
        
        /// <summary>
        /// The first argument is the SOAPAction the request carries and must match the service's.
        /// Wrapped literal style sends parameters as child elements of a wrapper named after the
        /// operation, so each C# parameter name is also the element name on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBlades", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeBladeSystem[] getBlades() {
            // Invoke finds the attributed method by this name string, so it must stay equal to the
            // method's name; the empty array means the request wrapper has no children.
            object[] results = this.Invoke("getBlades", new object[] {});
            // If the reply holds no array, results[0] is null and the cast yields null rather than
            // throwing.
            return ((pxeBladeSystem[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; the IAsyncResult must later be passed to
        /// EndgetBlades, and callback, if given, runs when the reply arrives.
        /// </summary>
        public System.IAsyncResult BegingetBlades(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBlades", new object[] {}, callback, asyncState);
        }
        
        public pxeBladeSystem[] EndgetBlades(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the reply and throws any fault or transport error the call met,
            // so failures surface here and not in BegingetBlades.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeBladeSystem[])(results[0]));
        }
        
        public void getBladesAsync() {
            // Passes null as userState, which the completed event then reports back as its
            // UserState.
            this.getBladesAsync(null);
        }
        
        public void getBladesAsync(object userState) {
            // The relay delegate is made once and reused by every later call; each call still
            // carries its own userState.
            if ((this.getBladesOperationCompleted == null)) {
                this.getBladesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBladesOperationCompleted);
            }
            // Returns at once; the reply reaches OngetBladesOperationCompleted through the
            // delegate, not as a return value.
            this.InvokeAsync("getBlades", new object[] {}, this.getBladesOperationCompleted, userState);
        }
        
        private void OngetBladesOperationCompleted(object arg) {
            // With no handler on getBladesCompleted, the reply and any error are dropped silently.
            if ((this.getBladesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed on rather than thrown, so a handler must check
                // them before it uses the results.
                this.getBladesCompleted(this, new getBladesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single Guid goes on the wire as an element named lguid, so renaming the parameter
        /// changes the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBlade", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeBladeSystem getBlade(System.Guid lguid) {
            // Example: getBlade(g) sends the one-element array {g}; if the reply carries no blade,
            // the cast returns null.
            object[] results = this.Invoke("getBlade", new object[] {lguid});
            return ((pxeBladeSystem)(results[0]));
        }
        
        /// <summary>
        /// Sends exactly what getBlade would for the same lguid; the caller's asyncState comes back
        /// on the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BegingetBlade(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBlade", new object[] {lguid}, callback, asyncState);
        }
        
        public pxeBladeSystem EndgetBlade(System.IAsyncResult asyncResult) {
            // Throws here for a failed call, so wrap EndgetBlade, not BegingetBlade, when handling
            // errors.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeBladeSystem)(results[0]));
        }
        
        public void getBladeAsync(System.Guid lguid) {
            // Convenience form with a null userState.
            this.getBladeAsync(lguid, null);
        }
        
        public void getBladeAsync(System.Guid lguid, object userState) {
            // Shares nothing with the getBlades delegate; each operation has its own field and its
            // own event.
            if ((this.getBladeOperationCompleted == null)) {
                this.getBladeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBladeOperationCompleted);
            }
            // lguid is captured in the array now, so changing the caller's variable afterwards
            // doesn't affect the request.
            this.InvokeAsync("getBlade", new object[] {lguid}, this.getBladeOperationCompleted, userState);
        }
        
        private void OngetBladeOperationCompleted(object arg) {
            // Relays on whatever context InvokeAsync posted to, so a handler attached from a form
            // runs where that form's calls started.
            if ((this.getBladeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results is the whole reply array, from which
                // getBladeCompletedEventArgs takes the blade.
                this.getBladeCompleted(this, new getBladeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// password travels as its own element beside lblade rather than inside the blade object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/bladeAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool bladeAdd(pxeBladeSystem lblade, string password) {
            // Arguments go in declaration order, lblade then password; Invoke matches the array to
            // the method's parameters by position.
            object[] results = this.Invoke("bladeAdd", new object[] {lblade, password});
            // (bool) unboxes results[0], so a reply with no value would throw
            // NullReferenceException here; false is the service's own answer.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginbladeAdd(pxeBladeSystem lblade, string password, System.AsyncCallback callback, object asyncState) {
            // Same two arguments, in the same order, as bladeAdd.
            return this.BeginInvoke("bladeAdd", new object[] {lblade, password}, callback, asyncState);
        }
        
        public bool EndbladeAdd(System.IAsyncResult asyncResult) {
            // Like bladeAdd, an error throws here while a refusal returns false.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void bladeAddAsync(pxeBladeSystem lblade, string password) {
            // Forwards with a null userState to the overload below.
            this.bladeAddAsync(lblade, password, null);
        }
        
        public void bladeAddAsync(pxeBladeSystem lblade, string password, object userState) {
            // Created only when the field is still null, so repeated bladeAddAsync calls share one
            // delegate.
            if ((this.bladeAddOperationCompleted == null)) {
                this.bladeAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbladeAddOperationCompleted);
            }
            // The password is placed in the request array as given; the Async form sends it
            // exactly like the blocking one.
            this.InvokeAsync("bladeAdd", new object[] {lblade, password}, this.bladeAddOperationCompleted, userState);
        }
        
        private void OnbladeAddOperationCompleted(object arg) {
            // The handler learns the outcome only from the event args; nothing is returned to the
            // bladeAddAsync caller.
            if ((this.bladeAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied straight from the
                // InvokeCompletedEventArgs.
                this.bladeAddCompleted(this, new bladeAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same pair as bladeAdd; only the SOAPAction and the operation name tell the two
        /// apart on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/bladeUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool bladeUpdate(pxeBladeSystem lblade, string password) {
            // Array order lblade, password must match the parameter order, or the arguments are
            // serialized against the wrong parameters.
            object[] results = this.Invoke("bladeUpdate", new object[] {lblade, password});
            // Unboxing requires a bool in element 0; any other type throws InvalidCastException.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginbladeUpdate(pxeBladeSystem lblade, string password, System.AsyncCallback callback, object asyncState) {
            // Begins the update; pair it with EndbladeUpdate on the same IAsyncResult.
            return this.BeginInvoke("bladeUpdate", new object[] {lblade, password}, callback, asyncState);
        }
        
        public bool EndbladeUpdate(System.IAsyncResult asyncResult) {
            // Blocks the calling thread until the reply arrives if the call hasn't finished yet.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void bladeUpdateAsync(pxeBladeSystem lblade, string password) {
            // Uses null for userState.
            this.bladeUpdateAsync(lblade, password, null);
        }
        
        public void bladeUpdateAsync(pxeBladeSystem lblade, string password, object userState) {
            // Lazy creation of the relay delegate, as for the other operations.
            if ((this.bladeUpdateOperationCompleted == null)) {
                this.bladeUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbladeUpdateOperationCompleted);
            }
            // userState comes back unchanged in bladeUpdateCompleted, which is how a caller with
            // several updates in flight matches replies to requests.
            this.InvokeAsync("bladeUpdate", new object[] {lblade, password}, this.bladeUpdateOperationCompleted, userState);
        }
        
        private void OnbladeUpdateOperationCompleted(object arg) {
            // No subscriber means the outcome is discarded.
            if ((this.bladeUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true when the pending call was cancelled, and the results are not
                // to be used then.
                this.bladeUpdateCompleted(this, new bladeUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only the blade's Guid is sent, as an element named lblade, unlike bladeAdd where lblade
        /// is a whole blade object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/bladeRemove", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool bladeRemove(System.Guid lblade) {
            // Example: bladeRemove(g) sends {g} and returns the service's bool from results[0].
            object[] results = this.Invoke("bladeRemove", new object[] {lblade});
            // A true or false reply is the service's answer; a failed call throws from Invoke
            // before this line.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginbladeRemove(System.Guid lblade, System.AsyncCallback callback, object asyncState) {
            // Queues the same one-Guid request as bladeRemove.
            return this.BeginInvoke("bladeRemove", new object[] {lblade}, callback, asyncState);
        }
        
        public bool EndbladeRemove(System.IAsyncResult asyncResult) {
            // Must be called with the IAsyncResult from BeginbladeRemove, not from another
            // operation's Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void bladeRemoveAsync(System.Guid lblade) {
            // Null userState.
            this.bladeRemoveAsync(lblade, null);
        }
        
        public void bladeRemoveAsync(System.Guid lblade, object userState) {
            // The field persists for the proxy's lifetime, so the delegate is built once per
            // instance.
            if ((this.bladeRemoveOperationCompleted == null)) {
                this.bladeRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbladeRemoveOperationCompleted);
            }
            // Returns immediately; the outcome arrives in bladeRemoveCompleted.
            this.InvokeAsync("bladeRemove", new object[] {lblade}, this.bladeRemoveOperationCompleted, userState);
        }
        
        private void OnbladeRemoveOperationCompleted(object arg) {
            // The handler check sits inside the relay, so subscribing after the call starts but
            // before the reply arrives still gets the event.
            if ((this.bladeRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The removal's bool reaches the handler through bladeRemoveCompletedEventArgs,
                // built from the reply array.
                this.bladeRemoveCompleted(this, new bladeRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The flag comes first and the blade's Guid second, as lenable and lblade on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/bladeEnable", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool bladeEnable(bool lenable, System.Guid lblade) {
            // Example: bladeEnable(false, g) sends {false, g}; swapping the two would no longer
            // match the parameter types.
            object[] results = this.Invoke("bladeEnable", new object[] {lenable, lblade});
            // The bool is whether the service carried out the change, not the blade's new enabled
            // state.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginbladeEnable(bool lenable, System.Guid lblade, System.AsyncCallback callback, object asyncState) {
            // The same two values, in the same order, as the blocking call.
            return this.BeginInvoke("bladeEnable", new object[] {lenable, lblade}, callback, asyncState);
        }
        
        public bool EndbladeEnable(System.IAsyncResult asyncResult) {
            // Throws for failed calls, like the other End methods.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void bladeEnableAsync(bool lenable, System.Guid lblade) {
            // Forwards with a null userState.
            this.bladeEnableAsync(lenable, lblade, null);
        }
        
        public void bladeEnableAsync(bool lenable, System.Guid lblade, object userState) {
            // Each operation keeps its own delegate field; this one serves only bladeEnable.
            if ((this.bladeEnableOperationCompleted == null)) {
                this.bladeEnableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbladeEnableOperationCompleted);
            }
            // The flag is boxed into the array alongside the Guid.
            this.InvokeAsync("bladeEnable", new object[] {lenable, lblade}, this.bladeEnableOperationCompleted, userState);
        }
        
        private void OnbladeEnableOperationCompleted(object arg) {
            // Without a handler the outcome is lost.
            if ((this.bladeEnableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event's sender is this proxy, so one handler can serve several proxies.
                this.bladeEnableCompleted(this, new bladeEnableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// refresh is the only parameter and goes on the wire as an element of that name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getBladesTree", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeBladeClassObjects[] getBladesTree(bool refresh) {
            // Example: getBladesTree(true) sends {true}; the reply is an array of
            // pxeBladeClassObjects, or null if the reply holds none.
            object[] results = this.Invoke("getBladesTree", new object[] {refresh});
            // An array cast, so a null element 0 gives null rather than throwing.
            return ((pxeBladeClassObjects[])(results[0]));
        }
        
        public System.IAsyncResult BegingetBladesTree(bool refresh, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of getBladesTree with the same refresh argument.
            return this.BeginInvoke("getBladesTree", new object[] {refresh}, callback, asyncState);
        }
        
        public pxeBladeClassObjects[] EndgetBladesTree(System.IAsyncResult asyncResult) {
            // Blocks until done and throws on a fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeBladeClassObjects[])(results[0]));
        }
        
        public void getBladesTreeAsync(bool refresh) {
            // Null userState.
            this.getBladesTreeAsync(refresh, null);
        }
        
        public void getBladesTreeAsync(bool refresh, object userState) {
            // The delegate is built on first use and kept.
            if ((this.getBladesTreeOperationCompleted == null)) {
                this.getBladesTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBladesTreeOperationCompleted);
            }
            // The value of refresh is fixed when the call is queued.
            this.InvokeAsync("getBladesTree", new object[] {refresh}, this.getBladesTreeOperationCompleted, userState);
        }
        
        private void OngetBladesTreeOperationCompleted(object arg) {
            // Skips the event args entirely when nobody listens.
            if ((this.getBladesTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The tree array reaches the handler through getBladesTreeCompletedEventArgs.
                this.getBladesTreeCompleted(this, new getBladesTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same arguments as bladeAdd under its own SOAPAction; the reply is a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/bladeAdd_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask bladeAdd_task(pxeBladeSystem lblade, string password) {
            // lblade and password go in declaration order, exactly as for bladeAdd.
            object[] results = this.Invoke("bladeAdd_task", new object[] {lblade, password});
            // A reference cast: a null element 0 returns null, while an element of another type
            // throws InvalidCastException.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginbladeAdd_task(pxeBladeSystem lblade, string password, System.AsyncCallback callback, object asyncState) {
            // Starts bladeAdd_task without blocking.
            return this.BeginInvoke("bladeAdd_task", new object[] {lblade, password}, callback, asyncState);
        }
        
        public pxeTask EndbladeAdd_task(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginbladeAdd_task.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void bladeAdd_taskAsync(pxeBladeSystem lblade, string password) {
            // Forwards with a null userState.
            this.bladeAdd_taskAsync(lblade, password, null);
        }
        
        public void bladeAdd_taskAsync(pxeBladeSystem lblade, string password, object userState) {
            // Its own delegate, separate from bladeAdd's.
            if ((this.bladeAdd_taskOperationCompleted == null)) {
                this.bladeAdd_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbladeAdd_taskOperationCompleted);
            }
            // The reply reaches OnbladeAdd_taskOperationCompleted, which raises
            // bladeAdd_taskCompleted.
            this.InvokeAsync("bladeAdd_task", new object[] {lblade, password}, this.bladeAdd_taskOperationCompleted, userState);
        }
        
        private void OnbladeAdd_taskOperationCompleted(object arg) {
            // Dropped when nobody handles bladeAdd_taskCompleted.
            if ((this.bladeAdd_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The pxeTask is read from the results through bladeAdd_taskCompletedEventArgs.
                this.bladeAdd_taskCompleted(this, new bladeAdd_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The _task form of bladeUpdate; it differs only in its operation name, SOAPAction and
        /// return type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/bladeUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask bladeUpdate_task(pxeBladeSystem lblade, string password) {
            // Same argument order as bladeUpdate: blade first, then password.
            object[] results = this.Invoke("bladeUpdate_task", new object[] {lblade, password});
            // Returns whatever pxeTask the service sent, null included.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginbladeUpdate_task(pxeBladeSystem lblade, string password, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of bladeUpdate_task.
            return this.BeginInvoke("bladeUpdate_task", new object[] {lblade, password}, callback, asyncState);
        }
        
        public pxeTask EndbladeUpdate_task(System.IAsyncResult asyncResult) {
            // Errors of the call are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void bladeUpdate_taskAsync(pxeBladeSystem lblade, string password) {
            // Null userState.
            this.bladeUpdate_taskAsync(lblade, password, null);
        }
        
        public void bladeUpdate_taskAsync(pxeBladeSystem lblade, string password, object userState) {
            // Built once per proxy instance.
            if ((this.bladeUpdate_taskOperationCompleted == null)) {
                this.bladeUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbladeUpdate_taskOperationCompleted);
            }
            // Queues the request and returns.
            this.InvokeAsync("bladeUpdate_task", new object[] {lblade, password}, this.bladeUpdate_taskOperationCompleted, userState);
        }
        
        private void OnbladeUpdate_taskOperationCompleted(object arg) {
            // The relay is a no-op without a subscriber.
            if ((this.bladeUpdate_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are handed to the handler rather than thrown.
                this.bladeUpdate_taskCompleted(this, new bladeUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the Guid, like bladeRemove, and gets a pxeTask back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/bladeRemove_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask bladeRemove_task(System.Guid lblade) {
            // Example: bladeRemove_task(g) sends {g}.
            object[] results = this.Invoke("bladeRemove_task", new object[] {lblade});
            // A null reply element yields a null pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginbladeRemove_task(System.Guid lblade, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the same single Guid.
            return this.BeginInvoke("bladeRemove_task", new object[] {lblade}, callback, asyncState);
        }
        
        public pxeTask EndbladeRemove_task(System.IAsyncResult asyncResult) {
            // Pair with BeginbladeRemove_task.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void bladeRemove_taskAsync(System.Guid lblade) {
            // Null userState.
            this.bladeRemove_taskAsync(lblade, null);
        }
        
        public void bladeRemove_taskAsync(System.Guid lblade, object userState) {
            // Delegate made on first use.
            if ((this.bladeRemove_taskOperationCompleted == null)) {
                this.bladeRemove_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbladeRemove_taskOperationCompleted);
            }
            // The Guid is captured when the call is queued.
            this.InvokeAsync("bladeRemove_task", new object[] {lblade}, this.bladeRemove_taskOperationCompleted, userState);
        }
        
        private void OnbladeRemove_taskOperationCompleted(object arg) {
            // Without a handler the reply is discarded.
            if ((this.bladeRemove_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState lets the handler match this reply to its request.
                this.bladeRemove_taskCompleted(this, new bladeRemove_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Flag first, then Guid, matching bladeEnable; the reply is a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/bladeEnable_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask bladeEnable_task(bool lenable, System.Guid lblade) {
            // The order {lenable, lblade} must match the parameter list.
            object[] results = this.Invoke("bladeEnable_task", new object[] {lenable, lblade});
            // A reference cast, so a null element 0 gives null.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginbladeEnable_task(bool lenable, System.Guid lblade, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of bladeEnable_task with the same two values.
            return this.BeginInvoke("bladeEnable_task", new object[] {lenable, lblade}, callback, asyncState);
        }
        
        public pxeTask EndbladeEnable_task(System.IAsyncResult asyncResult) {
            // Throws the call's error instead of returning.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void bladeEnable_taskAsync(bool lenable, System.Guid lblade) {
            // Forwards with a null userState.
            this.bladeEnable_taskAsync(lenable, lblade, null);
        }
        
        public void bladeEnable_taskAsync(bool lenable, System.Guid lblade, object userState) {
            // Shared by every bladeEnable_taskAsync call on this proxy.
            if ((this.bladeEnable_taskOperationCompleted == null)) {
                this.bladeEnable_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbladeEnable_taskOperationCompleted);
            }
            // Returns at once; the outcome comes through bladeEnable_taskCompleted.
            this.InvokeAsync("bladeEnable_task", new object[] {lenable, lblade}, this.bladeEnable_taskOperationCompleted, userState);
        }
        
        private void OnbladeEnable_taskOperationCompleted(object arg) {
            // Raised only when a handler is attached.
            if ((this.bladeEnable_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the reply array, error, cancel flag and userState on to
                // bladeEnable_taskCompletedEventArgs.
                this.bladeEnable_taskCompleted(this, new bladeEnable_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
