/*
 * Sends SOAP requests to a remote service through the SoapHttpClientProtocol base class, for
 * database maintenance, the Anaconda password, log verbosity, host-state schedules, global
 * settings, logon and logoff, connected users and API clients. Each operation has up to three
 * calling styles. A blocking method passes its arguments to Invoke by operation name and casts the
 * first result. A Begin/End pair wraps BeginInvoke and EndInvoke. Async overloads hand InvokeAsync
 * a SendOrPostCallback, created on first use and kept in an instance field, whose private handler
 * raises the matching Completed event. Most operations also have a "_task" twin that returns a
 * pxeTask instead of a bool or array.
 */
namespace vimPXE {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public void maintenanceDBAsync(pxemaintenance lmaintenance, bool repair, bool verbose, object userState) {
            // The callback delegate is created only on the first async call and then reused by
            // every later call on this instance. Concurrent calls therefore share one handler and
            // are told apart only by the userState they carry.
            if ((this.maintenanceDBOperationCompleted == null)) {
                this.maintenanceDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmaintenanceDBOperationCompleted);
            }
            // InvokeAsync returns at once, and completion is posted back to the synchronization
            // context that was current when this line ran. The string must stay equal to the name
            // of the proxy method that holds the SOAP mapping. The three arguments must stay in
            // that method's parameter order, because they are serialized by position.
            this.InvokeAsync("maintenanceDB", new object[] {
                        lmaintenance,
                        repair,
                        verbose}, this.maintenanceDBOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the base class's InvokeCompletedEventArgs boxed as object, so the cast below
        /// depends on this method being reached only through the callback built above.
        /// </summary>
        private void OnmaintenanceDBOperationCompleted(object arg) {
            // If no handler is subscribed, the result and any error are dropped and nothing is
            // thrown, so a call made with no subscriber is fire-and-forget.
            if ((this.maintenanceDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Failure and cancellation travel in Error and Cancelled instead of being thrown.
                // A handler should therefore check them before reading the result from the typed
                // args.
                this.maintenanceDBCompleted(this, new maintenanceDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped style puts the request in one element named after the
        /// operation, with one child per parameter named as the C# parameters are. Renaming
        /// lmaintenance, repair or verbose changes the XML sent unless the server accepts the new
        /// names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/maintenanceDB_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask maintenanceDB_task(pxemaintenance lmaintenance, bool repair, bool verbose) {
            // Invoke blocks the calling thread until the response arrives or the base class's
            // Timeout elapses. A SOAP fault from the server surfaces as a SoapException, and a
            // transport failure surfaces as a WebException.
            object[] results = this.Invoke("maintenanceDB_task", new object[] {
                        lmaintenance,
                        repair,
                        verbose});
            // The result array holds the return value first and then any out or ref values, which
            // this operation does not have. Casting a null element to the pxeTask class yields
            // null rather than throwing.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmaintenanceDB_task(pxemaintenance lmaintenance, bool repair, bool verbose, System.AsyncCallback callback, object asyncState) {
            // Returns as soon as the request is started. The callback is not marshalled to the
            // caller's synchronization context, unlike the Async overloads, so UI code must
            // marshal it itself.
            return this.BeginInvoke("maintenanceDB_task", new object[] {
                        lmaintenance,
                        repair,
                        verbose}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndmaintenanceDB_task(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished and rethrows any exception from the
            // call here. The asyncResult must come from BeginmaintenanceDB_task, because the first
            // result is cast to pxeTask.
            object[] results = this.EndInvoke(asyncResult);
            // Same extraction as the blocking form: element 0 is the return value, and a null
            // yields a null pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void maintenanceDB_taskAsync(pxemaintenance lmaintenance, bool repair, bool verbose) {
            // Passes a null userState, so the completed event carries no token to tell this call
            // apart from others of the same operation.
            this.maintenanceDB_taskAsync(lmaintenance, repair, verbose, null);
        }
        
        /// <remarks/>
        public void maintenanceDB_taskAsync(pxemaintenance lmaintenance, bool repair, bool verbose, object userState) {
            // The first call to this overload fixes the delegate stored in the field, and every
            // later maintenanceDB_task async call reuses it.
            if ((this.maintenanceDB_taskOperationCompleted == null)) {
                this.maintenanceDB_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmaintenanceDB_taskOperationCompleted);
            }
            // userState comes back unchanged in the completed event args, and the base class's
            // CancelAsync takes the same object to cancel this call.
            this.InvokeAsync("maintenanceDB_task", new object[] {
                        lmaintenance,
                        repair,
                        verbose}, this.maintenanceDB_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Builds the typed maintenanceDB_taskCompletedEventArgs from the generic args so
        /// subscribers get a result typed as pxeTask.
        /// </summary>
        private void OnmaintenanceDB_taskOperationCompleted(object arg) {
            // With no subscriber, the pxeTask the server returned is lost.
            if ((this.maintenanceDB_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied through in that order,
                // matching the constructor's parameter order.
                this.maintenanceDB_taskCompleted(this, new maintenanceDB_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding as the other operations here. The single child element is
        /// named password after the parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAnacondaPassword", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setAnacondaPassword(string password) {
            // The password string is placed in the request body as the only argument.
            object[] results = this.Invoke("setAnacondaPassword", new object[] {
                        password});
            // The cast unboxes the first result to bool. A null element would throw
            // NullReferenceException instead of giving false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetAnacondaPassword(string password, System.AsyncCallback callback, object asyncState) {
            // Starts the same request as setAnacondaPassword without blocking, and the caller must
            // later pass the returned IAsyncResult to EndsetAnacondaPassword.
            return this.BeginInvoke("setAnacondaPassword", new object[] {
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetAnacondaPassword(System.IAsyncResult asyncResult) {
            // Any fault or transport error from the call is rethrown here, not in Begin.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the first result. A mismatched IAsyncResult from another operation would
            // make this cast fail if its result is not a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setAnacondaPasswordAsync(string password) {
            // Delegates with a null userState, so results of overlapping calls can't be matched to
            // their callers.
            this.setAnacondaPasswordAsync(password, null);
        }
        
        /// <remarks/>
        public void setAnacondaPasswordAsync(string password, object userState) {
            // The callback is created lazily and cached in the field, and all later
            // setAnacondaPassword async calls share it.
            if ((this.setAnacondaPasswordOperationCompleted == null)) {
                this.setAnacondaPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAnacondaPasswordOperationCompleted);
            }
            // The password is serialized on this thread, so changes to the string variable after
            // this call do not affect the request.
            this.InvokeAsync("setAnacondaPassword", new object[] {
                        password}, this.setAnacondaPasswordOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured synchronization context, so a UI handler can touch controls
        /// directly.
        /// </summary>
        private void OnsetAnacondaPasswordOperationCompleted(object arg) {
            // A missing subscriber silently discards both the bool result and any error.
            if ((this.setAnacondaPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results in setAnacondaPasswordCompletedEventArgs, keeping the
                // caller's userState.
                this.setAnacondaPasswordCompleted(this, new setAnacondaPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The "_task" form of the password operation is mapped to its own SOAP action. It takes
        /// the same single password element but declares a pxeTask response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAnacondaPassword_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setAnacondaPassword_task(string password) {
            // The operation name must match this method's name so the base class finds the mapping
            // declared by the attribute above.
            object[] results = this.Invoke("setAnacondaPassword_task", new object[] {
                        password});
            // Returns the deserialized pxeTask, or null if element 0 is null.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetAnacondaPassword_task(string password, System.AsyncCallback callback, object asyncState) {
            // Begins the password task request. The IAsyncResult must be handed to
            // EndsetAnacondaPassword_task, not to EndsetAnacondaPassword.
            return this.BeginInvoke("setAnacondaPassword_task", new object[] {
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetAnacondaPassword_task(System.IAsyncResult asyncResult) {
            // Blocks until completion if needed and rethrows any error raised during the call.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to pxeTask, which is the only value this response carries.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setAnacondaPassword_taskAsync(string password) {
            // Null userState means the completed event can't tell overlapping calls apart.
            this.setAnacondaPassword_taskAsync(password, null);
        }
        
        /// <remarks/>
        public void setAnacondaPassword_taskAsync(string password, object userState) {
            // The delegate is created once per instance and kept for every later async call of
            // this operation.
            if ((this.setAnacondaPassword_taskOperationCompleted == null)) {
                this.setAnacondaPassword_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAnacondaPassword_taskOperationCompleted);
            }
            // Queues the request and returns. Completion arrives through
            // OnsetAnacondaPassword_taskOperationCompleted on the captured context.
            this.InvokeAsync("setAnacondaPassword_task", new object[] {
                        password}, this.setAnacondaPassword_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the generic completion args into the typed form for
        /// setAnacondaPassword_taskCompleted.
        /// </summary>
        private void OnsetAnacondaPassword_taskOperationCompleted(object arg) {
            // When no handler is attached, the pxeTask result and any exception are dropped.
            if ((this.setAnacondaPassword_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry Error and Cancelled as passed in, so a failed call still
                // raises the event.
                this.setAnacondaPassword_taskCompleted(this, new setAnacondaPassword_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request body has one child element, logVerbosity, holding the serialized
        /// pxeLogVerbosity value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setLogVerbosity", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setLogVerbosity(pxeLogVerbosity logVerbosity) {
            // The argument array holds exactly one element, in the order of the mapped method's
            // parameters.
            object[] results = this.Invoke("setLogVerbosity", new object[] {
                        logVerbosity});
            // Unboxes the first result to bool, and a null element throws NullReferenceException.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetLogVerbosity(pxeLogVerbosity logVerbosity, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of setLogVerbosity. The returned handle must reach
            // EndsetLogVerbosity to collect the result or error.
            return this.BeginInvoke("setLogVerbosity", new object[] {
                        logVerbosity}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetLogVerbosity(System.IAsyncResult asyncResult) {
            // Rethrows here any SoapException or WebException raised while the call ran.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setLogVerbosityAsync(pxeLogVerbosity logVerbosity) {
            // Overload without a token; it forwards null as the userState.
            this.setLogVerbosityAsync(logVerbosity, null);
        }
        
        /// <remarks/>
        public void setLogVerbosityAsync(pxeLogVerbosity logVerbosity, object userState) {
            // The cached callback is created on the first call and then reused.
            if ((this.setLogVerbosityOperationCompleted == null)) {
                this.setLogVerbosityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetLogVerbosityOperationCompleted);
            }
            // The verbosity value is serialized into the request before this method returns.
            this.InvokeAsync("setLogVerbosity", new object[] {
                        logVerbosity}, this.setLogVerbosityOperationCompleted, userState);
        }

        /// <summary>
        /// Invoked through the cached SendOrPostCallback when the request finishes, fails or is
        /// cancelled.
        /// </summary>
        private void OnsetLogVerbosityOperationCompleted(object arg) {
            // The event is raised only when a handler is attached; otherwise the outcome is
            // discarded.
            if ((this.setLogVerbosityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive setLogVerbosityCompletedEventArgs holding the raw result
                // array, error, cancel flag and userState.
                this.setLogVerbosityCompleted(this, new setLogVerbosityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The "_task" twin of setLogVerbosity sends the same single argument under its own SOAP
        /// action and returns a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setLogVerbosity_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setLogVerbosity_task(pxeLogVerbosity logVerbosity) {
            // The name string and the method name must stay identical for the base class lookup to
            // succeed.
            object[] results = this.Invoke("setLogVerbosity_task", new object[] {
                        logVerbosity});
            // Element 0 is the task object, and a null element comes back as a null reference.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetLogVerbosity_task(pxeLogVerbosity logVerbosity, System.AsyncCallback callback, object asyncState) {
            // Starts the verbosity task call. Finish it with EndsetLogVerbosity_task using the
            // returned IAsyncResult.
            return this.BeginInvoke("setLogVerbosity_task", new object[] {
                        logVerbosity}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetLogVerbosity_task(System.IAsyncResult asyncResult) {
            // Waits for completion if needed and rethrows any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setLogVerbosity_taskAsync(pxeLogVerbosity logVerbosity) {
            // Forwards with a null userState.
            this.setLogVerbosity_taskAsync(logVerbosity, null);
        }
        
        /// <remarks/>
        public void setLogVerbosity_taskAsync(pxeLogVerbosity logVerbosity, object userState) {
            // The first async call fixes the delegate, and later calls reuse it.
            if ((this.setLogVerbosity_taskOperationCompleted == null)) {
                this.setLogVerbosity_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetLogVerbosity_taskOperationCompleted);
            }
            // Returns immediately, and the result is delivered through
            // setLogVerbosity_taskCompleted.
            this.InvokeAsync("setLogVerbosity_task", new object[] {
                        logVerbosity}, this.setLogVerbosity_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the synchronization context captured at InvokeAsync time.
        /// </summary>
        private void OnsetLogVerbosity_taskOperationCompleted(object arg) {
            // Without a subscriber, nothing is raised and the result is lost.
            if ((this.setLogVerbosity_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into the typed args in constructor order.
                this.setLogVerbosity_taskCompleted(this, new setLogVerbosity_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The request wraps one lStateSchedule element built from the pxeHostStateSchedule object
        /// by XML serialization.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setScheduleHostState", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setScheduleHostState(pxeHostStateSchedule lStateSchedule) {
            // The schedule object is serialized during this call, so later changes to it are not
            // sent.
            object[] results = this.Invoke("setScheduleHostState", new object[] {
                        lStateSchedule});
            // Unboxes the first result to bool, and a null element would throw
            // NullReferenceException.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetScheduleHostState(pxeHostStateSchedule lStateSchedule, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form. The result or error is collected only by EndsetScheduleHostState.
            return this.BeginInvoke("setScheduleHostState", new object[] {
                        lStateSchedule}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetScheduleHostState(System.IAsyncResult asyncResult) {
            // Any exception from the request is raised here when the call is ended.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setScheduleHostStateAsync(pxeHostStateSchedule lStateSchedule) {
            // Uses a null userState, so overlapping calls of this operation can't be told apart in
            // the event.
            this.setScheduleHostStateAsync(lStateSchedule, null);
        }
        
        /// <remarks/>
        public void setScheduleHostStateAsync(pxeHostStateSchedule lStateSchedule, object userState) {
            // Lazily creates and caches the completion delegate for this operation.
            if ((this.setScheduleHostStateOperationCompleted == null)) {
                this.setScheduleHostStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetScheduleHostStateOperationCompleted);
            }
            // Queues the schedule request, and the outcome arrives through
            // setScheduleHostStateCompleted.
            this.InvokeAsync("setScheduleHostState", new object[] {
                        lStateSchedule}, this.setScheduleHostStateOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the generic completion args into setScheduleHostStateCompletedEventArgs.
        /// </summary>
        private void OnsetScheduleHostStateOperationCompleted(object arg) {
            // The check skips raising the event when there are no handlers, which drops any error
            // as well.
            if ((this.setScheduleHostStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setScheduleHostStateCompleted(this, new setScheduleHostStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task variant of the schedule operation, with the same single argument and a pxeTask
        /// response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setScheduleHostState_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setScheduleHostState_task(pxeHostStateSchedule lStateSchedule) {
            // Sends one argument, named as in the mapped method's signature.
            object[] results = this.Invoke("setScheduleHostState_task", new object[] {
                        lStateSchedule});
            // Returns the pxeTask from element 0, or null if the response gave none.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetScheduleHostState_task(pxeHostStateSchedule lStateSchedule, System.AsyncCallback callback, object asyncState) {
            // Starts the schedule task call; pair it with EndsetScheduleHostState_task.
            return this.BeginInvoke("setScheduleHostState_task", new object[] {
                        lStateSchedule}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetScheduleHostState_task(System.IAsyncResult asyncResult) {
            // Rethrows any error and otherwise returns the result array.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setScheduleHostState_taskAsync(pxeHostStateSchedule lStateSchedule) {
            // Delegates with null as the userState token.
            this.setScheduleHostState_taskAsync(lStateSchedule, null);
        }
        
        /// <remarks/>
        public void setScheduleHostState_taskAsync(pxeHostStateSchedule lStateSchedule, object userState) {
            // The delegate is built on first use and kept for every later call.
            if ((this.setScheduleHostState_taskOperationCompleted == null)) {
                this.setScheduleHostState_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetScheduleHostState_taskOperationCompleted);
            }
            // Returns at once, and completion raises setScheduleHostState_taskCompleted if a
            // handler exists.
            this.InvokeAsync("setScheduleHostState_task", new object[] {
                        lStateSchedule}, this.setScheduleHostState_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Called on the captured context once the request finishes in any way.
        /// </summary>
        private void OnsetScheduleHostState_taskOperationCompleted(object arg) {
            if ((this.setScheduleHostState_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results, error, cancel flag and userState unchanged to the typed
                // args.
                this.setScheduleHostState_taskCompleted(this, new setScheduleHostState_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter shares its name with its type, pxeGlobalSettings, and that name becomes
        /// the child element in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setSettings", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setSettings(pxeGlobalSettings pxeGlobalSettings) {
            // The whole settings object is serialized into the request as its only argument.
            object[] results = this.Invoke("setSettings", new object[] {
                        pxeGlobalSettings});
            // Unboxes the first result to bool, which throws on a null element rather than
            // yielding false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetSettings(pxeGlobalSettings pxeGlobalSettings, System.AsyncCallback callback, object asyncState) {
            // Starts setSettings without blocking, and EndsetSettings collects the outcome.
            return this.BeginInvoke("setSettings", new object[] {
                        pxeGlobalSettings}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetSettings(System.IAsyncResult asyncResult) {
            // Errors from the remote call surface here, when the operation is ended.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setSettingsAsync(pxeGlobalSettings pxeGlobalSettings) {
            // Forwards with a null userState.
            this.setSettingsAsync(pxeGlobalSettings, null);
        }
        
        /// <remarks/>
        public void setSettingsAsync(pxeGlobalSettings pxeGlobalSettings, object userState) {
            // The completion delegate is cached after the first async call.
            if ((this.setSettingsOperationCompleted == null)) {
                this.setSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSettingsOperationCompleted);
            }
            // The settings object is serialized during this call, so it may be changed afterwards
            // without affecting the request.
            this.InvokeAsync("setSettings", new object[] {
                        pxeGlobalSettings}, this.setSettingsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises setSettingsCompleted with the typed args, but only if someone subscribed.
        /// </summary>
        private void OnsetSettingsOperationCompleted(object arg) {
            if ((this.setSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancellation and error state are preserved in the event args instead of being
                // thrown.
                this.setSettingsCompleted(this, new setSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task form of setSettings, with the same settings element and a pxeTask response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setSettings_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setSettings_task(pxeGlobalSettings pxeGlobalSettings) {
            // The operation name and the argument order must match this method's declaration.
            object[] results = this.Invoke("setSettings_task", new object[] {
                        pxeGlobalSettings});
            // The cast to pxeTask passes null through unchanged.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetSettings_task(pxeGlobalSettings pxeGlobalSettings, System.AsyncCallback callback, object asyncState) {
            // Begins the settings task call. End it with EndsetSettings_task, passing the returned
            // handle.
            return this.BeginInvoke("setSettings_task", new object[] {
                        pxeGlobalSettings}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndsetSettings_task(System.IAsyncResult asyncResult) {
            // Blocks until done if the call is still running, then returns or rethrows.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void setSettings_taskAsync(pxeGlobalSettings pxeGlobalSettings) {
            // Forwards a null userState.
            this.setSettings_taskAsync(pxeGlobalSettings, null);
        }
        
        /// <remarks/>
        public void setSettings_taskAsync(pxeGlobalSettings pxeGlobalSettings, object userState) {
            // Created once and reused by every later async call to setSettings_task.
            if ((this.setSettings_taskOperationCompleted == null)) {
                this.setSettings_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSettings_taskOperationCompleted);
            }
            // Asynchronous dispatch, with completion delivered by
            // OnsetSettings_taskOperationCompleted.
            this.InvokeAsync("setSettings_task", new object[] {
                        pxeGlobalSettings}, this.setSettings_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Marshalled to the synchronization context captured when the call started.
        /// </summary>
        private void OnsetSettings_taskOperationCompleted(object arg) {
            if ((this.setSettings_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises setSettings_taskCompleted carrying the raw result array and the call's
                // userState.
                this.setSettings_taskCompleted(this, new setSettings_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A parameterless operation, so the wrapped request element has no children.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/logoff", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool logoff() {
            // Passes an empty argument array, which matches the method's zero parameters.
            object[] results = this.Invoke("logoff", new object[0]);
            // Unboxes the server's bool reply, and a null element would throw
            // NullReferenceException.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginlogoff(System.AsyncCallback callback, object asyncState) {
            // Starts logoff without blocking; call Endlogoff to finish it.
            return this.BeginInvoke("logoff", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endlogoff(System.IAsyncResult asyncResult) {
            // Rethrows any error from the logoff request.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void logoffAsync() {
            // Forwards a null userState.
            this.logoffAsync(null);
        }
        
        /// <remarks/>
        public void logoffAsync(object userState) {
            // The delegate is cached on first use and shared by every later logoff async call.
            if ((this.logoffOperationCompleted == null)) {
                this.logoffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoffOperationCompleted);
            }
            // Sends an empty argument array and returns immediately.
            this.InvokeAsync("logoff", new object[0], this.logoffOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the completion into logoffCompletedEventArgs for subscribers.
        /// </summary>
        private void OnlogoffOperationCompleted(object arg) {
            // If there is no subscriber, the logoff result and any error are not reported.
            if ((this.logoffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.logoffCompleted(this, new logoffCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task form of logoff, taking no arguments and returning a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/logoff_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask logoff_task() {
            // An empty array matches the parameterless signature.
            object[] results = this.Invoke("logoff_task", new object[0]);
            // Returns the pxeTask from element 0, which may be null.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginlogoff_task(System.AsyncCallback callback, object asyncState) {
            // Starts the logoff task call, to be finished with Endlogoff_task.
            return this.BeginInvoke("logoff_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask Endlogoff_task(System.IAsyncResult asyncResult) {
            // Waits if needed and rethrows failures from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void logoff_taskAsync() {
            // Forwards with a null token.
            this.logoff_taskAsync(null);
        }
        
        /// <remarks/>
        public void logoff_taskAsync(object userState) {
            // Builds the callback once and reuses it afterwards.
            if ((this.logoff_taskOperationCompleted == null)) {
                this.logoff_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.Onlogoff_taskOperationCompleted);
            }
            // No arguments are sent, and completion raises logoff_taskCompleted.
            this.InvokeAsync("logoff_task", new object[0], this.logoff_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured synchronization context after the call ends.
        /// </summary>
        private void Onlogoff_taskOperationCompleted(object arg) {
            if ((this.logoff_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the outcome through unchanged into the typed args.
                this.logoff_taskCompleted(this, new logoff_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single luser child element carries the serialized pxeUser supplied by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/logon", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool logon(pxeUser luser) {
            // The pxeUser object is serialized during this call, so later changes to it are not
            // sent.
            object[] results = this.Invoke("logon", new object[] {
                        luser});
            // Unboxes the bool reply, and a null element would throw NullReferenceException rather
            // than read as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginlogon(pxeUser luser, System.AsyncCallback callback, object asyncState) {
            // Non-blocking logon; collect the result with Endlogon.
            return this.BeginInvoke("logon", new object[] {
                        luser}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endlogon(System.IAsyncResult asyncResult) {
            // A fault or transport error from logon is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void logonAsync(pxeUser luser) {
            // Forwards null as userState.
            this.logonAsync(luser, null);
        }
        
        /// <remarks/>
        public void logonAsync(pxeUser luser, object userState) {
            // Lazily caches the logon completion delegate.
            if ((this.logonOperationCompleted == null)) {
                this.logonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogonOperationCompleted);
            }
            // Starts logon, with the outcome delivered through logonCompleted.
            this.InvokeAsync("logon", new object[] {
                        luser}, this.logonOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the completion into logonCompletedEventArgs when a handler exists.
        /// </summary>
        private void OnlogonOperationCompleted(object arg) {
            // The event is skipped when no handler is attached, so a failed logon goes unreported.
            if ((this.logonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.logonCompleted(this, new logonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless query whose reply is deserialized into a pxeUser array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/connectedUsers", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeUser[] connectedUsers() {
            // An empty argument array matches the method having no parameters.
            object[] results = this.Invoke("connectedUsers", new object[0]);
            // Casting a null element to pxeUser[] succeeds and yields null, so callers should
            // check for null before iterating.
            return ((pxeUser[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginconnectedUsers(System.AsyncCallback callback, object asyncState) {
            // Starts the query without blocking; finish with EndconnectedUsers.
            return this.BeginInvoke("connectedUsers", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeUser[] EndconnectedUsers(System.IAsyncResult asyncResult) {
            // Rethrows any error raised during the query.
            object[] results = this.EndInvoke(asyncResult);
            // The result is the same array cast as in the blocking form, and it may be null.
            return ((pxeUser[])(results[0]));
        }
        
        /// <remarks/>
        public void connectedUsersAsync() {
            // Forwards a null userState.
            this.connectedUsersAsync(null);
        }
        
        /// <remarks/>
        public void connectedUsersAsync(object userState) {
            // The delegate is created once and reused by later calls.
            if ((this.connectedUsersOperationCompleted == null)) {
                this.connectedUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconnectedUsersOperationCompleted);
            }
            // Returns immediately, and the array arrives through connectedUsersCompleted.
            this.InvokeAsync("connectedUsers", new object[0], this.connectedUsersOperationCompleted, userState);
        }

        /// <summary>
        /// Builds the typed args so subscribers can read the user array from the raw results.
        /// </summary>
        private void OnconnectedUsersOperationCompleted(object arg) {
            // With no subscriber, the returned array is discarded.
            if ((this.connectedUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.connectedUsersCompleted(this, new connectedUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task form of the connected-users query, returning a pxeTask instead of the array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/connectedUsers_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask connectedUsers_task() {
            // Sends no arguments.
            object[] results = this.Invoke("connectedUsers_task", new object[0]);
            // Returns element 0 as a pxeTask, or null.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginconnectedUsers_task(System.AsyncCallback callback, object asyncState) {
            // Starts the task query; pair it with EndconnectedUsers_task.
            return this.BeginInvoke("connectedUsers_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndconnectedUsers_task(System.IAsyncResult asyncResult) {
            // Waits and rethrows as needed, then returns the raw result array.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void connectedUsers_taskAsync() {
            // Forwards null as the token.
            this.connectedUsers_taskAsync(null);
        }
        
        /// <remarks/>
        public void connectedUsers_taskAsync(object userState) {
            // Caches the callback delegate on first use.
            if ((this.connectedUsers_taskOperationCompleted == null)) {
                this.connectedUsers_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconnectedUsers_taskOperationCompleted);
            }
            // Asynchronous, parameterless dispatch that completes through
            // connectedUsers_taskCompleted.
            this.InvokeAsync("connectedUsers_task", new object[0], this.connectedUsers_taskOperationCompleted, userState);
        }

        /// <summary>
        /// Marshalled to the captured context when the call ends.
        /// </summary>
        private void OnconnectedUsers_taskOperationCompleted(object arg) {
            if ((this.connectedUsers_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion values through unchanged.
                this.connectedUsers_taskCompleted(this, new connectedUsers_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless query returning a pxeApiClient array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getApiClients", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeApiClient[] getApiClients() {
            // An empty argument array matches the zero-parameter signature.
            object[] results = this.Invoke("getApiClients", new object[0]);
            // A null element gives a null array rather than an exception, so callers should check
            // before use.
            return ((pxeApiClient[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetApiClients(System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of getApiClients; finish with EndgetApiClients.
            return this.BeginInvoke("getApiClients", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeApiClient[] EndgetApiClients(System.IAsyncResult asyncResult) {
            // Rethrows any fault or transport error from the query.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeApiClient[])(results[0]));
        }
        
        /// <remarks/>
        public void getApiClientsAsync() {
            // Forwards null as userState.
            this.getApiClientsAsync(null);
        }
        
        /// <remarks/>
        public void getApiClientsAsync(object userState) {
            // Creates the completion delegate once and keeps it.
            if ((this.getApiClientsOperationCompleted == null)) {
                this.getApiClientsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetApiClientsOperationCompleted);
            }
            // Returns at once, and the array is delivered through getApiClientsCompleted.
            this.InvokeAsync("getApiClients", new object[0], this.getApiClientsOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the outcome in getApiClientsCompletedEventArgs.
        /// </summary>
        private void OngetApiClientsOperationCompleted(object arg) {
            // Without a subscriber, the result and any error are discarded.
            if ((this.getApiClientsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getApiClientsCompleted(this, new getApiClientsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Task form of getApiClients, with no arguments and a pxeTask response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getApiClients_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getApiClients_task() {
            // The operation name must equal this method's name for the base class to find the
            // mapping above.
            object[] results = this.Invoke("getApiClients_task", new object[0]);
            // Returns the pxeTask in element 0, or null if the server sent none.
            return ((pxeTask)(results[0]));
        }
    }
}
