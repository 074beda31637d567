/*
 * Calls the remote SOAP operations VCDRemove, vcdUpdate, backupFirmwareConfiguration,
 * backupRemove, backupRemoveAll, backupUpdate and installHostPatch, each paired with a _task form
 * that takes the same inputs but returns a pxeTask. Each operation can be reached in up to three
 * ways: a blocking method over Invoke, a Begin/End pair over BeginInvoke and EndInvoke, and an
 * event-based Async method over InvokeAsync. The Async path runs through a private
 * On…OperationCompleted method into a public …Completed event. The Begin and Async forms get their
 * SOAP metadata from the attributed method whose name they pass as a string, so that string and
 * the order of the argument array must stay in step with it.
 */
using System.Xml.Serialization;

namespace vimPXE {

public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {

    /// <remarks/>
    public System.IAsyncResult BeginVCDRemove(System.Guid lvcd, System.AsyncCallback callback, object asyncState) {
        // Starts VCDRemove without blocking. BeginInvoke reads its SOAP action and namespaces from
        // the proxy method named VCDRemove, so the string must match a method carrying
        // SoapDocumentMethodAttribute. The returned IAsyncResult has to be passed to EndVCDRemove
        // to obtain the result or any error. The callback runs when the response arrives, and
        // asyncState comes back as its AsyncState.
        return this.BeginInvoke("VCDRemove", new object[] {
                    lvcd}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndVCDRemove(System.IAsyncResult asyncResult) {
        // EndInvoke blocks until the call started by BeginVCDRemove finishes. It also rethrows
        // here any SOAP fault or transport error from that call, so a try block belongs around
        // this call rather than around the Begin call.
        object[] results = this.EndInvoke(asyncResult);
        // The wrapped response holds one return value at index 0. Unboxing it to bool means a null
        // value would throw here instead of giving false.
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void VCDRemoveAsync(System.Guid lvcd) {
        // Passes a null userState, so VCDRemoveCompleted handlers see null in UserState and cannot
        // tell several calls started this way apart.
        this.VCDRemoveAsync(lvcd, null);
    }
    
    /// <remarks/>
    public void VCDRemoveAsync(System.Guid lvcd, object userState) {
        // The completion delegate is built on first use and then reused by every later
        // VCDRemoveAsync call on this proxy instance.
        if ((this.VCDRemoveOperationCompleted == null)) {
            this.VCDRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVCDRemoveOperationCompleted);
        }
        // InvokeAsync returns at once. The outcome, including an error or cancellation, arrives
        // later through the delegate, which the framework posts back to the synchronization
        // context that was current when the call began.
        this.InvokeAsync("VCDRemove", new object[] {
                    lvcd}, this.VCDRemoveOperationCompleted, userState);
    }
    
    /// <summary>
    /// Turns the untyped framework callback into the typed VCDRemoveCompleted event, so subscribers
    /// get a strongly typed argument.
    /// </summary>
    private void OnVCDRemoveOperationCompleted(object arg) {
        // With no subscriber attached, the result of the call, including any Error, is dropped
        // here and reported nowhere.
        if ((this.VCDRemoveCompleted != null)) {
            // InvokeAsync hands this callback an InvokeCompletedEventArgs that carries the Results
            // array, the Error, the Cancelled flag and the caller's userState.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // All four values are forwarded unchanged, with this proxy as the sender, so a handler
            // can match UserState against the value it passed to VCDRemoveAsync.
            this.VCDRemoveCompleted(this, new VCDRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/VCDRemove_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeTask VCDRemove_task(System.Guid lvcd) {
        // Blocks until the reply arrives. Invoke wraps lvcd in a request element named
        // VCDRemove_task, in the namespace set by the attribute, and throws if the service answers
        // with a SOAP fault.
        object[] results = this.Invoke("VCDRemove_task", new object[] {
                    lvcd});
        // Where VCDRemove yields a bool, this form yields a pxeTask. If results[0] is null, the
        // reference cast succeeds and null is returned to the caller.
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginVCDRemove_task(System.Guid lvcd, System.AsyncCallback callback, object asyncState) {
        // Works like BeginVCDRemove but is bound to the VCDRemove_task metadata. Only
        // EndVCDRemove_task should finish it, because EndVCDRemove would try to unbox a pxeTask as
        // bool and fail the cast.
        return this.BeginInvoke("VCDRemove_task", new object[] {
                    lvcd}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeTask EndVCDRemove_task(System.IAsyncResult asyncResult) {
        // Blocks when called before the reply has arrived, and surfaces any error from the call at
        // this point.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public void VCDRemove_taskAsync(System.Guid lvcd) {
        // A convenience overload that sends a null userState, the same as the one-argument
        // VCDRemoveAsync.
        this.VCDRemove_taskAsync(lvcd, null);
    }
    
    /// <remarks/>
    public void VCDRemove_taskAsync(System.Guid lvcd, object userState) {
        // This field is separate from the one VCDRemoveAsync uses, so completions of the two
        // operations raise two different events.
        if ((this.VCDRemove_taskOperationCompleted == null)) {
            this.VCDRemove_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVCDRemove_taskOperationCompleted);
        }
        // The object array has one element, lvcd, at index 0, in the same position as the
        // parameter of VCDRemove_task. The framework pairs values with parameters by position.
        this.InvokeAsync("VCDRemove_task", new object[] {
                    lvcd}, this.VCDRemove_taskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards completion of VCDRemove_taskAsync to VCDRemove_taskCompleted. Its Results array
    /// holds the pxeTask at index 0.
    /// </summary>
    private void OnVCDRemove_taskOperationCompleted(object arg) {
        if ((this.VCDRemove_taskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The event argument type matches the operation. A handler for this event receives
            // VCDRemove_taskCompletedEventArgs and not the VCDRemove variant.
            this.VCDRemove_taskCompleted(this, new VCDRemove_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vcdUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool vcdUpdate(pxeVCD lguid, string password) {
        // Sends the pxeVCD object and the password in one request. XmlSerializer builds the lguid
        // element from the object's public fields and properties, and password travels as a string
        // element in the SOAP body.
        object[] results = this.Invoke("vcdUpdate", new object[] {
                    lguid,
                    password});
        // The proxy passes the service's bool reply through without interpreting it, so the caller
        // decides what false means.
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginvcdUpdate(pxeVCD lguid, string password, System.AsyncCallback callback, object asyncState) {
        // The order lguid then password must match the parameter order of vcdUpdate. Swapping them
        // would put the values in the wrong elements, or fail when the framework serializes a
        // value against the wrong parameter type.
        return this.BeginInvoke("vcdUpdate", new object[] {
                    lguid,
                    password}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndvcdUpdate(System.IAsyncResult asyncResult) {
        // Reads the same single bool at index 0 that vcdUpdate returns, after EndInvoke has
        // rethrown any failure.
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void vcdUpdateAsync(pxeVCD lguid, string password) {
        // Forwards with a null userState. Use the three-argument overload when several updates are
        // in flight at once and need to be told apart.
        this.vcdUpdateAsync(lguid, password, null);
    }
    
    /// <remarks/>
    public void vcdUpdateAsync(pxeVCD lguid, string password, object userState) {
        // Lazily creates the callback that routes completion to OnvcdUpdateOperationCompleted. It
        // is shared by every vcdUpdateAsync call on this instance.
        if ((this.vcdUpdateOperationCompleted == null)) {
            this.vcdUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvcdUpdateOperationCompleted);
        }
        // The two arguments are placed in the array in declaration order, and userState goes
        // separately, so it never reaches the service.
        this.InvokeAsync("vcdUpdate", new object[] {
                    lguid,
                    password}, this.vcdUpdateOperationCompleted, userState);
    }
    
    /// <summary>
    /// Runs when a vcdUpdateAsync call ends, whether it succeeded, failed or was cancelled, and
    /// raises vcdUpdateCompleted only if a handler is attached.
    /// </summary>
    private void OnvcdUpdateOperationCompleted(object arg) {
        if ((this.vcdUpdateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the raw results in vcdUpdateCompletedEventArgs, keeping the Error and
            // Cancelled values so a handler can check them before using the result.
            this.vcdUpdateCompleted(this, new vcdUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vcdUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeTask vcdUpdate_task(pxeVCD lguid, string password) {
        // Same request shape as vcdUpdate, but sent under the vcdUpdate_task action. The reply is
        // a pxeTask instead of a bool.
        object[] results = this.Invoke("vcdUpdate_task", new object[] {
                    lguid,
                    password});
        // Casts the first result to pxeTask. A null reply passes through as null.
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginvcdUpdate_task(pxeVCD lguid, string password, System.AsyncCallback callback, object asyncState) {
        // Bound to the vcdUpdate_task metadata by its string. It must be finished with
        // EndvcdUpdate_task, not EndvcdUpdate.
        return this.BeginInvoke("vcdUpdate_task", new object[] {
                    lguid,
                    password}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeTask EndvcdUpdate_task(System.IAsyncResult asyncResult) {
        // Returns the pxeTask after EndInvoke has waited for completion and rethrown any error.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public void vcdUpdate_taskAsync(pxeVCD lguid, string password) {
        // Shorter overload that sends a null userState.
        this.vcdUpdate_taskAsync(lguid, password, null);
    }
    
    /// <remarks/>
    public void vcdUpdate_taskAsync(pxeVCD lguid, string password, object userState) {
        // Has its own delegate field, so vcdUpdate and vcdUpdate_task completions reach separate
        // events.
        if ((this.vcdUpdate_taskOperationCompleted == null)) {
            this.vcdUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvcdUpdate_taskOperationCompleted);
        }
        // Both arguments are sent in order, and the delegate set above receives the outcome.
        this.InvokeAsync("vcdUpdate_task", new object[] {
                    lguid,
                    password}, this.vcdUpdate_taskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises vcdUpdate_taskCompleted only when a handler is subscribed. Otherwise the pxeTask and
    /// any error go unreported.
    /// </summary>
    private void OnvcdUpdate_taskOperationCompleted(object arg) {
        if ((this.vcdUpdate_taskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.vcdUpdate_taskCompleted(this, new vcdUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/backupFirmwareConfiguration", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeBackupFile backupFirmwareConfiguration(System.Guid lguid, string BackupName, string Note, bool setAsDefault) {
        // Sends four values in declaration order: lguid, BackupName, Note and setAsDefault. For
        // example, a call with some Guid, "pre-upgrade", a note and true yields a pxeBackupFile
        // read from results[0].
        object[] results = this.Invoke("backupFirmwareConfiguration", new object[] {
                    lguid,
                    BackupName,
                    Note,
                    setAsDefault});
        // The pxeBackupFile returned here is the type that backupRemove, backupRemove_task,
        // backupUpdate and backupUpdate_task take, so it can be handed straight back to them.
        return ((pxeBackupFile)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbackupFirmwareConfiguration(System.Guid lguid, string BackupName, string Note, bool setAsDefault, System.AsyncCallback callback, object asyncState) {
        // The four values must stay in the same order as the parameters of
        // backupFirmwareConfiguration, because the framework maps them by position onto that
        // method's metadata.
        return this.BeginInvoke("backupFirmwareConfiguration", new object[] {
                    lguid,
                    BackupName,
                    Note,
                    setAsDefault}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeBackupFile EndbackupFirmwareConfiguration(System.IAsyncResult asyncResult) {
        // Casts index 0 to pxeBackupFile once the reply has arrived. Any failure is rethrown
        // before the cast is reached.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeBackupFile)(results[0]));
    }
    
    /// <remarks/>
    public void backupFirmwareConfigurationAsync(System.Guid lguid, string BackupName, string Note, bool setAsDefault) {
        // Forwards all four inputs and adds a null userState.
        this.backupFirmwareConfigurationAsync(lguid, BackupName, Note, setAsDefault, null);
    }
    
    /// <remarks/>
    public void backupFirmwareConfigurationAsync(System.Guid lguid, string BackupName, string Note, bool setAsDefault, object userState) {
        // Created once per proxy instance. The first backupFirmwareConfigurationAsync call sets
        // it, and later calls reuse it.
        if ((this.backupFirmwareConfigurationOperationCompleted == null)) {
            this.backupFirmwareConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupFirmwareConfigurationOperationCompleted);
        }
        // userState stays on the client and is returned in the completed event, while the four
        // other values form the request body.
        this.InvokeAsync("backupFirmwareConfiguration", new object[] {
                    lguid,
                    BackupName,
                    Note,
                    setAsDefault}, this.backupFirmwareConfigurationOperationCompleted, userState);
    }
    
    /// <summary>
    /// Routes completion of backupFirmwareConfigurationAsync to its typed event. Results[0] holds
    /// the pxeBackupFile when the call succeeded.
    /// </summary>
    private void OnbackupFirmwareConfigurationOperationCompleted(object arg) {
        if ((this.backupFirmwareConfigurationCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Error and Cancelled are forwarded together with the results, so a handler should
            // check them before reading the backup object.
            this.backupFirmwareConfigurationCompleted(this, new backupFirmwareConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/backupFirmwareConfiguration_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeTask backupFirmwareConfiguration_task(System.Guid lguid, string BackupName, string Note, bool setAsDefault) {
        // Takes the same inputs as backupFirmwareConfiguration but returns a pxeTask. The caller
        // gets that object instead of the pxeBackupFile.
        object[] results = this.Invoke("backupFirmwareConfiguration_task", new object[] {
                    lguid,
                    BackupName,
                    Note,
                    setAsDefault});
        // A reference cast, so a null reply comes back as null rather than throwing.
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbackupFirmwareConfiguration_task(System.Guid lguid, string BackupName, string Note, bool setAsDefault, System.AsyncCallback callback, object asyncState) {
        // Tied to the backupFirmwareConfiguration_task metadata by its string, with the same
        // four-value order as the blocking form.
        return this.BeginInvoke("backupFirmwareConfiguration_task", new object[] {
                    lguid,
                    BackupName,
                    Note,
                    setAsDefault}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeTask EndbackupFirmwareConfiguration_task(System.IAsyncResult asyncResult) {
        // Must receive the IAsyncResult from BeginbackupFirmwareConfiguration_task. A result from
        // the non-task Begin would hold a pxeBackupFile and fail this cast.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public void backupFirmwareConfiguration_taskAsync(System.Guid lguid, string BackupName, string Note, bool setAsDefault) {
        // Forwards with a null userState.
        this.backupFirmwareConfiguration_taskAsync(lguid, BackupName, Note, setAsDefault, null);
    }
    
    /// <remarks/>
    public void backupFirmwareConfiguration_taskAsync(System.Guid lguid, string BackupName, string Note, bool setAsDefault, object userState) {
        // A separate field from backupFirmwareConfigurationOperationCompleted, so the task and
        // non-task forms complete into different events.
        if ((this.backupFirmwareConfiguration_taskOperationCompleted == null)) {
            this.backupFirmwareConfiguration_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupFirmwareConfiguration_taskOperationCompleted);
        }
        // The array keeps the order lguid, BackupName, Note, setAsDefault, matching
        // backupFirmwareConfiguration_task.
        this.InvokeAsync("backupFirmwareConfiguration_task", new object[] {
                    lguid,
                    BackupName,
                    Note,
                    setAsDefault}, this.backupFirmwareConfiguration_taskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises backupFirmwareConfiguration_taskCompleted with a pxeTask at Results[0], but only when
    /// a handler is attached.
    /// </summary>
    private void OnbackupFirmwareConfiguration_taskOperationCompleted(object arg) {
        if ((this.backupFirmwareConfiguration_taskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.backupFirmwareConfiguration_taskCompleted(this, new backupFirmwareConfiguration_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/backupRemove", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool backupRemove(pxeBackupFile lbck) {
        // Takes the whole pxeBackupFile rather than an identifier, so the full object, for example
        // the one backupFirmwareConfiguration returned, is serialized into the request.
        object[] results = this.Invoke("backupRemove", new object[] {
                    lbck});
        // The bool reply is passed back as is. Unboxing fails if the service returns no value.
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbackupRemove(pxeBackupFile lbck, System.AsyncCallback callback, object asyncState) {
        // Bound to the backupRemove metadata. It is finished by EndbackupRemove.
        return this.BeginInvoke("backupRemove", new object[] {
                    lbck}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndbackupRemove(System.IAsyncResult asyncResult) {
        // Rethrows any error from the call started by BeginbackupRemove, then reads its bool.
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void backupRemoveAsync(pxeBackupFile lbck) {
        // Forwards with a null userState.
        this.backupRemoveAsync(lbck, null);
    }
    
    /// <remarks/>
    public void backupRemoveAsync(pxeBackupFile lbck, object userState) {
        // Creates the backupRemove completion delegate on first use and reuses it afterwards.
        if ((this.backupRemoveOperationCompleted == null)) {
            this.backupRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupRemoveOperationCompleted);
        }
        // Sends lbck as the only request value, and routes the outcome through the delegate above.
        this.InvokeAsync("backupRemove", new object[] {
                    lbck}, this.backupRemoveOperationCompleted, userState);
    }
    
    /// <summary>
    /// Converts the completion into backupRemoveCompleted. When nothing is subscribed, nothing is
    /// raised.
    /// </summary>
    private void OnbackupRemoveOperationCompleted(object arg) {
        if ((this.backupRemoveCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.backupRemoveCompleted(this, new backupRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/backupRemoveAll", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool backupRemoveAll(System.Guid lguid) {
        // Takes a Guid instead of a pxeBackupFile. It is the same parameter type as the lguid
        // given to backupFirmwareConfiguration, and the response is a single bool.
        object[] results = this.Invoke("backupRemoveAll", new object[] {
                    lguid});
        // Index 0 holds the only return value of the wrapped response.
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbackupRemoveAll(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
        // Looks up the backupRemoveAll metadata by name. It has to be paired with
        // EndbackupRemoveAll.
        return this.BeginInvoke("backupRemoveAll", new object[] {
                    lguid}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndbackupRemoveAll(System.IAsyncResult asyncResult) {
        // Waits for completion and rethrows any fault before the bool is read.
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void backupRemoveAllAsync(System.Guid lguid) {
        // Forwards with a null userState.
        this.backupRemoveAllAsync(lguid, null);
    }
    
    /// <remarks/>
    public void backupRemoveAllAsync(System.Guid lguid, object userState) {
        // Built on first use. It is the only delegate that leads to
        // OnbackupRemoveAllOperationCompleted.
        if ((this.backupRemoveAllOperationCompleted == null)) {
            this.backupRemoveAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupRemoveAllOperationCompleted);
        }
        // lguid is the single request value, and userState stays on the client.
        this.InvokeAsync("backupRemoveAll", new object[] {
                    lguid}, this.backupRemoveAllOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises backupRemoveAllCompleted only if a handler is attached.
    /// </summary>
    private void OnbackupRemoveAllOperationCompleted(object arg) {
        if ((this.backupRemoveAllCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.backupRemoveAllCompleted(this, new backupRemoveAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/backupRemoveAll_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeTask backupRemoveAll_task(System.Guid lguid) {
        // Same input as backupRemoveAll, but the reply is a pxeTask instead of a bool.
        object[] results = this.Invoke("backupRemoveAll_task", new object[] {
                    lguid});
        // A null result passes the reference cast and is returned as null.
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbackupRemoveAll_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
        // Tied to the backupRemoveAll_task metadata. It is finished by EndbackupRemoveAll_task.
        return this.BeginInvoke("backupRemoveAll_task", new object[] {
                    lguid}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeTask EndbackupRemoveAll_task(System.IAsyncResult asyncResult) {
        // Ending this with an IAsyncResult from BeginbackupRemoveAll would fail, because that
        // result holds a bool, not a pxeTask.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public void backupRemoveAll_taskAsync(System.Guid lguid) {
        // Forwards with a null userState.
        this.backupRemoveAll_taskAsync(lguid, null);
    }
    
    /// <remarks/>
    public void backupRemoveAll_taskAsync(System.Guid lguid, object userState) {
        // A separate delegate from backupRemoveAllOperationCompleted, so each form keeps its own
        // event.
        if ((this.backupRemoveAll_taskOperationCompleted == null)) {
            this.backupRemoveAll_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupRemoveAll_taskOperationCompleted);
        }
        // Sends lguid under the backupRemoveAll_task action.
        this.InvokeAsync("backupRemoveAll_task", new object[] {
                    lguid}, this.backupRemoveAll_taskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards the pxeTask result, error and cancellation state to backupRemoveAll_taskCompleted.
    /// </summary>
    private void OnbackupRemoveAll_taskOperationCompleted(object arg) {
        if ((this.backupRemoveAll_taskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.backupRemoveAll_taskCompleted(this, new backupRemoveAll_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/backupRemove_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeTask backupRemove_task(pxeBackupFile lbck) {
        // Sends the full pxeBackupFile, like backupRemove, but returns a pxeTask.
        object[] results = this.Invoke("backupRemove_task", new object[] {
                    lbck});
        // Reference cast of the single result, so null is returned as null.
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbackupRemove_task(pxeBackupFile lbck, System.AsyncCallback callback, object asyncState) {
        // Uses the backupRemove_task metadata. It must be finished by EndbackupRemove_task.
        return this.BeginInvoke("backupRemove_task", new object[] {
                    lbck}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeTask EndbackupRemove_task(System.IAsyncResult asyncResult) {
        // Blocks until the reply arrives and rethrows any SOAP or transport error.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public void backupRemove_taskAsync(pxeBackupFile lbck) {
        // Forwards with a null userState.
        this.backupRemove_taskAsync(lbck, null);
    }
    
    /// <remarks/>
    public void backupRemove_taskAsync(pxeBackupFile lbck, object userState) {
        // Lazily creates the backupRemove_task completion delegate, then reuses it on later calls.
        if ((this.backupRemove_taskOperationCompleted == null)) {
            this.backupRemove_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupRemove_taskOperationCompleted);
        }
        // lbck is the only request value, and the outcome is reported through the delegate set
        // above.
        this.InvokeAsync("backupRemove_task", new object[] {
                    lbck}, this.backupRemove_taskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises backupRemove_taskCompleted when a handler exists, and otherwise drops the outcome.
    /// </summary>
    private void OnbackupRemove_taskOperationCompleted(object arg) {
        if ((this.backupRemove_taskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.backupRemove_taskCompleted(this, new backupRemove_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/backupUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool backupUpdate(pxeBackupFile lbck) {
        // Sends the whole pxeBackupFile. This is the same type backupFirmwareConfiguration
        // returns, so a fetched backup can be changed and sent back through here.
        object[] results = this.Invoke("backupUpdate", new object[] {
                    lbck});
        // Returns the service's bool unchanged. Unboxing throws if the reply has no value.
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbackupUpdate(pxeBackupFile lbck, System.AsyncCallback callback, object asyncState) {
        // Bound to the backupUpdate metadata. It is finished by EndbackupUpdate.
        return this.BeginInvoke("backupUpdate", new object[] {
                    lbck}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndbackupUpdate(System.IAsyncResult asyncResult) {
        // Rethrows any error from the call, then reads the bool at index 0.
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void backupUpdateAsync(pxeBackupFile lbck) {
        // Forwards with a null userState.
        this.backupUpdateAsync(lbck, null);
    }
    
    /// <remarks/>
    public void backupUpdateAsync(pxeBackupFile lbck, object userState) {
        // Created once per proxy instance, then shared by every backupUpdateAsync call.
        if ((this.backupUpdateOperationCompleted == null)) {
            this.backupUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupUpdateOperationCompleted);
        }
        // lbck travels alone in the request, and userState is returned only through the event.
        this.InvokeAsync("backupUpdate", new object[] {
                    lbck}, this.backupUpdateOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises backupUpdateCompleted only when a handler is attached.
    /// </summary>
    private void OnbackupUpdateOperationCompleted(object arg) {
        if ((this.backupUpdateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.backupUpdateCompleted(this, new backupUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/backupUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeTask backupUpdate_task(pxeBackupFile lbck) {
        // Same input as backupUpdate, but the reply is a pxeTask.
        object[] results = this.Invoke("backupUpdate_task", new object[] {
                    lbck});
        // A null reply passes the cast and is returned as null.
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginbackupUpdate_task(pxeBackupFile lbck, System.AsyncCallback callback, object asyncState) {
        // Uses the backupUpdate_task metadata. It is paired with EndbackupUpdate_task.
        return this.BeginInvoke("backupUpdate_task", new object[] {
                    lbck}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeTask EndbackupUpdate_task(System.IAsyncResult asyncResult) {
        // Waits for the call to end and rethrows any error before the cast.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public void backupUpdate_taskAsync(pxeBackupFile lbck) {
        // Forwards with a null userState.
        this.backupUpdate_taskAsync(lbck, null);
    }
    
    /// <remarks/>
    public void backupUpdate_taskAsync(pxeBackupFile lbck, object userState) {
        // A separate field from backupUpdateOperationCompleted, so the two forms raise separate
        // events.
        if ((this.backupUpdate_taskOperationCompleted == null)) {
            this.backupUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupUpdate_taskOperationCompleted);
        }
        // Sends lbck under the backupUpdate_task action.
        this.InvokeAsync("backupUpdate_task", new object[] {
                    lbck}, this.backupUpdate_taskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards the outcome to backupUpdate_taskCompleted with this proxy as the sender.
    /// </summary>
    private void OnbackupUpdate_taskOperationCompleted(object arg) {
        if ((this.backupUpdate_taskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.backupUpdate_taskCompleted(this, new backupUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/installHostPatch", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeUpdateFirmwareResult installHostPatch(System.Guid host, System.Guid[] updateESXi, System.Guid lagent, bool maintenanceMode, bool reboot) {
        // Sends five values in fixed order: host, the updateESXi array, lagent, maintenanceMode
        // and reboot. XmlSerializer writes the array as a nested sequence, so two Guids become two
        // child elements inside an updateESXi element.
        object[] results = this.Invoke("installHostPatch", new object[] {
                    host,
                    updateESXi,
                    lagent,
                    maintenanceMode,
                    reboot});
        // The reply is a pxeUpdateFirmwareResult rather than a bool. Invoke waits for it up to the
        // proxy's Timeout.
        return ((pxeUpdateFirmwareResult)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BegininstallHostPatch(System.Guid host, System.Guid[] updateESXi, System.Guid lagent, bool maintenanceMode, bool reboot, System.AsyncCallback callback, object asyncState) {
        // The five values must keep the parameter order of installHostPatch, because two of them
        // are bools and two are Guids, and a swap would send them under the wrong names.
        return this.BeginInvoke("installHostPatch", new object[] {
                    host,
                    updateESXi,
                    lagent,
                    maintenanceMode,
                    reboot}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeUpdateFirmwareResult EndinstallHostPatch(System.IAsyncResult asyncResult) {
        // Rethrows any fault from the call, then casts index 0 to pxeUpdateFirmwareResult.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeUpdateFirmwareResult)(results[0]));
    }
    
    /// <remarks/>
    public void installHostPatchAsync(System.Guid host, System.Guid[] updateESXi, System.Guid lagent, bool maintenanceMode, bool reboot) {
        // Forwards all five inputs and adds a null userState.
        this.installHostPatchAsync(host, updateESXi, lagent, maintenanceMode, reboot, null);
    }
    
    /// <remarks/>
    public void installHostPatchAsync(System.Guid host, System.Guid[] updateESXi, System.Guid lagent, bool maintenanceMode, bool reboot, object userState) {
        // Built on first use. It routes completion to OninstallHostPatchOperationCompleted.
        if ((this.installHostPatchOperationCompleted == null)) {
            this.installHostPatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OninstallHostPatchOperationCompleted);
        }
        // The request holds the five values in order, and userState stays on the client for
        // matching in the event.
        this.InvokeAsync("installHostPatch", new object[] {
                    host,
                    updateESXi,
                    lagent,
                    maintenanceMode,
                    reboot}, this.installHostPatchOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises installHostPatchCompleted only when a handler is attached.
    /// </summary>
    private void OninstallHostPatchOperationCompleted(object arg) {
        if ((this.installHostPatchCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the results so a handler can read the pxeUpdateFirmwareResult after checking
            // Error and Cancelled.
            this.installHostPatchCompleted(this, new installHostPatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/installHostPatch_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public pxeTask installHostPatch_task(System.Guid host, System.Guid[] updateESXi, System.Guid lagent, bool maintenanceMode, bool reboot) {
        // Same five inputs as installHostPatch, but the reply is a pxeTask instead of a
        // pxeUpdateFirmwareResult.
        object[] results = this.Invoke("installHostPatch_task", new object[] {
                    host,
                    updateESXi,
                    lagent,
                    maintenanceMode,
                    reboot});
        // A reference cast, so a null reply comes back as null.
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BegininstallHostPatch_task(System.Guid host, System.Guid[] updateESXi, System.Guid lagent, bool maintenanceMode, bool reboot, System.AsyncCallback callback, object asyncState) {
        // Bound to the installHostPatch_task metadata, with the same five-value order.
        return this.BeginInvoke("installHostPatch_task", new object[] {
                    host,
                    updateESXi,
                    lagent,
                    maintenanceMode,
                    reboot}, callback, asyncState);
    }
    
    /// <remarks/>
    public pxeTask EndinstallHostPatch_task(System.IAsyncResult asyncResult) {
        // Must receive the IAsyncResult from BegininstallHostPatch_task, because the non-task
        // result would not cast to pxeTask.
        object[] results = this.EndInvoke(asyncResult);
        return ((pxeTask)(results[0]));
    }
    
    /// <remarks/>
    public void installHostPatch_taskAsync(System.Guid host, System.Guid[] updateESXi, System.Guid lagent, bool maintenanceMode, bool reboot) {
        // Forwards all five inputs with a null userState.
        this.installHostPatch_taskAsync(host, updateESXi, lagent, maintenanceMode, reboot, null);
    }
    
    /// <remarks/>
    public void installHostPatch_taskAsync(System.Guid host, System.Guid[] updateESXi, System.Guid lagent, bool maintenanceMode, bool reboot, object userState) {
        // A separate delegate field from installHostPatchOperationCompleted. It is created once
        // and reused.
        if ((this.installHostPatch_taskOperationCompleted == null)) {
            this.installHostPatch_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OninstallHostPatch_taskOperationCompleted);
        }
        // Sends the five values under the installHostPatch_task action, and reports the outcome
        // through the delegate set above.
        this.InvokeAsync("installHostPatch_task", new object[] {
                    host,
                    updateESXi,
                    lagent,
                    maintenanceMode,
                    reboot}, this.installHostPatch_taskOperationCompleted, userState);
    }
}
}
