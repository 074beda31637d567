namespace vimPXE
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SOAPAction value and the request and response namespaces must match what the service
        /// publishes, or the service will not route the message. With literal use and wrapped
        /// style, the Guid is sent as a child element named lguid inside a configureHost element.
        /// Renaming the parameter therefore changes the message on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/configureHost", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool configureHost(System.Guid lguid) {
            // Invoke looks up this call's SOAP metadata by finding a method with exactly this name
            // on the proxy class. The string and the method name must change together, or the call
            // fails before anything is sent. The call blocks until the response arrives, and a
            // SOAP fault from the service is thrown as a SoapException.
            object[] results = this.Invoke("configureHost", new object[] {
                        lguid});
            // The return value is always the first entry of the results array. Out or ref
            // parameters, if the signature had any, would follow it.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginconfigureHost(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // This returns at once. The callback, if given, runs when the response arrives, and
            // asyncState is carried on the returned IAsyncResult.
            return this.BeginInvoke("configureHost", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndconfigureHost(System.IAsyncResult asyncResult) {
            // This must be given the IAsyncResult returned by BeginconfigureHost. A fault or
            // transport error from the call is thrown here, not from the Begin method. If the call
            // has not finished yet, this blocks until it does.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void configureHostAsync(System.Guid lguid) {
            // With a null user state the completed event still fires, but its handler cannot use
            // the state to tell overlapping calls apart.
            this.configureHostAsync(lguid, null);
        }
        
        /// <remarks/>
        public void configureHostAsync(System.Guid lguid, object userState) {
            // The delegate is created on first use and kept in the field, so every later call
            // reuses the same instance.
            if ((this.configureHostOperationCompleted == null)) {
                this.configureHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconfigureHostOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completed event is
            // raised on that context, for example the UI thread that started the call. The
            // userState also identifies this call if it is later passed to CancelAsync.
            this.InvokeAsync("configureHost", new object[] {
                        lguid}, this.configureHostOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs once for every finished configureHostAsync call, including calls that failed
        /// or were cancelled. The error and the cancel flag are passed on in the event args rather
        /// than thrown.
        /// </summary>
        private void OnconfigureHostOperationCompleted(object arg) {
            // When no handler is attached, the outcome is dropped silently, including any error.
            if ((this.configureHostCompleted != null)) {
                // The cast holds because InvokeAsync always hands its completion callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the raw response array; the typed args class wraps it together with
                // the error, the cancel flag and the caller's user state.
                this.configureHostCompleted(this, new configureHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This has the same layout as configureHost, but the service answers with a pxeTask
        /// instead of a bool. The action and the method name both carry the _task suffix and must
        /// match the service exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/configureHost_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask configureHost_task(System.Guid lguid) {
            object[] results = this.Invoke("configureHost_task", new object[] {
                        lguid});
            // The response element is deserialized into a pxeTask, so its shape follows the XML
            // attributes on that type.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginconfigureHost_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("configureHost_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndconfigureHost_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void configureHost_taskAsync(System.Guid lguid) {
            this.configureHost_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void configureHost_taskAsync(System.Guid lguid, object userState) {
            if ((this.configureHost_taskOperationCompleted == null)) {
                this.configureHost_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconfigureHost_taskOperationCompleted);
            }
            this.InvokeAsync("configureHost_task", new object[] {
                        lguid}, this.configureHost_taskOperationCompleted, userState);
        }
        
        private void OnconfigureHost_taskOperationCompleted(object arg) {
            if ((this.configureHost_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.configureHost_taskCompleted(this, new configureHost_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction and the namespaces must match the service; the Guid goes out as an lguid
        /// element inside a destroyHost wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/destroyHost", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool destroyHost(System.Guid lguid) {
            // This must stay equal to the method name for Invoke to find its metadata.
            object[] results = this.Invoke("destroyHost", new object[] {
                        lguid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindestroyHost(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("destroyHost", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EnddestroyHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void destroyHostAsync(System.Guid lguid) {
            this.destroyHostAsync(lguid, null);
        }
        
        /// <remarks/>
        public void destroyHostAsync(System.Guid lguid, object userState) {
            if ((this.destroyHostOperationCompleted == null)) {
                this.destroyHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OndestroyHostOperationCompleted);
            }
            this.InvokeAsync("destroyHost", new object[] {
                        lguid}, this.destroyHostOperationCompleted, userState);
        }
        
        private void OndestroyHostOperationCompleted(object arg) {
            if ((this.destroyHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.destroyHostCompleted(this, new destroyHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction, the name passed to Invoke and this method's name all read
        /// destroyHostk_task. They must stay identical to each other and to the service's operation
        /// name. If the Invoke string and the method name drift apart, Invoke cannot find its
        /// metadata. If the action drifts from the service, the request is not routed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/destroyHostk_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask destroyHostk_task(System.Guid lguid) {
            // This string must match the method name above character for character, including the
            // k before the suffix.
            object[] results = this.Invoke("destroyHostk_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindestroyHostk_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("destroyHostk_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EnddestroyHostk_task(System.IAsyncResult asyncResult) {
            // Any error from the call surfaces here rather than from BegindestroyHostk_task.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void destroyHostk_taskAsync(System.Guid lguid) {
            this.destroyHostk_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void destroyHostk_taskAsync(System.Guid lguid, object userState) {
            if ((this.destroyHostk_taskOperationCompleted == null)) {
                this.destroyHostk_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OndestroyHostk_taskOperationCompleted);
            }
            this.InvokeAsync("destroyHostk_task", new object[] {
                        lguid}, this.destroyHostk_taskOperationCompleted, userState);
        }
        
        private void OndestroyHostk_taskOperationCompleted(object arg) {
            if ((this.destroyHostk_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.destroyHostk_taskCompleted(this, new destroyHostk_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is a bool query keyed by the same lguid element as configureHost and destroyHost.
        /// The action and namespaces must match the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/existHost", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool existHost(System.Guid lguid) {
            object[] results = this.Invoke("existHost", new object[] {
                        lguid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginexistHost(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("existHost", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndexistHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void existHostAsync(System.Guid lguid) {
            this.existHostAsync(lguid, null);
        }
        
        /// <remarks/>
        public void existHostAsync(System.Guid lguid, object userState) {
            if ((this.existHostOperationCompleted == null)) {
                this.existHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexistHostOperationCompleted);
            }
            this.InvokeAsync("existHost", new object[] {
                        lguid}, this.existHostOperationCompleted, userState);
        }
        
        private void OnexistHostOperationCompleted(object arg) {
            if ((this.existHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.existHostCompleted(this, new existHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the task-returning form of existHost. It sends the same request shape, but the
        /// response is read as a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/existHost_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask existHost_task(System.Guid lguid) {
            object[] results = this.Invoke("existHost_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginexistHost_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("existHost_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndexistHost_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void existHost_taskAsync(System.Guid lguid) {
            this.existHost_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void existHost_taskAsync(System.Guid lguid, object userState) {
            if ((this.existHost_taskOperationCompleted == null)) {
                this.existHost_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexistHost_taskOperationCompleted);
            }
            this.InvokeAsync("existHost_task", new object[] {
                        lguid}, this.existHost_taskOperationCompleted, userState);
        }
        
        private void OnexistHost_taskOperationCompleted(object arg) {
            if ((this.existHost_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.existHost_taskCompleted(this, new existHost_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The response is deserialized into a pxeHostFields, so the XML attributes on that type
        /// must match the service's response schema.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHost", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeHostFields getHost(System.Guid lguid) {
            object[] results = this.Invoke("getHost", new object[] {
                        lguid});
            // The cast follows the declared return type; a response carrying another type fails
            // here.
            return ((pxeHostFields)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHost(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHost", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeHostFields EndgetHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeHostFields)(results[0]));
        }
        
        /// <remarks/>
        public void getHostAsync(System.Guid lguid) {
            this.getHostAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getHostAsync(System.Guid lguid, object userState) {
            if ((this.getHostOperationCompleted == null)) {
                this.getHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostOperationCompleted);
            }
            this.InvokeAsync("getHost", new object[] {
                        lguid}, this.getHostOperationCompleted, userState);
        }
        
        private void OngetHostOperationCompleted(object arg) {
            if ((this.getHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostCompleted(this, new getHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The response is deserialized into a pxeBackupFile; keep that type's XML mapping in step
        /// with the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getHostActiveBackup", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeBackupFile getHostActiveBackup(System.Guid lguid) {
            object[] results = this.Invoke("getHostActiveBackup", new object[] {
                        lguid});
            return ((pxeBackupFile)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetHostActiveBackup(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHostActiveBackup", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeBackupFile EndgetHostActiveBackup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeBackupFile)(results[0]));
        }
        
        /// <remarks/>
        public void getHostActiveBackupAsync(System.Guid lguid) {
            this.getHostActiveBackupAsync(lguid, null);
        }
        
        /// <remarks/>
        public void getHostActiveBackupAsync(System.Guid lguid, object userState) {
            if ((this.getHostActiveBackupOperationCompleted == null)) {
                this.getHostActiveBackupOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHostActiveBackupOperationCompleted);
            }
            this.InvokeAsync("getHostActiveBackup", new object[] {
                        lguid}, this.getHostActiveBackupOperationCompleted, userState);
        }
        
        private void OngetHostActiveBackupOperationCompleted(object arg) {
            if ((this.getHostActiveBackupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHostActiveBackupCompleted(this, new getHostActiveBackupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// XmlSerializer writes the pxeAgent as an element named lAgent. The XML attributes on the
        /// pxeAgent type decide the shape of its child elements, so changing that type changes this
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool agentAdd(pxeAgent lAgent) {
            object[] results = this.Invoke("agentAdd", new object[] {
                        lAgent});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginagentAdd(pxeAgent lAgent, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("agentAdd", new object[] {
                        lAgent}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndagentAdd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void agentAddAsync(pxeAgent lAgent) {
            this.agentAddAsync(lAgent, null);
        }
        
        /// <remarks/>
        public void agentAddAsync(pxeAgent lAgent, object userState) {
            if ((this.agentAddOperationCompleted == null)) {
                this.agentAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentAddOperationCompleted);
            }
            this.InvokeAsync("agentAdd", new object[] {
                        lAgent}, this.agentAddOperationCompleted, userState);
        }
        
        private void OnagentAddOperationCompleted(object arg) {
            if ((this.agentAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentAddCompleted(this, new agentAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only argument is a bool, sent as an lOperative element. Unlike the host calls, no
        /// Guid is part of this request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentBeat", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool agentBeat(bool lOperative) {
            object[] results = this.Invoke("agentBeat", new object[] {
                        lOperative});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginagentBeat(bool lOperative, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("agentBeat", new object[] {
                        lOperative}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndagentBeat(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void agentBeatAsync(bool lOperative) {
            this.agentBeatAsync(lOperative, null);
        }
        
        /// <remarks/>
        public void agentBeatAsync(bool lOperative, object userState) {
            if ((this.agentBeatOperationCompleted == null)) {
                this.agentBeatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentBeatOperationCompleted);
            }
            this.InvokeAsync("agentBeat", new object[] {
                        lOperative}, this.agentBeatOperationCompleted, userState);
        }
        
        private void OnagentBeatOperationCompleted(object arg) {
            if ((this.agentBeatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentBeatCompleted(this, new agentBeatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the task-returning form of agentBeat. The bool is still sent as lOperative, and
        /// the answer is read as a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentBeat_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask agentBeat_task(bool lOperative) {
            object[] results = this.Invoke("agentBeat_task", new object[] {
                        lOperative});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginagentBeat_task(bool lOperative, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("agentBeat_task", new object[] {
                        lOperative}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndagentBeat_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void agentBeat_taskAsync(bool lOperative) {
            this.agentBeat_taskAsync(lOperative, null);
        }
        
        /// <remarks/>
        public void agentBeat_taskAsync(bool lOperative, object userState) {
            if ((this.agentBeat_taskOperationCompleted == null)) {
                this.agentBeat_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentBeat_taskOperationCompleted);
            }
            this.InvokeAsync("agentBeat_task", new object[] {
                        lOperative}, this.agentBeat_taskOperationCompleted, userState);
        }
        
        private void OnagentBeat_taskOperationCompleted(object arg) {
            if ((this.agentBeat_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentBeat_taskCompleted(this, new agentBeat_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction and the namespaces must match the service; the Guid is sent as an lguid
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentIsEnabled", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool agentIsEnabled(System.Guid lguid) {
            object[] results = this.Invoke("agentIsEnabled", new object[] {
                        lguid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginagentIsEnabled(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("agentIsEnabled", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndagentIsEnabled(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void agentIsEnabledAsync(System.Guid lguid) {
            this.agentIsEnabledAsync(lguid, null);
        }
        
        /// <remarks/>
        public void agentIsEnabledAsync(System.Guid lguid, object userState) {
            if ((this.agentIsEnabledOperationCompleted == null)) {
                this.agentIsEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentIsEnabledOperationCompleted);
            }
            this.InvokeAsync("agentIsEnabled", new object[] {
                        lguid}, this.agentIsEnabledOperationCompleted, userState);
        }
        
        private void OnagentIsEnabledOperationCompleted(object arg) {
            if ((this.agentIsEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentIsEnabledCompleted(this, new agentIsEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the task-returning form of agentIsEnabled. The request is the same, but the
        /// response is read as a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/agentIsEnabled_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask agentIsEnabled_task(System.Guid lguid) {
            object[] results = this.Invoke("agentIsEnabled_task", new object[] {
                        lguid});
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginagentIsEnabled_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("agentIsEnabled_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndagentIsEnabled_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void agentIsEnabled_taskAsync(System.Guid lguid) {
            this.agentIsEnabled_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void agentIsEnabled_taskAsync(System.Guid lguid, object userState) {
            if ((this.agentIsEnabled_taskOperationCompleted == null)) {
                this.agentIsEnabled_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnagentIsEnabled_taskOperationCompleted);
            }
            this.InvokeAsync("agentIsEnabled_task", new object[] {
                        lguid}, this.agentIsEnabled_taskOperationCompleted, userState);
        }
        
        private void OnagentIsEnabled_taskOperationCompleted(object arg) {
            if ((this.agentIsEnabled_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.agentIsEnabled_taskCompleted(this, new agentIsEnabled_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This call takes no arguments and answers with a single string. The action and the
        /// namespaces must match the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getProxyPassword", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getProxyPassword() {
            // The empty array must match the empty parameter list. The request body is then just
            // the empty getProxyPassword wrapper element.
            object[] results = this.Invoke("getProxyPassword", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetProxyPassword(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProxyPassword", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetProxyPassword(System.IAsyncResult asyncResult) {
            // Any fault from the call is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getProxyPasswordAsync() {
            this.getProxyPasswordAsync(null);
        }
        
        /// <remarks/>
        public void getProxyPasswordAsync(object userState) {
            if ((this.getProxyPasswordOperationCompleted == null)) {
                this.getProxyPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProxyPasswordOperationCompleted);
            }
            // The empty array must match the empty parameter list, as in the synchronous call.
            this.InvokeAsync("getProxyPassword", new object[0], this.getProxyPasswordOperationCompleted, userState);
        }
        
        private void OngetProxyPasswordOperationCompleted(object arg) {
            if ((this.getProxyPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProxyPasswordCompleted(this, new getProxyPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the task-returning form of getProxyPassword; it sends no arguments and reads the
        /// answer as a pxeTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getProxyPassword_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getProxyPassword_task() {
            // The empty array must match the empty parameter list.
            object[] results = this.Invoke("getProxyPassword_task", new object[0]);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetProxyPassword_task(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProxyPassword_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetProxyPassword_task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getProxyPassword_taskAsync() {
            this.getProxyPassword_taskAsync(null);
        }
        
        /// <remarks/>
        public void getProxyPassword_taskAsync(object userState) {
            if ((this.getProxyPassword_taskOperationCompleted == null)) {
                this.getProxyPassword_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProxyPassword_taskOperationCompleted);
            }
            this.InvokeAsync("getProxyPassword_task", new object[0], this.getProxyPassword_taskOperationCompleted, userState);
        }
        
        private void OngetProxyPassword_taskOperationCompleted(object arg) {
            if ((this.getProxyPassword_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProxyPassword_taskCompleted(this, new getProxyPassword_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This call takes no arguments and answers with a bool. The action and the namespaces must
        /// match the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/setAgentIsOnline", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setAgentIsOnline() {
            // The empty array must match the empty parameter list; the body is just the
            // setAgentIsOnline wrapper element.
            object[] results = this.Invoke("setAgentIsOnline", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetAgentIsOnline(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setAgentIsOnline", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndsetAgentIsOnline(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void setAgentIsOnlineAsync() {
            this.setAgentIsOnlineAsync(null);
        }
        
        /// <remarks/>
        public void setAgentIsOnlineAsync(object userState) {
            if ((this.setAgentIsOnlineOperationCompleted == null)) {
                this.setAgentIsOnlineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAgentIsOnlineOperationCompleted);
            }
            this.InvokeAsync("setAgentIsOnline", new object[0], this.setAgentIsOnlineOperationCompleted, userState);
        }
        
        /// <summary>
        /// As with the other operations, when no handler is attached the result and any error are
        /// dropped.
        /// </summary>
        private void OnsetAgentIsOnlineOperationCompleted(object arg) {
            if ((this.setAgentIsOnlineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setAgentIsOnlineCompleted(this, new setAgentIsOnlineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
