/*
 * Exposes remote SOAP operations for fetching, adding, splitting, updating and removing tool files
 * as client methods on vimpxe, which inherits its HTTP and XML transport from
 * SoapHttpClientProtocol. Most operations appear in five shapes: a blocking call, a Begin/End pair
 * built on IAsyncResult, two event-based Async overloads, and a private handler that turns the
 * library's InvokeCompletedEventArgs into the operation's own Completed event. Every shape of an
 * operation passes the same operation-name string and an argument array in signature order, so the
 * blocking method and its SoapDocumentMethod attribute supply the wire metadata for all of them.
 * For each operation the instance holds one lazily built SendOrPostCallback field and one
 * Completed event.
 */
namespace vimPXE {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getvmToolsFileSplit", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getvmToolsFileSplit(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Invoke blocks until the response arrives. It writes the array as elements named
            // after the parameters (file, lSplitInfo) inside a wrapper element in the request
            // namespace. The string must equal this method's name because the library finds the
            // SOAP metadata by that name, so renaming one without the other breaks every shape of
            // the call. A SOAP fault or transport failure surfaces here as an exception, not as a
            // return value.
            object[] results = this.Invoke("getvmToolsFileSplit", new object[] {
                        file,
                        lSplitInfo});
            // Element 0 holds the return value. The base64Binary return attribute makes the
            // serializer decode the element's base64 text into this array, so every three returned
            // bytes cost about four characters on the wire.
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegingetvmToolsFileSplit(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns at once. The optional callback
            // runs when the response is in. asyncState is kept on the IAsyncResult for the caller
            // and is not sent to the server.
            return this.BeginInvoke("getvmToolsFileSplit", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }

        /// <remarks/>
        public byte[] EndgetvmToolsFileSplit(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running and rethrows any fault or network
            // error from it. Failures therefore appear here rather than in
            // BegingetvmToolsFileSplit, and each Begin call needs a matching End call to collect
            // them.
            object[] results = this.EndInvoke(asyncResult);
            // The result array has the same layout as in the blocking form, so the same cast to
            // byte[] applies.
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void getvmToolsFileSplitAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Forwards with a null userState, so the completion event carries no token that tells
            // this call apart from other pending calls made the same way.
            this.getvmToolsFileSplitAsync(file, lSplitInfo, null);
        }

        /// <remarks/>
        public void getvmToolsFileSplitAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Builds the delegate once per client instance on the first async call and reuses it
            // for every later call of this operation, instead of allocating a new one each time.
            if ((this.getvmToolsFileSplitOperationCompleted == null)) {
                this.getvmToolsFileSplitOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetvmToolsFileSplitOperationCompleted);
            }
            // InvokeAsync returns immediately. When the response arrives, the library posts the
            // stored callback to the synchronization context that was current at this call, so a
            // call started on a UI thread completes on that thread. userState travels to the
            // completion arguments and is the key that CancelAsync takes.
            this.InvokeAsync("getvmToolsFileSplit", new object[] {
                        file,
                        lSplitInfo}, this.getvmToolsFileSplitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the library's completion record and re-raises it as
        /// getvmToolsFileSplitCompleted, with this client as the sender.
        /// </summary>
        private void OngetvmToolsFileSplitOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice.
            // Attach handlers before calling getvmToolsFileSplitAsync so none can be missed.
            if ((this.getvmToolsFileSplitCompleted != null)) {
                // The cast relies on the argument being the InvokeCompletedEventArgs that
                // InvokeAsync posts for this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. When Error is
                // set or Cancelled is true, Results does not hold a usable return value, so
                // handlers should check those two first.
                this.getvmToolsFileSplitCompleted(this, new getvmToolsFileSplitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getvmToolsFileSplit_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getvmToolsFileSplit_task(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Sends the same file and lSplitInfo pair as getvmToolsFileSplit but under its own
            // SOAP action and wrapper name. The reply is read as a pxeTask object instead of raw
            // bytes.
            object[] results = this.Invoke("getvmToolsFileSplit_task", new object[] {
                        file,
                        lSplitInfo});
            // A reference cast lets a null results[0] through as null rather than throwing, so
            // callers should allow for a null pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetvmToolsFileSplit_task(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must go to EndgetvmToolsFileSplit_task, the End
            // method whose cast matches this operation's pxeTask result.
            return this.BeginInvoke("getvmToolsFileSplit_task", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetvmToolsFileSplit_task(System.IAsyncResult asyncResult) {
            // Raises here, on the thread that calls End, any exception the request produced.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getvmToolsFileSplit_taskAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Delegates to the three-argument overload with no userState.
            this.getvmToolsFileSplit_taskAsync(file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void getvmToolsFileSplit_taskAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Uses a callback field separate from the byte-returning operation's field, so
            // completions of the two operations never reach each other's events.
            if ((this.getvmToolsFileSplit_taskOperationCompleted == null)) {
                this.getvmToolsFileSplit_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetvmToolsFileSplit_taskOperationCompleted);
            }
            // This name selects both the SOAP action and the serialization metadata, so it must
            // stay identical to the blocking method getvmToolsFileSplit_task.
            this.InvokeAsync("getvmToolsFileSplit_task", new object[] {
                        file,
                        lSplitInfo}, this.getvmToolsFileSplit_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to getvmToolsFileSplit_taskCompleted, wrapping the four
        /// completion values in that event's own argument type.
        /// </summary>
        private void OngetvmToolsFileSplit_taskOperationCompleted(object arg) {
            if ((this.getvmToolsFileSplit_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getvmToolsFileSplit_taskCompleted(this, new getvmToolsFileSplit_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getvmToolsFile_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getvmToolsFile_task(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Takes the same file and lSplitInfo arguments as the split operations but is a
            // distinct SOAP operation whose reply is read as a pxeTask.
            object[] results = this.Invoke("getvmToolsFile_task", new object[] {
                        file,
                        lSplitInfo});
            // Element 0 is the deserialized response value; a null passes through as null.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetvmToolsFile_task(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // Begin form of getvmToolsFile_task. The request starts without blocking, and the
            // result is collected only through EndgetvmToolsFile_task.
            return this.BeginInvoke("getvmToolsFile_task", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetvmToolsFile_task(System.IAsyncResult asyncResult) {
            // Waits for completion if needed, then rethrows any failure or returns the result
            // array.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getvmToolsFile_taskAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Null userState, as in the other single-argument Async overloads.
            this.getvmToolsFile_taskAsync(file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void getvmToolsFile_taskAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, object userState) {
            // The callback delegate is created once and then kept in
            // getvmToolsFile_taskOperationCompleted for later calls.
            if ((this.getvmToolsFile_taskOperationCompleted == null)) {
                this.getvmToolsFile_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetvmToolsFile_taskOperationCompleted);
            }
            // Completion arrives later through OngetvmToolsFile_taskOperationCompleted, not as a
            // return value.
            this.InvokeAsync("getvmToolsFile_task", new object[] {
                        file,
                        lSplitInfo}, this.getvmToolsFile_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getvmToolsFile_taskCompleted only when a handler is attached.
        /// </summary>
        private void OngetvmToolsFile_taskOperationCompleted(object arg) {
            if ((this.getvmToolsFile_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getvmToolsFile_taskCompleted(this, new getvmToolsFile_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getvmTools_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getvmTools_task() {
            // The wrapper element is sent with no children. The argument array stays empty because
            // it must line up one-to-one with this method's parameters, and this method has none.
            object[] results = this.Invoke("getvmTools_task", new object[0]);
            // The reply's single value is cast to pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetvmTools_task(System.AsyncCallback callback, object asyncState) {
            // The Begin form likewise passes an empty argument array. Only the callback and
            // asyncState differ from the blocking call.
            return this.BeginInvoke("getvmTools_task", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetvmTools_task(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the request; otherwise the first result is read as a
            // pxeTask.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getvmTools_taskAsync() {
            // Null userState means handlers cannot match this completion to a specific
            // caller-supplied token.
            this.getvmTools_taskAsync(null);
        }
        
        /// <remarks/>
        public void getvmTools_taskAsync(object userState) {
            // Same once-per-instance delegate creation as the other operations, using this
            // operation's own field.
            if ((this.getvmTools_taskOperationCompleted == null)) {
                this.getvmTools_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetvmTools_taskOperationCompleted);
            }
            // An empty argument array again. Passing a non-empty one would not match the metadata
            // taken from getvmTools_task.
            this.InvokeAsync("getvmTools_task", new object[0], this.getvmTools_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the library's completion record into getvmTools_taskCompletedEventArgs and
        /// raises getvmTools_taskCompleted.
        /// </summary>
        private void OngetvmTools_taskOperationCompleted(object arg) {
            if ((this.getvmTools_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getvmTools_taskCompleted(this, new getvmTools_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/getvmTool_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask getvmTool_task(System.Guid vmToolsGuid) {
            // The Guid is written as text in an element named vmToolsGuid, after the parameter, so
            // renaming the parameter changes the request XML the server receives.
            object[] results = this.Invoke("getvmTool_task", new object[] {
                        vmToolsGuid});
            // Returns the deserialized pxeTask, or null if the result slot is null.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetvmTool_task(System.Guid vmToolsGuid, System.AsyncCallback callback, object asyncState) {
            // Carries the single Guid argument, boxed into the object array, to the asynchronous
            // request.
            return this.BeginInvoke("getvmTool_task", new object[] {
                        vmToolsGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndgetvmTool_task(System.IAsyncResult asyncResult) {
            // Blocks until the request finishes if it is still running. Errors are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void getvmTool_taskAsync(System.Guid vmToolsGuid) {
            // Forwards with a null userState.
            this.getvmTool_taskAsync(vmToolsGuid, null);
        }
        
        /// <remarks/>
        public void getvmTool_taskAsync(System.Guid vmToolsGuid, object userState) {
            // Reuses the delegate stored in getvmTool_taskOperationCompleted after the first async
            // call.
            if ((this.getvmTool_taskOperationCompleted == null)) {
                this.getvmTool_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetvmTool_taskOperationCompleted);
            }
            // The Guid is boxed into the array, and the serializer reads it back by position when
            // it writes the request.
            this.InvokeAsync("getvmTool_task", new object[] {
                        vmToolsGuid}, this.getvmTool_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Re-raises the completion as getvmTool_taskCompleted; without a subscriber the outcome is
        /// lost.
        /// </summary>
        private void OngetvmTool_taskOperationCompleted(object arg) {
            if ((this.getvmTool_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getvmTool_taskCompleted(this, new getvmTool_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vmToolsAdd", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool vmToolsAdd(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Sends only the file description and split info, with no byte buffer, unlike
            // vmToolsAddSplit and vmToolsAdd_task, and reads back a bool.
            object[] results = this.Invoke("vmToolsAdd", new object[] {
                        file,
                        lSplitInfo});
            // Unboxes element 0 into a bool. The serializer has already parsed the boolean element
            // of the response.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvmToolsAdd(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // Begin form of vmToolsAdd. The bool outcome is obtained only through EndvmToolsAdd.
            return this.BeginInvoke("vmToolsAdd", new object[] {
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndvmToolsAdd(System.IAsyncResult asyncResult) {
            // Rethrows request failures, so a false result here means the server answered false,
            // not that the call failed.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void vmToolsAddAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Forwards with a null userState.
            this.vmToolsAddAsync(file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void vmToolsAddAsync(pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Lazily creates the callback delegate and keeps it for the lifetime of the client
            // instance.
            if ((this.vmToolsAddOperationCompleted == null)) {
                this.vmToolsAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvmToolsAddOperationCompleted);
            }
            // Starts the request and returns; the bool result reaches subscribers of
            // vmToolsAddCompleted.
            this.InvokeAsync("vmToolsAdd", new object[] {
                        file,
                        lSplitInfo}, this.vmToolsAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the completion into vmToolsAddCompletedEventArgs and raises
        /// vmToolsAddCompleted if any handler is attached.
        /// </summary>
        private void OnvmToolsAddOperationCompleted(object arg) {
            if ((this.vmToolsAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vmToolsAddCompleted(this, new vmToolsAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vmToolsAddSplit", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool vmToolsAddSplit([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // The array order must follow the signature, buffer first, because the library pairs
            // array slots with parameters by position when it writes the request. lbuffer goes out
            // as base64 text, making the request about a third larger than the raw bytes.
            object[] results = this.Invoke("vmToolsAddSplit", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo});
            // Unboxes the server's boolean reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvmToolsAddSplit(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // The Begin form keeps the same three-argument order as the blocking call.
            return this.BeginInvoke("vmToolsAddSplit", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndvmToolsAddSplit(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the upload; otherwise element 0 is the bool reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void vmToolsAddSplitAsync(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Forwards with a null userState.
            this.vmToolsAddSplitAsync(lbuffer, file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void vmToolsAddSplitAsync(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Keeps one delegate per instance in vmToolsAddSplitOperationCompleted.
            if ((this.vmToolsAddSplitOperationCompleted == null)) {
                this.vmToolsAddSplitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvmToolsAddSplitOperationCompleted);
            }
            // The buffer, file and lSplitInfo are sent asynchronously. The outcome arrives through
            // vmToolsAddSplitCompleted.
            this.InvokeAsync("vmToolsAddSplit", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, this.vmToolsAddSplitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises vmToolsAddSplitCompleted with the four completion values when a handler is
        /// attached.
        /// </summary>
        private void OnvmToolsAddSplitOperationCompleted(object arg) {
            if ((this.vmToolsAddSplitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vmToolsAddSplitCompleted(this, new vmToolsAddSplitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vmToolsAddSplit_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask vmToolsAddSplit_task([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Same three arguments and order as vmToolsAddSplit, but under a separate SOAP action,
            // and the reply is read as a pxeTask.
            object[] results = this.Invoke("vmToolsAddSplit_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo});
            // Null in element 0 yields a null pxeTask rather than an exception.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvmToolsAddSplit_task(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // Begin form; the argument order must still match the signature of
            // vmToolsAddSplit_task.
            return this.BeginInvoke("vmToolsAddSplit_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndvmToolsAddSplit_task(System.IAsyncResult asyncResult) {
            // Rethrows errors from the request, then casts element 0 to pxeTask.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void vmToolsAddSplit_taskAsync(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Forwards with a null userState.
            this.vmToolsAddSplit_taskAsync(lbuffer, file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void vmToolsAddSplit_taskAsync(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Lazily creates and stores the delegate for this operation.
            if ((this.vmToolsAddSplit_taskOperationCompleted == null)) {
                this.vmToolsAddSplit_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvmToolsAddSplit_taskOperationCompleted);
            }
            // Issues the request without blocking; the result comes through
            // OnvmToolsAddSplit_taskOperationCompleted.
            this.InvokeAsync("vmToolsAddSplit_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, this.vmToolsAddSplit_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to vmToolsAddSplit_taskCompleted.
        /// </summary>
        private void OnvmToolsAddSplit_taskOperationCompleted(object arg) {
            if ((this.vmToolsAddSplit_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vmToolsAddSplit_taskCompleted(this, new vmToolsAddSplit_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vmToolsAdd_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask vmToolsAdd_task([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Unlike vmToolsAdd, this operation also sends a byte buffer, and it returns a pxeTask
            // instead of a bool. The buffer is base64-encoded in the request.
            object[] results = this.Invoke("vmToolsAdd_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo});
            // Casts element 0 to pxeTask; null passes through unchanged.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvmToolsAdd_task(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, System.AsyncCallback callback, object asyncState) {
            // Begin form with the buffer first, matching the blocking signature.
            return this.BeginInvoke("vmToolsAdd_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndvmToolsAdd_task(System.IAsyncResult asyncResult) {
            // Rethrows any failure, then reads the pxeTask from element 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void vmToolsAdd_taskAsync(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo) {
            // Forwards with a null userState.
            this.vmToolsAdd_taskAsync(lbuffer, file, lSplitInfo, null);
        }
        
        /// <remarks/>
        public void vmToolsAdd_taskAsync(byte[] lbuffer, pxeVMwareTool file, pxeFileSplitInfo lSplitInfo, object userState) {
            // Stores the delegate on first use so later calls reuse it.
            if ((this.vmToolsAdd_taskOperationCompleted == null)) {
                this.vmToolsAdd_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvmToolsAdd_taskOperationCompleted);
            }
            // Sends the buffer, file and split info asynchronously; vmToolsAdd_taskCompleted
            // reports the outcome.
            this.InvokeAsync("vmToolsAdd_task", new object[] {
                        lbuffer,
                        file,
                        lSplitInfo}, this.vmToolsAdd_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises vmToolsAdd_taskCompleted with the completion values when a handler is attached.
        /// </summary>
        private void OnvmToolsAdd_taskOperationCompleted(object arg) {
            if ((this.vmToolsAdd_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vmToolsAdd_taskCompleted(this, new vmToolsAdd_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vmToolsRemove", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool vmToolsRemove(System.Guid lguid) {
            // Sends only lguid, written as text in an element of that name, and reads back a bool.
            object[] results = this.Invoke("vmToolsRemove", new object[] {
                        lguid});
            // Unboxes the boolean reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvmToolsRemove(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Begin form of vmToolsRemove; EndvmToolsRemove collects the bool or the error.
            return this.BeginInvoke("vmToolsRemove", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndvmToolsRemove(System.IAsyncResult asyncResult) {
            // Any request failure is rethrown here, before the cast is reached.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void vmToolsRemoveAsync(System.Guid lguid) {
            // Forwards with a null userState.
            this.vmToolsRemoveAsync(lguid, null);
        }
        
        /// <remarks/>
        public void vmToolsRemoveAsync(System.Guid lguid, object userState) {
            // Creates the completion delegate once and keeps it in
            // vmToolsRemoveOperationCompleted.
            if ((this.vmToolsRemoveOperationCompleted == null)) {
                this.vmToolsRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvmToolsRemoveOperationCompleted);
            }
            // Starts the removal request and returns at once.
            this.InvokeAsync("vmToolsRemove", new object[] {
                        lguid}, this.vmToolsRemoveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Re-raises the completion as vmToolsRemoveCompleted.
        /// </summary>
        private void OnvmToolsRemoveOperationCompleted(object arg) {
            if ((this.vmToolsRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vmToolsRemoveCompleted(this, new vmToolsRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vmToolsRemove_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask vmToolsRemove_task(System.Guid lguid) {
            // Same lguid argument as vmToolsRemove, but the reply is read as a pxeTask.
            object[] results = this.Invoke("vmToolsRemove_task", new object[] {
                        lguid});
            // A null result slot becomes a null pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvmToolsRemove_task(System.Guid lguid, System.AsyncCallback callback, object asyncState) {
            // Begin form; pair its IAsyncResult with EndvmToolsRemove_task.
            return this.BeginInvoke("vmToolsRemove_task", new object[] {
                        lguid}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndvmToolsRemove_task(System.IAsyncResult asyncResult) {
            // Rethrows errors, then casts element 0 to pxeTask.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void vmToolsRemove_taskAsync(System.Guid lguid) {
            // Forwards with a null userState.
            this.vmToolsRemove_taskAsync(lguid, null);
        }
        
        /// <remarks/>
        public void vmToolsRemove_taskAsync(System.Guid lguid, object userState) {
            // One delegate per instance, created lazily.
            if ((this.vmToolsRemove_taskOperationCompleted == null)) {
                this.vmToolsRemove_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvmToolsRemove_taskOperationCompleted);
            }
            // Issues the request; the outcome is delivered through
            // OnvmToolsRemove_taskOperationCompleted.
            this.InvokeAsync("vmToolsRemove_task", new object[] {
                        lguid}, this.vmToolsRemove_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises vmToolsRemove_taskCompleted when a handler is attached.
        /// </summary>
        private void OnvmToolsRemove_taskOperationCompleted(object arg) {
            if ((this.vmToolsRemove_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vmToolsRemove_taskCompleted(this, new vmToolsRemove_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vmToolsUpdate", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool vmToolsUpdate(pxeVMwareTool lvmTools) {
            // Sends the whole lvmTools object. The XmlSerializer writes only its public fields and
            // read-write properties, so state not exposed that way never reaches the server.
            object[] results = this.Invoke("vmToolsUpdate", new object[] {
                        lvmTools});
            // Unboxes the boolean reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvmToolsUpdate(pxeVMwareTool lvmTools, System.AsyncCallback callback, object asyncState) {
            // Begin form of vmToolsUpdate; EndvmToolsUpdate returns the bool.
            return this.BeginInvoke("vmToolsUpdate", new object[] {
                        lvmTools}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndvmToolsUpdate(System.IAsyncResult asyncResult) {
            // Rethrows failures from the request before the result is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void vmToolsUpdateAsync(pxeVMwareTool lvmTools) {
            // Forwards with a null userState.
            this.vmToolsUpdateAsync(lvmTools, null);
        }
        
        /// <remarks/>
        public void vmToolsUpdateAsync(pxeVMwareTool lvmTools, object userState) {
            // Creates the delegate on the first async update and reuses it afterward.
            if ((this.vmToolsUpdateOperationCompleted == null)) {
                this.vmToolsUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvmToolsUpdateOperationCompleted);
            }
            // Starts the update without blocking; subscribers of vmToolsUpdateCompleted receive
            // the result.
            this.InvokeAsync("vmToolsUpdate", new object[] {
                        lvmTools}, this.vmToolsUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the completion into vmToolsUpdateCompletedEventArgs and raises
        /// vmToolsUpdateCompleted.
        /// </summary>
        private void OnvmToolsUpdateOperationCompleted(object arg) {
            if ((this.vmToolsUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vmToolsUpdateCompleted(this, new vmToolsUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pxe.vmware.com/vmToolsUpdate_task", RequestNamespace="http://pxe.vmware.com/", ResponseNamespace="http://pxe.vmware.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public pxeTask vmToolsUpdate_task(pxeVMwareTool lvmTools) {
            // Same lvmTools argument as vmToolsUpdate, but a distinct SOAP operation whose reply
            // is read as a pxeTask.
            object[] results = this.Invoke("vmToolsUpdate_task", new object[] {
                        lvmTools});
            // Null in element 0 passes through as a null pxeTask.
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvmToolsUpdate_task(pxeVMwareTool lvmTools, System.AsyncCallback callback, object asyncState) {
            // Begin form; pair its IAsyncResult with EndvmToolsUpdate_task.
            return this.BeginInvoke("vmToolsUpdate_task", new object[] {
                        lvmTools}, callback, asyncState);
        }
        
        /// <remarks/>
        public pxeTask EndvmToolsUpdate_task(System.IAsyncResult asyncResult) {
            // Rethrows errors, then reads the pxeTask.
            object[] results = this.EndInvoke(asyncResult);
            return ((pxeTask)(results[0]));
        }
        
        /// <remarks/>
        public void vmToolsUpdate_taskAsync(pxeVMwareTool lvmTools) {
            // Forwards with a null userState.
            this.vmToolsUpdate_taskAsync(lvmTools, null);
        }
        
        /// <remarks/>
        public void vmToolsUpdate_taskAsync(pxeVMwareTool lvmTools, object userState) {
            // Stores the delegate in vmToolsUpdate_taskOperationCompleted on first use.
            if ((this.vmToolsUpdate_taskOperationCompleted == null)) {
                this.vmToolsUpdate_taskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvmToolsUpdate_taskOperationCompleted);
            }
            // Sends the update asynchronously; vmToolsUpdate_taskCompleted reports the outcome.
            this.InvokeAsync("vmToolsUpdate_task", new object[] {
                        lvmTools}, this.vmToolsUpdate_taskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises vmToolsUpdate_taskCompleted when a handler is attached; otherwise the outcome is
        /// dropped.
        /// </summary>
        private void OnvmToolsUpdate_taskOperationCompleted(object arg) {
            if ((this.vmToolsUpdate_taskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vmToolsUpdate_taskCompleted(this, new vmToolsUpdate_taskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
