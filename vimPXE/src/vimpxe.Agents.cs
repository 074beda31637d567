/*
 * Client proxy methods for a SOAP web service's agent operations, added to the partial vimpxe
 * class, which derives from SoapHttpClientProtocol. Operations come in up to four forms, and each
 * form goes through the base class: a blocking call via Invoke, a Begin/End pair via BeginInvoke
 * and EndInvoke, and an event-based Async overload pair via InvokeAsync. For the Async form, a
 * private On…Completed callback repackages the outcome and raises the matching …Completed event.
 * Several operations come as pairs, where the …_task twin sends a separately named SOAP operation
 * with the same arguments and returns a pxeTask instead of the direct value. The only state shared
 * across calls is the class's lazily created SendOrPostCallback fields and its completion events;
 * the base class handles XML serialization, the endpoint URL and HTTP transport.
 */
namespace vimPXE {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAgentIsOnline_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setAgentIsOnline_task() {
            // Invoke looks up this class's method by the name string, so the string must stay
            // equal to the C# method name; renaming one without the other breaks the call at run
            // time. An empty argument array matches the method's empty parameter list. The call
            // blocks until the reply arrives, and a SOAP fault surfaces here as an exception.
            object[] results = this.Invoke("setAgentIsOnline_task", new object[0]);
            // The deserialized return value is always the first element of the results array; out
            // or ref parameters, if there were any, would follow it.
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Returns at once without waiting for the reply. The callback, if given, runs when the
        /// call finishes, and the returned IAsyncResult must later be passed to
        /// EndsetAgentIsOnline_task to collect the result.
        /// </summary>
        public System.IAsyncResult BeginsetAgentIsOnline_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setAgentIsOnline_task", new object[0], callback, asyncState);
        }
        
        public pxeTask EndsetAgentIsOnline_task(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call started by the matching Begin method if it has not
            // finished yet, and rethrows any transport error or SOAP fault at this point rather
            // than on the background thread.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with a null user state, so the completion event cannot tell this
        /// call apart from other pending calls by user state.
        /// </summary>
        public void setAgentIsOnline_taskAsync() {
            this.setAgentIsOnline_taskAsync(null);
        }
        
        public void setAgentIsOnline_taskAsync(object userState) {
            // The delegate is created on first use and then reused by every later async call on
            // this instance, which avoids a new allocation each time.
            if ((this.setAgentIsOnline_taskOperationCompleted == null)) {
                this.setAgentIsOnline_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAgentIsOnline_taskOperationCompleted);
            }
            // InvokeAsync returns immediately. The base class posts the completion through the
            // synchronization context captured at this call, so in a UI application the …Completed
            // event is raised on the calling thread. The userState also identifies the call for
            // CancelAsync.
            this.InvokeAsync("setAgentIsOnline_task", new object[0], this.setAgentIsOnline_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the event-based form; arg is always the InvokeCompletedEventArgs
        /// built by the base class.
        /// </summary>
        private void OnsetAgentIsOnline_taskOperationCompleted(object arg) {
            // With no subscribers the outcome is dropped, and that includes any error, so a failed
            // call started through the Async form goes unnoticed unless someone handles
            // setAgentIsOnline_taskCompleted.
            if ((this.setAgentIsOnline_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event arguments carry the raw results array together with the error,
                // the cancellation flag and the caller's user state, so handlers should check
                // Error and Cancelled before reading the result.
                this.setAgentIsOnline_taskCompleted(this, new setAgentIsOnline_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAgentState", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setAgentState(pxeAgentStatus lstatus) {
            // The single argument is serialized as a child element named lstatus inside the
            // wrapped setAgentState request; the array position must match the parameter's
            // position in the method signature.
            object[] results = this.Invoke("setAgentState", new object[] {
                        lstatus});
            // The first result is unboxed to bool, so the reply must carry a boolean value for
            // this cast to succeed.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begin form of setAgentState; the same lstatus array is sent, and EndsetAgentState must
        /// be called with the returned IAsyncResult to get the bool and observe any fault.
        /// </summary>
        public System.IAsyncResult BeginsetAgentState(pxeAgentStatus lstatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setAgentState", new object[] {
                        lstatus}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the setAgentState reply is in, then unboxes the first result as the boolean
        /// answer.
        /// </summary>
        public bool EndsetAgentState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload below.
        /// </summary>
        public void setAgentStateAsync(pxeAgentStatus lstatus) {
            this.setAgentStateAsync(lstatus, null);
        }
        
        public void setAgentStateAsync(pxeAgentStatus lstatus, object userState) {
            // Same lazy, once-per-instance delegate creation as above, with a separate field per
            // operation so completions route to the right event.
            if ((this.setAgentStateOperationCompleted == null)) {
                this.setAgentStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAgentStateOperationCompleted);
            }
            this.InvokeAsync("setAgentState", new object[] {
                        lstatus}, this.setAgentStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setAgentStateCompleted only when there is a subscriber; otherwise the result and
        /// any error are discarded.
        /// </summary>
        private void OnsetAgentStateOperationCompleted(object arg) {
            if ((this.setAgentStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setAgentStateCompleted(this, new setAgentStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The _task twin of setAgentState: same argument, different SOAP action, and the reply is
        /// read as a pxeTask object rather than a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAgentState_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask setAgentState_task(pxeAgentStatus lstatus) {
            // Sends lstatus exactly as setAgentState does; only the operation name differs, so
            // both share the serialization of pxeAgentStatus.
            object[] results = this.Invoke("setAgentState_task", new object[] {
                        lstatus});
            // A reference-type cast, so an absent return element would yield null here rather than
            // throw.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginsetAgentState_task(pxeAgentStatus lstatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setAgentState_task", new object[] {
                        lstatus}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the pxeTask from a call started by BeginsetAgentState_task; using an
        /// IAsyncResult from another operation's Begin method would produce results of the wrong
        /// shape for this cast.
        /// </summary>
        public pxeTask EndsetAgentState_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void setAgentState_taskAsync(pxeAgentStatus lstatus) {
            this.setAgentState_taskAsync(lstatus, null);
        }
        
        /// <summary>
        /// Event-based form of setAgentState_task, with the same delegate caching and user-state
        /// rules as the other Async overloads.
        /// </summary>
        public void setAgentState_taskAsync(pxeAgentStatus lstatus, object userState) {
            if ((this.setAgentState_taskOperationCompleted == null)) {
                this.setAgentState_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAgentState_taskOperationCompleted);
            }
            this.InvokeAsync("setAgentState_task", new object[] {
                        lstatus}, this.setAgentState_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in setAgentState_taskCompletedEventArgs and raises the event when
        /// someone is subscribed.
        /// </summary>
        private void OnsetAgentState_taskOperationCompleted(object arg) {
            if ((this.setAgentState_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setAgentState_taskCompleted(this, new setAgentState_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Operations from here on take the agent's Guid as their only argument, except getAgents
        /// and getAgents_task, which take none, and sendAgentCommand, which adds a directive.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentExist", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool agentExist(System.Guid lguid) {
            // The Guid is serialized by the XML serializer in its standard hyphenated text form as
            // the lguid element.
            object[] results = this.Invoke("agentExist", new object[] {
                        lguid});
            // Unboxes the boolean returned by agentExist.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begin form of agentExist; the reply's bool is only read through EndagentExist.
        /// </summary>
        public System.IAsyncResult BeginagentExist(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("agentExist", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the agentExist call if needed and rethrows any failure before the result is
        /// unboxed.
        /// </summary>
        public bool EndagentExist(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void agentExistAsync(System.Guid lguid) {
            this.agentExistAsync(lguid, null);
        }
        
        /// <summary>
        /// Starts agentExist without blocking; the answer arrives through agentExistCompleted on
        /// the captured synchronization context.
        /// </summary>
        public void agentExistAsync(System.Guid lguid, object userState) {
            if ((this.agentExistOperationCompleted == null)) {
                this.agentExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentExistOperationCompleted);
            }
            this.InvokeAsync("agentExist", new object[] {
                        lguid}, this.agentExistOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises agentExistCompleted only when it has subscribers; the boolean stays inside the
        /// results array carried by the event arguments.
        /// </summary>
        private void OnagentExistOperationCompleted(object arg) {
            if ((this.agentExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentExistCompleted(this, new agentExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same Guid argument as agentExist, sent under the agentExist_task action, with a pxeTask
        /// reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentExist_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask agentExist_task(System.Guid lguid) {
            object[] results = this.Invoke("agentExist_task", new object[] {
                        lguid});
            // Reference cast of the first result to pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginagentExist_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("agentExist_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends an agentExist_task call started with BeginagentExist_task and returns its pxeTask.
        /// </summary>
        public pxeTask EndagentExist_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void agentExist_taskAsync(System.Guid lguid) {
            this.agentExist_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Caches its own completion delegate in a field separate from agentExist, so the two
        /// operations' results never cross events.
        /// </summary>
        public void agentExist_taskAsync(System.Guid lguid, object userState) {
            if ((this.agentExist_taskOperationCompleted == null)) {
                this.agentExist_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentExist_taskOperationCompleted);
            }
            this.InvokeAsync("agentExist_task", new object[] {
                        lguid}, this.agentExist_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to agentExist_taskCompleted when handled and drops it otherwise.
        /// </summary>
        private void OnagentExist_taskOperationCompleted(object arg) {
            if ((this.agentExist_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentExist_taskCompleted(this, new agentExist_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// agentRemove sends the agent Guid and returns the service's bool reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentRemove", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool agentRemove(System.Guid lguid) {
            // The lguid value is the only element inside the wrapped agentRemove request.
            object[] results = this.Invoke("agentRemove", new object[] {
                        lguid});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginagentRemove(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Begin form of agentRemove; failures only surface when EndagentRemove is called.
            return this.BeginInvoke("agentRemove", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the removal reply is in and unboxes its boolean.
        /// </summary>
        public bool EndagentRemove(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void agentRemoveAsync(System.Guid lguid) {
            this.agentRemoveAsync(lguid, null);
        }
        
        /// <summary>
        /// Event-based agentRemove; a caller that needs to cancel it later passes a distinct
        /// userState and uses that object with CancelAsync.
        /// </summary>
        public void agentRemoveAsync(System.Guid lguid, object userState) {
            if ((this.agentRemoveOperationCompleted == null)) {
                this.agentRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentRemoveOperationCompleted);
            }
            this.InvokeAsync("agentRemove", new object[] {
                        lguid}, this.agentRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises agentRemoveCompleted with the removal result, error and user state, and does
        /// nothing when there is no handler.
        /// </summary>
        private void OnagentRemoveOperationCompleted(object arg) {
            if ((this.agentRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentRemoveCompleted(this, new agentRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The _task twin of agentRemove, returning a pxeTask for the same Guid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentRemove_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask agentRemove_task(System.Guid lguid) {
            object[] results = this.Invoke("agentRemove_task", new object[] {
                        lguid});
            // First result read as pxeTask; a null reference passes through unchanged.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BeginagentRemove_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("agentRemove_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BeginagentRemove_task call and returns its pxeTask.
        /// </summary>
        public pxeTask EndagentRemove_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void agentRemove_taskAsync(System.Guid lguid) {
            this.agentRemove_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Lazily creates the agentRemove_task completion delegate and then starts the call without
        /// blocking.
        /// </summary>
        public void agentRemove_taskAsync(System.Guid lguid, object userState) {
            if ((this.agentRemove_taskOperationCompleted == null)) {
                this.agentRemove_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentRemove_taskOperationCompleted);
            }
            this.InvokeAsync("agentRemove_task", new object[] {
                        lguid}, this.agentRemove_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the agentRemove_task outcome to its own event when subscribed.
        /// </summary>
        private void OnagentRemove_taskOperationCompleted(object arg) {
            if ((this.agentRemove_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentRemove_taskCompleted(this, new agentRemove_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getAgent returns a full pxeAgent object for the Guid, deserialized from the reply's
        /// wrapped return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgent", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeAgent getAgent(System.Guid lguid) {
            object[] results = this.Invoke("getAgent", new object[] {
                        lguid});
            // Reference cast of the deserialized object; a missing agent element in the reply
            // would give null here rather than an exception.
            return ((pxeAgent)(results[0]));
        }
        
        /// <summary>
        /// Begin form of getAgent; the pxeAgent is only available through EndgetAgent.
        /// </summary>
        public System.IAsyncResult BegingetAgent(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgent", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the getAgent reply and returns the deserialized pxeAgent.
        /// </summary>
        public pxeAgent EndgetAgent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeAgent)(results[0]));
        }
        
        public void getAgentAsync(System.Guid lguid) {
            this.getAgentAsync(lguid, null);
        }
        
        /// <summary>
        /// Event-based getAgent; the pxeAgent travels inside getAgentCompletedEventArgs.
        /// </summary>
        public void getAgentAsync(System.Guid lguid, object userState) {
            if ((this.getAgentOperationCompleted == null)) {
                this.getAgentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgentOperationCompleted);
            }
            this.InvokeAsync("getAgent", new object[] {
                        lguid}, this.getAgentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getAgentCompleted when there are handlers and otherwise discards the fetched
        /// agent.
        /// </summary>
        private void OngetAgentOperationCompleted(object arg) {
            if ((this.getAgentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgentCompleted(this, new getAgentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike most operations here, the return attribute on the next method sets the reply
        /// element name to pxeAgentDownloaderSettings instead of the default name formed from the
        /// method name, so deserialization reads only an element with that name; it must match the
        /// service's response schema.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgentDownloaderSettings", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("pxeAgentDownloaderSettings")]
        public pxeAgentDownloaderSettings getAgentDownloaderSettings(System.Guid lguid) {
            // The Guid goes out as the lguid element, and the reply's pxeAgentDownloaderSettings
            // element becomes the first result.
            object[] results = this.Invoke("getAgentDownloaderSettings", new object[] {
                        lguid});
            return ((pxeAgentDownloaderSettings)(results[0]));
        }
        
        /// <summary>
        /// Begin form; EndgetAgentDownloaderSettings applies the same element naming when reading
        /// the reply.
        /// </summary>
        public System.IAsyncResult BegingetAgentDownloaderSettings(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentDownloaderSettings", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the settings object from a completed BegingetAgentDownloaderSettings call,
        /// rethrowing any failure.
        /// </summary>
        public pxeAgentDownloaderSettings EndgetAgentDownloaderSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeAgentDownloaderSettings)(results[0]));
        }
        
        public void getAgentDownloaderSettingsAsync(System.Guid lguid) {
            this.getAgentDownloaderSettingsAsync(lguid, null);
        }
        
        /// <summary>
        /// Event-based fetch of the downloader settings, with the usual once-per-instance delegate
        /// caching.
        /// </summary>
        public void getAgentDownloaderSettingsAsync(System.Guid lguid, object userState) {
            if ((this.getAgentDownloaderSettingsOperationCompleted == null)) {
                this.getAgentDownloaderSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgentDownloaderSettingsOperationCompleted);
            }
            this.InvokeAsync("getAgentDownloaderSettings", new object[] {
                        lguid}, this.getAgentDownloaderSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getAgentDownloaderSettingsCompleted with the settings and status when someone is
        /// listening.
        /// </summary>
        private void OngetAgentDownloaderSettingsOperationCompleted(object arg) {
            if ((this.getAgentDownloaderSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgentDownloaderSettingsCompleted(this, new getAgentDownloaderSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The _task twin of getAgentDownloaderSettings; it has no custom return element name, so
        /// the reply uses the default naming.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgentDownloaderSettings_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getAgentDownloaderSettings_task(System.Guid lguid) {
            object[] results = this.Invoke("getAgentDownloaderSettings_task", new object[] {
                        lguid});
            // Reads the first result as pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetAgentDownloaderSettings_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentDownloaderSettings_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BegingetAgentDownloaderSettings_task call and returns its pxeTask.
        /// </summary>
        public pxeTask EndgetAgentDownloaderSettings_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getAgentDownloaderSettings_taskAsync(System.Guid lguid) {
            this.getAgentDownloaderSettings_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Starts getAgentDownloaderSettings_task without blocking; the result is delivered through
        /// its own completion event.
        /// </summary>
        public void getAgentDownloaderSettings_taskAsync(System.Guid lguid, object userState) {
            if ((this.getAgentDownloaderSettings_taskOperationCompleted == null)) {
                this.getAgentDownloaderSettings_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgentDownloaderSettings_taskOperationCompleted);
            }
            this.InvokeAsync("getAgentDownloaderSettings_task", new object[] {
                        lguid}, this.getAgentDownloaderSettings_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to getAgentDownloaderSettings_taskCompleted when handled.
        /// </summary>
        private void OngetAgentDownloaderSettings_taskOperationCompleted(object arg) {
            if ((this.getAgentDownloaderSettings_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgentDownloaderSettings_taskCompleted(this, new getAgentDownloaderSettings_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// getAgents takes no arguments and returns every agent the service reports as one array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgents", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeAgent[] getAgents() {
            // No parameters, so an empty argument array is sent and the wrapped request element
            // has no children.
            object[] results = this.Invoke("getAgents", new object[0]);
            // The first result is cast to the array type as a whole; the XML serializer builds the
            // array from the repeated agent elements in the reply.
            return ((pxeAgent[])(results[0]));
        }
        
        /// <summary>
        /// Begin form of getAgents with only the callback and state arguments.
        /// </summary>
        public System.IAsyncResult BegingetAgents(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgents", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Returns the agent array from a completed BegingetAgents call.
        /// </summary>
        public pxeAgent[] EndgetAgents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeAgent[])(results[0]));
        }
        
        public void getAgentsAsync() {
            this.getAgentsAsync(null);
        }
        
        /// <summary>
        /// Event-based getAgents; the null-argument overload above feeds into this one.
        /// </summary>
        public void getAgentsAsync(object userState) {
            if ((this.getAgentsOperationCompleted == null)) {
                this.getAgentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgentsOperationCompleted);
            }
            this.InvokeAsync("getAgents", new object[0], this.getAgentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getAgentsCompleted with the array inside its event arguments, or drops it when
        /// unsubscribed.
        /// </summary>
        private void OngetAgentsOperationCompleted(object arg) {
            if ((this.getAgentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgentsCompleted(this, new getAgentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// As with the downloader settings, the return attribute on the next method names the reply
        /// element pxeAgentSettings rather than the default.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgentSettings", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("pxeAgentSettings")]
        public pxeAgentSettings getAgentSettings(System.Guid lguid) {
            // Sends the agent Guid and reads back the pxeAgentSettings element as the first
            // result.
            object[] results = this.Invoke("getAgentSettings", new object[] {
                        lguid});
            return ((pxeAgentSettings)(results[0]));
        }
        
        /// <summary>
        /// Begin form of getAgentSettings.
        /// </summary>
        public System.IAsyncResult BegingetAgentSettings(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentSettings", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed and returns the settings object, or rethrows the call's error.
        /// </summary>
        public pxeAgentSettings EndgetAgentSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeAgentSettings)(results[0]));
        }
        
        public void getAgentSettingsAsync(System.Guid lguid) {
            this.getAgentSettingsAsync(lguid, null);
        }
        
        /// <summary>
        /// Event-based getAgentSettings, using its own cached completion delegate.
        /// </summary>
        public void getAgentSettingsAsync(System.Guid lguid, object userState) {
            if ((this.getAgentSettingsOperationCompleted == null)) {
                this.getAgentSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgentSettingsOperationCompleted);
            }
            this.InvokeAsync("getAgentSettings", new object[] {
                        lguid}, this.getAgentSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getAgentSettingsCompleted when there are subscribers.
        /// </summary>
        private void OngetAgentSettingsOperationCompleted(object arg) {
            if ((this.getAgentSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgentSettingsCompleted(this, new getAgentSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The _task twin of getAgentSettings, returning a pxeTask under the default reply element
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgentSettings_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getAgentSettings_task(System.Guid lguid) {
            object[] results = this.Invoke("getAgentSettings_task", new object[] {
                        lguid});
            // First result read as pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetAgentSettings_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgentSettings_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BegingetAgentSettings_task call.
        /// </summary>
        public pxeTask EndgetAgentSettings_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getAgentSettings_taskAsync(System.Guid lguid) {
            this.getAgentSettings_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Starts getAgentSettings_task asynchronously through InvokeAsync.
        /// </summary>
        public void getAgentSettings_taskAsync(System.Guid lguid, object userState) {
            if ((this.getAgentSettings_taskOperationCompleted == null)) {
                this.getAgentSettings_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgentSettings_taskOperationCompleted);
            }
            this.InvokeAsync("getAgentSettings_task", new object[] {
                        lguid}, this.getAgentSettings_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the getAgentSettings_task result to its event when handled.
        /// </summary>
        private void OngetAgentSettings_taskOperationCompleted(object arg) {
            if ((this.getAgentSettings_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgentSettings_taskCompleted(this, new getAgentSettings_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The _task twin of getAgents; like getAgents it takes no arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgents_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getAgents_task() {
            // An empty argument array is sent for the parameterless operation.
            object[] results = this.Invoke("getAgents_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <summary>
        /// Begin form of getAgents_task, taking only callback and state.
        /// </summary>
        public System.IAsyncResult BegingetAgents_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgents_task", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Returns the pxeTask from a completed BegingetAgents_task call.
        /// </summary>
        public pxeTask EndgetAgents_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getAgents_taskAsync() {
            this.getAgents_taskAsync(null);
        }
        
        /// <summary>
        /// Event-based getAgents_task with lazy delegate creation.
        /// </summary>
        public void getAgents_taskAsync(object userState) {
            if ((this.getAgents_taskOperationCompleted == null)) {
                this.getAgents_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgents_taskOperationCompleted);
            }
            this.InvokeAsync("getAgents_task", new object[0], this.getAgents_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getAgents_taskCompleted when a handler exists.
        /// </summary>
        private void OngetAgents_taskOperationCompleted(object arg) {
            if ((this.getAgents_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgents_taskCompleted(this, new getAgents_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The _task twin of getAgent, sending the same Guid and returning a pxeTask instead of a
        /// pxeAgent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getAgent_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getAgent_task(System.Guid lguid) {
            object[] results = this.Invoke("getAgent_task", new object[] {
                        lguid});
            // Reference cast of the first result to pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        public System.IAsyncResult BegingetAgent_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAgent_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BegingetAgent_task call and returns its pxeTask.
        /// </summary>
        public pxeTask EndgetAgent_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        public void getAgent_taskAsync(System.Guid lguid) {
            this.getAgent_taskAsync(lguid, null);
        }
        
        /// <summary>
        /// Starts getAgent_task without blocking; completion goes to getAgent_taskCompleted.
        /// </summary>
        public void getAgent_taskAsync(System.Guid lguid, object userState) {
            if ((this.getAgent_taskOperationCompleted == null)) {
                this.getAgent_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAgent_taskOperationCompleted);
            }
            this.InvokeAsync("getAgent_task", new object[] {
                        lguid}, this.getAgent_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the getAgent_task outcome when someone is subscribed and drops it otherwise.
        /// </summary>
        private void OngetAgent_taskOperationCompleted(object arg) {
            if ((this.getAgent_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAgent_taskCompleted(this, new getAgent_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// sendAgentCommand is the only operation here with two arguments, and it exposes just the
        /// blocking and Begin/End forms; callers wanting a completion notification pass a callback
        /// to BeginsendAgentCommand.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/sendAgentCommand", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool sendAgentCommand(System.Guid lguid, pxeAgentDirective directive) {
            // Arguments are matched to the method's parameters by position, so lguid must come
            // first and directive second; swapping them would serialize each value under the wrong
            // element name or fail the type check.
            object[] results = this.Invoke("sendAgentCommand", new object[] {
                        lguid,
                        directive});
            // Unboxes the service's boolean reply to the command.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begin form with the same two-argument order; the callback runs when the reply arrives,
        /// and EndsendAgentCommand yields the bool.
        /// </summary>
        public System.IAsyncResult BeginsendAgentCommand(System.Guid lguid, pxeAgentDirective directive, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sendAgentCommand", new object[] {
                        lguid,
                        directive}, callback, asyncState);
        }
        
        public bool EndsendAgentCommand(System.IAsyncResult asyncResult) {
            // Blocks until the command call started by BeginsendAgentCommand finishes, rethrowing
            // any fault before the result is unboxed.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
