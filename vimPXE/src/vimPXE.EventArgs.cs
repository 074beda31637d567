/*
 * Defines the completion events for the vimPXE operations. Each operation gets a handler delegate
 * with the signature (object sender, args) and an args class built on the generic
 * vimpxeCompletedEventArgs<T>. The base class keeps the raw object[] of results next to the error,
 * cancelled flag and user state held by AsyncCompletedEventArgs. A handler reads Result, which
 * first rethrows a recorded error or cancellation and then casts the first array slot to T. Many
 * operations come as a pair: a plain form typed to its own result and a _task form typed to
 * pxeTask. buildDisable is the exception, since its handler takes a bare AsyncCompletedEventArgs
 * and has no Result.
 */
namespace vimPXE {
    
    /// <summary>
    /// Generic base for every typed args class in this namespace. Being abstract, it is only ever
    /// created through a derived class, and T fixes what Result casts to. Error, Cancelled and
    /// UserState come from AsyncCompletedEventArgs unchanged. Because every delegate here takes a
    /// class derived from AsyncCompletedEventArgs, one method declared as (object,
    /// AsyncCompletedEventArgs) can be bound to any of them by parameter contravariance. A method
    /// taking vimpxeCompletedEventArgs&lt;pxeTask&gt; can likewise serve every handler whose args
    /// class uses pxeTask.
    /// </summary>
    public abstract class vimpxeCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the reference that was passed to the constructor, not a copy. Later changes to
        /// that array by its owner therefore show through Result. Only the constructor assigns it,
        /// and only index 0 is ever read, so any extra elements are ignored.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code inside this assembly can build these objects, and every derived
        /// constructor is internal too. Nothing is checked here: a null or empty results array is
        /// accepted, and the failure only appears once Result is read. Exception, cancelled and
        /// userState go straight to AsyncCompletedEventArgs, which stores them as Error, Cancelled
        /// and UserState.
        /// </summary>
        internal vimpxeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        
        /// <summary>
        /// RaiseExceptionIfNecessary runs before the array is touched. A failed call throws
        /// TargetInvocationException wrapping Error, and a cancelled one throws
        /// InvalidOperationException, instead of an index or cast error on a possibly empty array.
        /// For a successful call, results = { true } with T = bool gives true. With { null } and T
        /// = bool the unboxing throws NullReferenceException, and with { "x" } it throws
        /// InvalidCastException. A null or empty array throws NullReferenceException or
        /// IndexOutOfRangeException. Each read repeats the check and the cast; nothing is cached.
        /// </summary>
        public T Result { get { this.RaiseExceptionIfNecessary(); return ((T)(this.results[0])); } }
    }
    /// <summary>
    /// _task form of getHostActiveBackup. Result casts results[0] to pxeTask, and an object of any
    /// other type makes the cast throw InvalidCastException.
    /// </summary>
    public delegate void getHostActiveBackup_taskCompletedEventHandler(object sender, getHostActiveBackup_taskCompletedEventArgs e);
    public partial class getHostActiveBackup_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getHostActiveBackup_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getHostBackupFile completion. Result is the byte[] found at results[0], handed back as the
    /// same reference, so a handler that writes into it changes what any later reader of these args
    /// sees.
    /// </summary>
    public delegate void getHostBackupFileCompletedEventHandler(object sender, getHostBackupFileCompletedEventArgs e);
    public partial class getHostBackupFileCompletedEventArgs : vimpxeCompletedEventArgs<byte[]> { internal getHostBackupFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task counterpart of getHostBackupFile. It exposes pxeTask rather than byte[], so handlers
    /// for the two forms are not interchangeable.
    /// </summary>
    public delegate void getHostBackupFile_taskCompletedEventHandler(object sender, getHostBackupFile_taskCompletedEventArgs e);
    public partial class getHostBackupFile_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getHostBackupFile_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hostIsOnline completion. Result unboxes results[0] to bool, so a null first slot throws
    /// NullReferenceException rather than reading as false.
    /// </summary>
    public delegate void hostIsOnlineCompletedEventHandler(object sender, hostIsOnlineCompletedEventArgs e);
    public partial class hostIsOnlineCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal hostIsOnlineCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of hostIsOnline. Its Result type is pxeTask, not bool, and it reads the same
    /// first slot.
    /// </summary>
    public delegate void hostIsOnline_taskCompletedEventHandler(object sender, hostIsOnline_taskCompletedEventArgs e);
    public partial class hostIsOnline_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal hostIsOnline_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setHostNetworkState completion. The bool Result comes from unboxing results[0], and a boxed
    /// value of any other type, such as an int, throws InvalidCastException.
    /// </summary>
    public delegate void setHostNetworkStateCompletedEventHandler(object sender, setHostNetworkStateCompletedEventArgs e);
    public partial class setHostNetworkStateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setHostNetworkStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setHostNetworkState, read through the shared Result getter with T = pxeTask.
    /// </summary>
    public delegate void setHostNetworkState_taskCompletedEventHandler(object sender, setHostNetworkState_taskCompletedEventArgs e);
    public partial class setHostNetworkState_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setHostNetworkState_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setHostStatus completion with a bool Result. Cancellation is reported by the getter throwing
    /// InvalidOperationException, never by a false value.
    /// </summary>
    public delegate void setHostStatusCompletedEventHandler(object sender, setHostStatusCompletedEventArgs e);
    public partial class setHostStatusCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setHostStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setHostStatus. Result casts the first slot to pxeTask after the error and
    /// cancel checks.
    /// </summary>
    public delegate void setHostStatus_taskCompletedEventHandler(object sender, setHostStatus_taskCompletedEventArgs e);
    public partial class setHostStatus_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setHostStatus_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getHostBackupList completion. Result is a pxeBackupFile[] taken by reference from
    /// results[0]. A null slot comes back as null and an empty array as length zero, so callers
    /// must handle both.
    /// </summary>
    public delegate void getHostBackupListCompletedEventHandler(object sender, getHostBackupListCompletedEventArgs e);
    public partial class getHostBackupListCompletedEventArgs : vimpxeCompletedEventArgs<pxeBackupFile[]> { internal getHostBackupListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getHostBackupList, exposing pxeTask instead of the pxeBackupFile[] list.
    /// </summary>
    public delegate void getHostBackupList_taskCompletedEventHandler(object sender, getHostBackupList_taskCompletedEventArgs e);
    public partial class getHostBackupList_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getHostBackupList_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getHosts completion. Result casts results[0] to pxeHostFields[], and a null slot is returned
    /// as null rather than as an empty array.
    /// </summary>
    public delegate void getHostsCompletedEventHandler(object sender, getHostsCompletedEventArgs e);
    public partial class getHostsCompletedEventArgs : vimpxeCompletedEventArgs<pxeHostFields[]> { internal getHostsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getHostStatus completion. Result casts results[0] to pxeHostStatus; an object of another
    /// type throws InvalidCastException.
    /// </summary>
    public delegate void getHostStatusCompletedEventHandler(object sender, getHostStatusCompletedEventArgs e);
    public partial class getHostStatusCompletedEventArgs : vimpxeCompletedEventArgs<pxeHostStatus> { internal getHostStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getHostStatus. Because T is pxeTask, a handler cannot read pxeHostStatus from
    /// it.
    /// </summary>
    public delegate void getHostStatus_taskCompletedEventHandler(object sender, getHostStatus_taskCompletedEventArgs e);
    public partial class getHostStatus_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getHostStatus_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getHostSystemStatus completion, cast to pxeHostSystemStatus. This is a different type from
    /// the pxeHostStatus used by getHostStatus just above.
    /// </summary>
    public delegate void getHostSystemStatusCompletedEventHandler(object sender, getHostSystemStatusCompletedEventArgs e);
    public partial class getHostSystemStatusCompletedEventArgs : vimpxeCompletedEventArgs<pxeHostSystemStatus> { internal getHostSystemStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getHostSystemStatus, typed to pxeTask.
    /// </summary>
    public delegate void getHostSystemStatus_taskCompletedEventHandler(object sender, getHostSystemStatus_taskCompletedEventArgs e);
    public partial class getHostSystemStatus_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getHostSystemStatus_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getHosts. It exposes a single pxeTask in place of the pxeHostFields[] array.
    /// </summary>
    public delegate void getHosts_taskCompletedEventHandler(object sender, getHosts_taskCompletedEventArgs e);
    public partial class getHosts_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getHosts_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getHost. The plain getHost handler, typed to pxeHostFields, is declared
    /// further down.
    /// </summary>
    public delegate void getHost_taskCompletedEventHandler(object sender, getHost_taskCompletedEventArgs e);
    public partial class getHost_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getHost_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hostAdd completion. The bool Result is unboxed from the first slot, and any exception
    /// recorded for the call is rethrown before that unboxing.
    /// </summary>
    public delegate void hostAddCompletedEventHandler(object sender, hostAddCompletedEventArgs e);
    public partial class hostAddCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal hostAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of hostAdd, typed to pxeTask.
    /// </summary>
    public delegate void hostAdd_taskCompletedEventHandler(object sender, hostAdd_taskCompletedEventArgs e);
    public partial class hostAdd_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal hostAdd_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hostBootMode completion with a bool Result. A results array with no elements throws
    /// IndexOutOfRangeException on read.
    /// </summary>
    public delegate void hostBootModeCompletedEventHandler(object sender, hostBootModeCompletedEventArgs e);
    public partial class hostBootModeCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal hostBootModeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of hostBootMode, typed to pxeTask.
    /// </summary>
    public delegate void hostBootMode_taskCompletedEventHandler(object sender, hostBootMode_taskCompletedEventArgs e);
    public partial class hostBootMode_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal hostBootMode_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hostPower completion. Result unboxes results[0] to bool; reading it repeatedly repeats the
    /// unboxing and returns the same value.
    /// </summary>
    public delegate void hostPowerCompletedEventHandler(object sender, hostPowerCompletedEventArgs e);
    public partial class hostPowerCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal hostPowerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of hostPower, read through the shared getter with T = pxeTask.
    /// </summary>
    public delegate void hostPower_taskCompletedEventHandler(object sender, hostPower_taskCompletedEventArgs e);
    public partial class hostPower_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal hostPower_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hostReconnect completion with a bool Result. The user state passed at construction is
    /// available as UserState, so a handler can match this completion to the call that started it.
    /// </summary>
    public delegate void hostReconnectCompletedEventHandler(object sender, hostReconnectCompletedEventArgs e);
    public partial class hostReconnectCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal hostReconnectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of hostReconnect, typed to pxeTask.
    /// </summary>
    public delegate void hostReconnect_taskCompletedEventHandler(object sender, hostReconnect_taskCompletedEventArgs e);
    public partial class hostReconnect_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal hostReconnect_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hostsAddBulk completion. Result casts the single first slot to pxeHostsBulkAddResult, one
    /// object for the whole batch rather than an array.
    /// </summary>
    public delegate void hostsAddBulkCompletedEventHandler(object sender, hostsAddBulkCompletedEventArgs e);
    public partial class hostsAddBulkCompletedEventArgs : vimpxeCompletedEventArgs<pxeHostsBulkAddResult> { internal hostsAddBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of hostsAddBulk, exposing pxeTask in place of pxeHostsBulkAddResult.
    /// </summary>
    public delegate void hostsAddBulk_taskCompletedEventHandler(object sender, hostsAddBulk_taskCompletedEventArgs e);
    public partial class hostsAddBulk_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal hostsAddBulk_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hostUpdate completion with a bool Result unboxed from results[0].
    /// </summary>
    public delegate void hostUpdateCompletedEventHandler(object sender, hostUpdateCompletedEventArgs e);
    public partial class hostUpdateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal hostUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of hostUpdate, typed to pxeTask.
    /// </summary>
    public delegate void hostUpdate_taskCompletedEventHandler(object sender, hostUpdate_taskCompletedEventArgs e);
    public partial class hostUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal hostUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// hostWOL completion. bool Result; a failed call surfaces as TargetInvocationException from
    /// the getter, with the original exception as its inner exception.
    /// </summary>
    public delegate void hostWOLCompletedEventHandler(object sender, hostWOLCompletedEventArgs e);
    public partial class hostWOLCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal hostWOLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of hostWOL, typed to pxeTask.
    /// </summary>
    public delegate void hostWOL_taskCompletedEventHandler(object sender, hostWOL_taskCompletedEventArgs e);
    public partial class hostWOL_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal hostWOL_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// resetMessage completion. The bool Result is unboxed from the first slot after the error and
    /// cancel checks.
    /// </summary>
    public delegate void resetMessageCompletedEventHandler(object sender, resetMessageCompletedEventArgs e);
    public partial class resetMessageCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal resetMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of resetMessage, typed to pxeTask.
    /// </summary>
    public delegate void resetMessage_taskCompletedEventHandler(object sender, resetMessage_taskCompletedEventArgs e);
    public partial class resetMessage_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal resetMessage_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setHostActiveBackup completion. Result is a single pxeBackupFile rather than a bool, cast
    /// from results[0].
    /// </summary>
    public delegate void setHostActiveBackupCompletedEventHandler(object sender, setHostActiveBackupCompletedEventArgs e);
    public partial class setHostActiveBackupCompletedEventArgs : vimpxeCompletedEventArgs<pxeBackupFile> { internal setHostActiveBackupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setHostActiveBackup, typed to pxeTask.
    /// </summary>
    public delegate void setHostActiveBackup_taskCompletedEventHandler(object sender, setHostActiveBackup_taskCompletedEventArgs e);
    public partial class setHostActiveBackup_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setHostActiveBackup_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setHostPassword completion. The bool Result is unboxed from results[0], and a null slot
    /// throws NullReferenceException.
    /// </summary>
    public delegate void setHostPasswordCompletedEventHandler(object sender, setHostPasswordCompletedEventArgs e);
    public partial class setHostPasswordCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setHostPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setHostPassword, typed to pxeTask.
    /// </summary>
    public delegate void setHostPassword_taskCompletedEventHandler(object sender, setHostPassword_taskCompletedEventArgs e);
    public partial class setHostPassword_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setHostPassword_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vCenterAddHost completion with a bool Result.
    /// </summary>
    public delegate void vCenterAddHostCompletedEventHandler(object sender, vCenterAddHostCompletedEventArgs e);
    public partial class vCenterAddHostCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal vCenterAddHostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vCenterAddHost, typed to pxeTask.
    /// </summary>
    public delegate void vCenterAddHost_taskCompletedEventHandler(object sender, vCenterAddHost_taskCompletedEventArgs e);
    public partial class vCenterAddHost_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vCenterAddHost_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getvmTool completion. Result casts results[0] to a single pxeVMwareTool; getvmTools below
    /// uses the array type.
    /// </summary>
    public delegate void getvmToolCompletedEventHandler(object sender, getvmToolCompletedEventArgs e);
    public partial class getvmToolCompletedEventArgs : vimpxeCompletedEventArgs<pxeVMwareTool> { internal getvmToolCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getvmTools completion. Result is the pxeVMwareTool[] at results[0], returned as the same
    /// reference each time it is read.
    /// </summary>
    public delegate void getvmToolsCompletedEventHandler(object sender, getvmToolsCompletedEventArgs e);
    public partial class getvmToolsCompletedEventArgs : vimpxeCompletedEventArgs<pxeVMwareTool[]> { internal getvmToolsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getvmToolsFile completion. Its Result is a bool, while the Split variant below returns
    /// byte[].
    /// </summary>
    public delegate void getvmToolsFileCompletedEventHandler(object sender, getvmToolsFileCompletedEventArgs e);
    public partial class getvmToolsFileCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal getvmToolsFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getvmToolsFileSplit completion. Result is the byte[] reference in the first slot; a null
    /// slot reads as null.
    /// </summary>
    public delegate void getvmToolsFileSplitCompletedEventHandler(object sender, getvmToolsFileSplitCompletedEventArgs e);
    public partial class getvmToolsFileSplitCompletedEventArgs : vimpxeCompletedEventArgs<byte[]> { internal getvmToolsFileSplitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getvmToolsFileSplit, typed to pxeTask rather than byte[].
    /// </summary>
    public delegate void getvmToolsFileSplit_taskCompletedEventHandler(object sender, getvmToolsFileSplit_taskCompletedEventArgs e);
    public partial class getvmToolsFileSplit_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getvmToolsFileSplit_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getvmToolsFile, typed to pxeTask.
    /// </summary>
    public delegate void getvmToolsFile_taskCompletedEventHandler(object sender, getvmToolsFile_taskCompletedEventArgs e);
    public partial class getvmToolsFile_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getvmToolsFile_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getvmTools, typed to pxeTask.
    /// </summary>
    public delegate void getvmTools_taskCompletedEventHandler(object sender, getvmTools_taskCompletedEventArgs e);
    public partial class getvmTools_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getvmTools_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getvmTool, typed to pxeTask.
    /// </summary>
    public delegate void getvmTool_taskCompletedEventHandler(object sender, getvmTool_taskCompletedEventArgs e);
    public partial class getvmTool_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getvmTool_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vmToolsAdd completion with a bool Result.
    /// </summary>
    public delegate void vmToolsAddCompletedEventHandler(object sender, vmToolsAddCompletedEventArgs e);
    public partial class vmToolsAddCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal vmToolsAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vmToolsAddSplit completion. Like vmToolsAdd, it unboxes a bool from results[0].
    /// </summary>
    public delegate void vmToolsAddSplitCompletedEventHandler(object sender, vmToolsAddSplitCompletedEventArgs e);
    public partial class vmToolsAddSplitCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal vmToolsAddSplitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vmToolsAddSplit, typed to pxeTask.
    /// </summary>
    public delegate void vmToolsAddSplit_taskCompletedEventHandler(object sender, vmToolsAddSplit_taskCompletedEventArgs e);
    public partial class vmToolsAddSplit_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vmToolsAddSplit_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vmToolsAdd, typed to pxeTask.
    /// </summary>
    public delegate void vmToolsAdd_taskCompletedEventHandler(object sender, vmToolsAdd_taskCompletedEventArgs e);
    public partial class vmToolsAdd_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vmToolsAdd_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vmToolsRemove completion with a bool Result unboxed from the first slot.
    /// </summary>
    public delegate void vmToolsRemoveCompletedEventHandler(object sender, vmToolsRemoveCompletedEventArgs e);
    public partial class vmToolsRemoveCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal vmToolsRemoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vmToolsRemove, typed to pxeTask.
    /// </summary>
    public delegate void vmToolsRemove_taskCompletedEventHandler(object sender, vmToolsRemove_taskCompletedEventArgs e);
    public partial class vmToolsRemove_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vmToolsRemove_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vmToolsUpdate completion with a bool Result.
    /// </summary>
    public delegate void vmToolsUpdateCompletedEventHandler(object sender, vmToolsUpdateCompletedEventArgs e);
    public partial class vmToolsUpdateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal vmToolsUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vmToolsUpdate, typed to pxeTask.
    /// </summary>
    public delegate void vmToolsUpdate_taskCompletedEventHandler(object sender, vmToolsUpdate_taskCompletedEventArgs e);
    public partial class vmToolsUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vmToolsUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getBladesTree. The plain form, typed to pxeBladeClassObjects[], is declared at
    /// the end of the namespace.
    /// </summary>
    public delegate void getBladesTree_taskCompletedEventHandler(object sender, getBladesTree_taskCompletedEventArgs e);
    public partial class getBladesTree_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getBladesTree_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getBlades. The plain form casts to pxeBladeSystem[] and is declared near the
    /// end.
    /// </summary>
    public delegate void getBlades_taskCompletedEventHandler(object sender, getBlades_taskCompletedEventArgs e);
    public partial class getBlades_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getBlades_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getBladeTree completion. Result casts to a single pxeBladeClassObjects, while getBladesTree
    /// uses an array of the same type.
    /// </summary>
    public delegate void getBladeTreeCompletedEventHandler(object sender, getBladeTreeCompletedEventArgs e);
    public partial class getBladeTreeCompletedEventArgs : vimpxeCompletedEventArgs<pxeBladeClassObjects> { internal getBladeTreeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getBladeTree, typed to pxeTask.
    /// </summary>
    public delegate void getBladeTree_taskCompletedEventHandler(object sender, getBladeTree_taskCompletedEventArgs e);
    public partial class getBladeTree_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getBladeTree_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getBlade. Its plain form returns pxeBladeSystem.
    /// </summary>
    public delegate void getBlade_taskCompletedEventHandler(object sender, getBlade_taskCompletedEventArgs e);
    public partial class getBlade_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getBlade_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getVCenters completion. Result is the pxevCenter[] held at results[0], passed by reference.
    /// </summary>
    public delegate void getVCentersCompletedEventHandler(object sender, getVCentersCompletedEventArgs e);
    public partial class getVCentersCompletedEventArgs : vimpxeCompletedEventArgs<pxevCenter[]> { internal getVCentersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getVCenters, typed to pxeTask.
    /// </summary>
    public delegate void getVCenters_taskCompletedEventHandler(object sender, getVCenters_taskCompletedEventArgs e);
    public partial class getVCenters_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getVCenters_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vCenterDisable completion with a bool Result.
    /// </summary>
    public delegate void vCenterDisableCompletedEventHandler(object sender, vCenterDisableCompletedEventArgs e);
    public partial class vCenterDisableCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal vCenterDisableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vCenterDisable, typed to pxeTask.
    /// </summary>
    public delegate void vCenterDisable_taskCompletedEventHandler(object sender, vCenterDisable_taskCompletedEventArgs e);
    public partial class vCenterDisable_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vCenterDisable_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vCenterEnable completion. The bool Result is unboxed from the first slot.
    /// </summary>
    public delegate void vCenterEnableCompletedEventHandler(object sender, vCenterEnableCompletedEventArgs e);
    public partial class vCenterEnableCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal vCenterEnableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vCenterEnable, typed to pxeTask.
    /// </summary>
    public delegate void vCenterEnable_taskCompletedEventHandler(object sender, vCenterEnable_taskCompletedEventArgs e);
    public partial class vCenterEnable_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vCenterEnable_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// abortTask completion with a bool Result. No abortTask_task handler is declared.
    /// </summary>
    public delegate void abortTaskCompletedEventHandler(object sender, abortTaskCompletedEventArgs e);
    public partial class abortTaskCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal abortTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// abortUpload completion with a bool Result.
    /// </summary>
    public delegate void abortUploadCompletedEventHandler(object sender, abortUploadCompletedEventArgs e);
    public partial class abortUploadCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal abortUploadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of abortUpload, typed to pxeTask.
    /// </summary>
    public delegate void abortUpload_taskCompletedEventHandler(object sender, abortUpload_taskCompletedEventArgs e);
    public partial class abortUpload_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal abortUpload_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// About completion. Result casts to pxeAboutInfo, and no _task form is declared for it.
    /// </summary>
    public delegate void AboutCompletedEventHandler(object sender, AboutCompletedEventArgs e);
    public partial class AboutCompletedEventArgs : vimpxeCompletedEventArgs<pxeAboutInfo> { internal AboutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getAgentUpdate completion. Result is a pxeUpdate[], the same array type getClientUpdate
    /// returns.
    /// </summary>
    public delegate void getAgentUpdateCompletedEventHandler(object sender, getAgentUpdateCompletedEventArgs e);
    public partial class getAgentUpdateCompletedEventArgs : vimpxeCompletedEventArgs<pxeUpdate[]> { internal getAgentUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getAgentUpdate, typed to pxeTask.
    /// </summary>
    public delegate void getAgentUpdate_taskCompletedEventHandler(object sender, getAgentUpdate_taskCompletedEventArgs e);
    public partial class getAgentUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getAgentUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getAnacondaPassword completion. Result is cast to string; a null slot comes back as null,
    /// and a non-string object throws InvalidCastException.
    /// </summary>
    public delegate void getAnacondaPasswordCompletedEventHandler(object sender, getAnacondaPasswordCompletedEventArgs e);
    public partial class getAnacondaPasswordCompletedEventArgs : vimpxeCompletedEventArgs<string> { internal getAnacondaPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getAnacondaPassword, typed to pxeTask.
    /// </summary>
    public delegate void getAnacondaPassword_taskCompletedEventHandler(object sender, getAnacondaPassword_taskCompletedEventArgs e);
    public partial class getAnacondaPassword_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getAnacondaPassword_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getStandardIsos completion. Result is the pxeStandardIso[] at results[0], returned by
    /// reference.
    /// </summary>
    public delegate void getStandardIsosCompletedEventHandler(object sender, getStandardIsosCompletedEventArgs e);
    public partial class getStandardIsosCompletedEventArgs : vimpxeCompletedEventArgs<pxeStandardIso[]> { internal getStandardIsosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getStandardIsos, typed to pxeTask.
    /// </summary>
    public delegate void getStandardIsos_taskCompletedEventHandler(object sender, getStandardIsos_taskCompletedEventArgs e);
    public partial class getStandardIsos_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getStandardIsos_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getClientUpdate completion with a pxeUpdate[] Result. It shares its array type with
    /// getAgentUpdate but has its own args class, so the two handlers are distinct delegate types.
    /// </summary>
    public delegate void getClientUpdateCompletedEventHandler(object sender, getClientUpdateCompletedEventArgs e);
    public partial class getClientUpdateCompletedEventArgs : vimpxeCompletedEventArgs<pxeUpdate[]> { internal getClientUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getClientUpdate, typed to pxeTask.
    /// </summary>
    public delegate void getClientUpdate_taskCompletedEventHandler(object sender, getClientUpdate_taskCompletedEventArgs e);
    public partial class getClientUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getClientUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getLogVerbosity completion. Result casts results[0] to pxeLogVerbosity, and an object of
    /// another type throws InvalidCastException.
    /// </summary>
    public delegate void getLogVerbosityCompletedEventHandler(object sender, getLogVerbosityCompletedEventArgs e);
    public partial class getLogVerbosityCompletedEventArgs : vimpxeCompletedEventArgs<pxeLogVerbosity> { internal getLogVerbosityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getLogVerbosity, typed to pxeTask.
    /// </summary>
    public delegate void getLogVerbosity_taskCompletedEventHandler(object sender, getLogVerbosity_taskCompletedEventArgs e);
    public partial class getLogVerbosity_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getLogVerbosity_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getScheduleHostState completion. Result casts to pxeHostStateSchedule.
    /// </summary>
    public delegate void getScheduleHostStateCompletedEventHandler(object sender, getScheduleHostStateCompletedEventArgs e);
    public partial class getScheduleHostStateCompletedEventArgs : vimpxeCompletedEventArgs<pxeHostStateSchedule> { internal getScheduleHostStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getScheduleHostState, typed to pxeTask.
    /// </summary>
    public delegate void getScheduleHostState_taskCompletedEventHandler(object sender, getScheduleHostState_taskCompletedEventArgs e);
    public partial class getScheduleHostState_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getScheduleHostState_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getSettings completion. Result casts the first slot to pxeGlobalSettings.
    /// </summary>
    public delegate void getSettingsCompletedEventHandler(object sender, getSettingsCompletedEventArgs e);
    public partial class getSettingsCompletedEventArgs : vimpxeCompletedEventArgs<pxeGlobalSettings> { internal getSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getSettings, typed to pxeTask.
    /// </summary>
    public delegate void getSettings_taskCompletedEventHandler(object sender, getSettings_taskCompletedEventArgs e);
    public partial class getSettings_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getSettings_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getTask completion. Although its name has no _task suffix, its Result is also pxeTask, so it
    /// accepts the same handler bodies as the _task forms.
    /// </summary>
    public delegate void getTaskCompletedEventHandler(object sender, getTaskCompletedEventArgs e);
    public partial class getTaskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getTaskError completion. Result casts to pxeError; this is separate from the base Error
    /// property, which holds an exception and causes the getter to throw.
    /// </summary>
    public delegate void getTaskErrorCompletedEventHandler(object sender, getTaskErrorCompletedEventArgs e);
    public partial class getTaskErrorCompletedEventArgs : vimpxeCompletedEventArgs<pxeError> { internal getTaskErrorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getTaskResult completion. With T = object the cast accepts anything, including null, so
    /// after the error and cancel checks only a null or empty results array can make Result throw.
    /// </summary>
    public delegate void getTaskResultCompletedEventHandler(object sender, getTaskResultCompletedEventArgs e);
    public partial class getTaskResultCompletedEventArgs : vimpxeCompletedEventArgs<object> { internal getTaskResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getTaskStatus completion. Result casts results[0] to pxeTaskStatus.
    /// </summary>
    public delegate void getTaskStatusCompletedEventHandler(object sender, getTaskStatusCompletedEventArgs e);
    public partial class getTaskStatusCompletedEventArgs : vimpxeCompletedEventArgs<pxeTaskStatus> { internal getTaskStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// maintenanceDB completion. Result is a string cast from the first slot, and a null slot reads
    /// as null.
    /// </summary>
    public delegate void maintenanceDBCompletedEventHandler(object sender, maintenanceDBCompletedEventArgs e);
    public partial class maintenanceDBCompletedEventArgs : vimpxeCompletedEventArgs<string> { internal maintenanceDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of maintenanceDB, typed to pxeTask.
    /// </summary>
    public delegate void maintenanceDB_taskCompletedEventHandler(object sender, maintenanceDB_taskCompletedEventArgs e);
    public partial class maintenanceDB_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal maintenanceDB_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setAnacondaPassword completion. Its Result is a bool, unlike the string returned by
    /// getAnacondaPassword.
    /// </summary>
    public delegate void setAnacondaPasswordCompletedEventHandler(object sender, setAnacondaPasswordCompletedEventArgs e);
    public partial class setAnacondaPasswordCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setAnacondaPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setAnacondaPassword, typed to pxeTask.
    /// </summary>
    public delegate void setAnacondaPassword_taskCompletedEventHandler(object sender, setAnacondaPassword_taskCompletedEventArgs e);
    public partial class setAnacondaPassword_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setAnacondaPassword_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setLogVerbosity completion with a bool Result.
    /// </summary>
    public delegate void setLogVerbosityCompletedEventHandler(object sender, setLogVerbosityCompletedEventArgs e);
    public partial class setLogVerbosityCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setLogVerbosityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setLogVerbosity, typed to pxeTask.
    /// </summary>
    public delegate void setLogVerbosity_taskCompletedEventHandler(object sender, setLogVerbosity_taskCompletedEventArgs e);
    public partial class setLogVerbosity_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setLogVerbosity_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setScheduleHostState completion with a bool Result unboxed from results[0].
    /// </summary>
    public delegate void setScheduleHostStateCompletedEventHandler(object sender, setScheduleHostStateCompletedEventArgs e);
    public partial class setScheduleHostStateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setScheduleHostStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setScheduleHostState, typed to pxeTask.
    /// </summary>
    public delegate void setScheduleHostState_taskCompletedEventHandler(object sender, setScheduleHostState_taskCompletedEventArgs e);
    public partial class setScheduleHostState_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setScheduleHostState_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setSettings completion with a bool Result.
    /// </summary>
    public delegate void setSettingsCompletedEventHandler(object sender, setSettingsCompletedEventArgs e);
    public partial class setSettingsCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setSettings, typed to pxeTask.
    /// </summary>
    public delegate void setSettings_taskCompletedEventHandler(object sender, setSettings_taskCompletedEventArgs e);
    public partial class setSettings_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setSettings_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// logoff completion with a bool Result.
    /// </summary>
    public delegate void logoffCompletedEventHandler(object sender, logoffCompletedEventArgs e);
    public partial class logoffCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal logoffCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of logoff, typed to pxeTask.
    /// </summary>
    public delegate void logoff_taskCompletedEventHandler(object sender, logoff_taskCompletedEventArgs e);
    public partial class logoff_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal logoff_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// logon completion. It has a bool Result, and no logon_task handler is declared.
    /// </summary>
    public delegate void logonCompletedEventHandler(object sender, logonCompletedEventArgs e);
    public partial class logonCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal logonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// connectedUsers completion. Result is the pxeUser[] reference at results[0].
    /// </summary>
    public delegate void connectedUsersCompletedEventHandler(object sender, connectedUsersCompletedEventArgs e);
    public partial class connectedUsersCompletedEventArgs : vimpxeCompletedEventArgs<pxeUser[]> { internal connectedUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of connectedUsers, typed to pxeTask.
    /// </summary>
    public delegate void connectedUsers_taskCompletedEventHandler(object sender, connectedUsers_taskCompletedEventArgs e);
    public partial class connectedUsers_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal connectedUsers_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getApiClients completion. Result is a pxeApiClient[], which may be null or empty.
    /// </summary>
    public delegate void getApiClientsCompletedEventHandler(object sender, getApiClientsCompletedEventArgs e);
    public partial class getApiClientsCompletedEventArgs : vimpxeCompletedEventArgs<pxeApiClient[]> { internal getApiClientsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getApiClients, typed to pxeTask.
    /// </summary>
    public delegate void getApiClients_taskCompletedEventHandler(object sender, getApiClients_taskCompletedEventArgs e);
    public partial class getApiClients_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getApiClients_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// ApiClientsAdd completion. Result is a single pxeApiClient cast from the first slot, not a
    /// bool.
    /// </summary>
    public delegate void ApiClientsAddCompletedEventHandler(object sender, ApiClientsAddCompletedEventArgs e);
    public partial class ApiClientsAddCompletedEventArgs : vimpxeCompletedEventArgs<pxeApiClient> { internal ApiClientsAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of ApiClientsAdd, typed to pxeTask.
    /// </summary>
    public delegate void ApiClientsAdd_taskCompletedEventHandler(object sender, ApiClientsAdd_taskCompletedEventArgs e);
    public partial class ApiClientsAdd_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal ApiClientsAdd_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// ApiClientEnable completion with a bool Result.
    /// </summary>
    public delegate void ApiClientEnableCompletedEventHandler(object sender, ApiClientEnableCompletedEventArgs e);
    public partial class ApiClientEnableCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal ApiClientEnableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of ApiClientEnable, typed to pxeTask.
    /// </summary>
    public delegate void ApiClientEnable_taskCompletedEventHandler(object sender, ApiClientEnable_taskCompletedEventArgs e);
    public partial class ApiClientEnable_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal ApiClientEnable_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// ApiClientRemove completion with a bool Result.
    /// </summary>
    public delegate void ApiClientRemoveCompletedEventHandler(object sender, ApiClientRemoveCompletedEventArgs e);
    public partial class ApiClientRemoveCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal ApiClientRemoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of ApiClientRemove, typed to pxeTask.
    /// </summary>
    public delegate void ApiClientRemove_taskCompletedEventHandler(object sender, ApiClientRemove_taskCompletedEventArgs e);
    public partial class ApiClientRemove_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal ApiClientRemove_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// buildAdd completion with a bool Result unboxed from results[0].
    /// </summary>
    public delegate void buildAddCompletedEventHandler(object sender, buildAddCompletedEventArgs e);
    public partial class buildAddCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal buildAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of buildAdd, typed to pxeTask.
    /// </summary>
    public delegate void buildAdd_taskCompletedEventHandler(object sender, buildAdd_taskCompletedEventArgs e);
    public partial class buildAdd_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal buildAdd_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// The buildDisable handler takes a bare AsyncCompletedEventArgs, so it carries only Error,
    /// Cancelled and UserState and has no Result. A handler must check Error and Cancelled itself,
    /// because nothing calls RaiseExceptionIfNecessary for it.
    /// </summary>
    public delegate void buildDisableCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// _task form of buildDisable. Unlike the plain handler above, its args class derives from
    /// vimpxeCompletedEventArgs&lt;pxeTask&gt; and exposes Result.
    /// </summary>
    public delegate void buildDisable_taskCompletedEventHandler(object sender, buildDisable_taskCompletedEventArgs e);
    public partial class buildDisable_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal buildDisable_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// buildFileAdd completion with a bool Result.
    /// </summary>
    public delegate void buildFileAddCompletedEventHandler(object sender, buildFileAddCompletedEventArgs e);
    public partial class buildFileAddCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal buildFileAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// buildFileAddSplit completion. It unboxes a bool from results[0], like buildFileAdd.
    /// </summary>
    public delegate void buildFileAddSplitCompletedEventHandler(object sender, buildFileAddSplitCompletedEventArgs e);
    public partial class buildFileAddSplitCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal buildFileAddSplitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of buildFileAddSplit, typed to pxeTask.
    /// </summary>
    public delegate void buildFileAddSplit_taskCompletedEventHandler(object sender, buildFileAddSplit_taskCompletedEventArgs e);
    public partial class buildFileAddSplit_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal buildFileAddSplit_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of buildFileAdd, typed to pxeTask.
    /// </summary>
    public delegate void buildFileAdd_taskCompletedEventHandler(object sender, buildFileAdd_taskCompletedEventArgs e);
    public partial class buildFileAdd_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal buildFileAdd_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// buildRemove completion with a bool Result.
    /// </summary>
    public delegate void buildRemoveCompletedEventHandler(object sender, buildRemoveCompletedEventArgs e);
    public partial class buildRemoveCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal buildRemoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of buildRemove, typed to pxeTask.
    /// </summary>
    public delegate void buildRemove_taskCompletedEventHandler(object sender, buildRemove_taskCompletedEventArgs e);
    public partial class buildRemove_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal buildRemove_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// buildUpdate completion with a bool Result.
    /// </summary>
    public delegate void buildUpdateCompletedEventHandler(object sender, buildUpdateCompletedEventArgs e);
    public partial class buildUpdateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal buildUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of buildUpdate, typed to pxeTask.
    /// </summary>
    public delegate void buildUpdate_taskCompletedEventHandler(object sender, buildUpdate_taskCompletedEventArgs e);
    public partial class buildUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal buildUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// existBuild completion. The bool Result is unboxed from the first slot, and a null slot
    /// throws NullReferenceException instead of reading as false.
    /// </summary>
    public delegate void existBuildCompletedEventHandler(object sender, existBuildCompletedEventArgs e);
    public partial class existBuildCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal existBuildCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of existBuild, typed to pxeTask.
    /// </summary>
    public delegate void existBuild_taskCompletedEventHandler(object sender, existBuild_taskCompletedEventArgs e);
    public partial class existBuild_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal existBuild_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getBuild completion. Result casts to a single pxeHostBuild, while getBuilds below returns
    /// the array.
    /// </summary>
    public delegate void getBuildCompletedEventHandler(object sender, getBuildCompletedEventArgs e);
    public partial class getBuildCompletedEventArgs : vimpxeCompletedEventArgs<pxeHostBuild> { internal getBuildCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getBuildFile completion. Its Result is a bool, while the Split variant returns byte[].
    /// </summary>
    public delegate void getBuildFileCompletedEventHandler(object sender, getBuildFileCompletedEventArgs e);
    public partial class getBuildFileCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal getBuildFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getBuildFileSplit completion. Result is the byte[] reference at results[0], and a null slot
    /// reads as null.
    /// </summary>
    public delegate void getBuildFileSplitCompletedEventHandler(object sender, getBuildFileSplitCompletedEventArgs e);
    public partial class getBuildFileSplitCompletedEventArgs : vimpxeCompletedEventArgs<byte[]> { internal getBuildFileSplitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getBuildFileSplit, typed to pxeTask.
    /// </summary>
    public delegate void getBuildFileSplit_taskCompletedEventHandler(object sender, getBuildFileSplit_taskCompletedEventArgs e);
    public partial class getBuildFileSplit_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getBuildFileSplit_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getBuildFile, typed to pxeTask.
    /// </summary>
    public delegate void getBuildFile_taskCompletedEventHandler(object sender, getBuildFile_taskCompletedEventArgs e);
    public partial class getBuildFile_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getBuildFile_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getBuilds completion. Result is a pxeHostBuild[] returned by reference.
    /// </summary>
    public delegate void getBuildsCompletedEventHandler(object sender, getBuildsCompletedEventArgs e);
    public partial class getBuildsCompletedEventArgs : vimpxeCompletedEventArgs<pxeHostBuild[]> { internal getBuildsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getBuilds, typed to pxeTask.
    /// </summary>
    public delegate void getBuilds_taskCompletedEventHandler(object sender, getBuilds_taskCompletedEventArgs e);
    public partial class getBuilds_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getBuilds_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getBuild, typed to pxeTask.
    /// </summary>
    public delegate void getBuild_taskCompletedEventHandler(object sender, getBuild_taskCompletedEventArgs e);
    public partial class getBuild_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getBuild_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// configureHost completion with a bool Result.
    /// </summary>
    public delegate void configureHostCompletedEventHandler(object sender, configureHostCompletedEventArgs e);
    public partial class configureHostCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal configureHostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of configureHost, typed to pxeTask.
    /// </summary>
    public delegate void configureHost_taskCompletedEventHandler(object sender, configureHost_taskCompletedEventArgs e);
    public partial class configureHost_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal configureHost_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// destroyHost completion with a bool Result.
    /// </summary>
    public delegate void destroyHostCompletedEventHandler(object sender, destroyHostCompletedEventArgs e);
    public partial class destroyHostCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal destroyHostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// destroyHostk_task handler. Its name differs from destroyHost by the extra k, so code looking
    /// for a destroyHost_task type will not find it; its Result is pxeTask.
    /// </summary>
    public delegate void destroyHostk_taskCompletedEventHandler(object sender, destroyHostk_taskCompletedEventArgs e);
    public partial class destroyHostk_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal destroyHostk_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// existHost completion with a bool Result.
    /// </summary>
    public delegate void existHostCompletedEventHandler(object sender, existHostCompletedEventArgs e);
    public partial class existHostCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal existHostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of existHost, typed to pxeTask.
    /// </summary>
    public delegate void existHost_taskCompletedEventHandler(object sender, existHost_taskCompletedEventArgs e);
    public partial class existHost_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal existHost_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getHost completion. Result casts to a single pxeHostFields, the element type of the getHosts
    /// array.
    /// </summary>
    public delegate void getHostCompletedEventHandler(object sender, getHostCompletedEventArgs e);
    public partial class getHostCompletedEventArgs : vimpxeCompletedEventArgs<pxeHostFields> { internal getHostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getHostActiveBackup completion. Result casts to pxeBackupFile, the same type
    /// setHostActiveBackup returns.
    /// </summary>
    public delegate void getHostActiveBackupCompletedEventHandler(object sender, getHostActiveBackupCompletedEventArgs e);
    public partial class getHostActiveBackupCompletedEventArgs : vimpxeCompletedEventArgs<pxeBackupFile> { internal getHostActiveBackupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// agentAdd completion. It has a bool Result, and no agentAdd_task handler is declared.
    /// </summary>
    public delegate void agentAddCompletedEventHandler(object sender, agentAddCompletedEventArgs e);
    public partial class agentAddCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal agentAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// agentBeat completion with a bool Result.
    /// </summary>
    public delegate void agentBeatCompletedEventHandler(object sender, agentBeatCompletedEventArgs e);
    public partial class agentBeatCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal agentBeatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of agentBeat, typed to pxeTask.
    /// </summary>
    public delegate void agentBeat_taskCompletedEventHandler(object sender, agentBeat_taskCompletedEventArgs e);
    public partial class agentBeat_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal agentBeat_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// agentIsEnabled completion. The bool Result is unboxed from results[0].
    /// </summary>
    public delegate void agentIsEnabledCompletedEventHandler(object sender, agentIsEnabledCompletedEventArgs e);
    public partial class agentIsEnabledCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal agentIsEnabledCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of agentIsEnabled, typed to pxeTask.
    /// </summary>
    public delegate void agentIsEnabled_taskCompletedEventHandler(object sender, agentIsEnabled_taskCompletedEventArgs e);
    public partial class agentIsEnabled_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal agentIsEnabled_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getProxyPassword completion. Result is a string, and a null slot reads as null.
    /// </summary>
    public delegate void getProxyPasswordCompletedEventHandler(object sender, getProxyPasswordCompletedEventArgs e);
    public partial class getProxyPasswordCompletedEventArgs : vimpxeCompletedEventArgs<string> { internal getProxyPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getProxyPassword, typed to pxeTask.
    /// </summary>
    public delegate void getProxyPassword_taskCompletedEventHandler(object sender, getProxyPassword_taskCompletedEventArgs e);
    public partial class getProxyPassword_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getProxyPassword_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setAgentIsOnline completion with a bool Result.
    /// </summary>
    public delegate void setAgentIsOnlineCompletedEventHandler(object sender, setAgentIsOnlineCompletedEventArgs e);
    public partial class setAgentIsOnlineCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setAgentIsOnlineCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setAgentIsOnline, typed to pxeTask.
    /// </summary>
    public delegate void setAgentIsOnline_taskCompletedEventHandler(object sender, setAgentIsOnline_taskCompletedEventArgs e);
    public partial class setAgentIsOnline_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setAgentIsOnline_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setAgentState completion with a bool Result.
    /// </summary>
    public delegate void setAgentStateCompletedEventHandler(object sender, setAgentStateCompletedEventArgs e);
    public partial class setAgentStateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setAgentStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setAgentState, typed to pxeTask.
    /// </summary>
    public delegate void setAgentState_taskCompletedEventHandler(object sender, setAgentState_taskCompletedEventArgs e);
    public partial class setAgentState_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setAgentState_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// agentExist completion with a bool Result.
    /// </summary>
    public delegate void agentExistCompletedEventHandler(object sender, agentExistCompletedEventArgs e);
    public partial class agentExistCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal agentExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of agentExist, typed to pxeTask.
    /// </summary>
    public delegate void agentExist_taskCompletedEventHandler(object sender, agentExist_taskCompletedEventArgs e);
    public partial class agentExist_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal agentExist_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// agentRemove completion with a bool Result.
    /// </summary>
    public delegate void agentRemoveCompletedEventHandler(object sender, agentRemoveCompletedEventArgs e);
    public partial class agentRemoveCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal agentRemoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of agentRemove, typed to pxeTask.
    /// </summary>
    public delegate void agentRemove_taskCompletedEventHandler(object sender, agentRemove_taskCompletedEventArgs e);
    public partial class agentRemove_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal agentRemove_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getAgent completion. Result casts to a single pxeAgent.
    /// </summary>
    public delegate void getAgentCompletedEventHandler(object sender, getAgentCompletedEventArgs e);
    public partial class getAgentCompletedEventArgs : vimpxeCompletedEventArgs<pxeAgent> { internal getAgentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getAgentDownloaderSettings completion. Result casts to pxeAgentDownloaderSettings, a
    /// different type from the pxeAgentSettings used just below.
    /// </summary>
    public delegate void getAgentDownloaderSettingsCompletedEventHandler(object sender, getAgentDownloaderSettingsCompletedEventArgs e);
    public partial class getAgentDownloaderSettingsCompletedEventArgs : vimpxeCompletedEventArgs<pxeAgentDownloaderSettings> { internal getAgentDownloaderSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getAgentDownloaderSettings, typed to pxeTask.
    /// </summary>
    public delegate void getAgentDownloaderSettings_taskCompletedEventHandler(object sender, getAgentDownloaderSettings_taskCompletedEventArgs e);
    public partial class getAgentDownloaderSettings_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getAgentDownloaderSettings_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getAgents completion. Result is a pxeAgent[] returned by reference.
    /// </summary>
    public delegate void getAgentsCompletedEventHandler(object sender, getAgentsCompletedEventArgs e);
    public partial class getAgentsCompletedEventArgs : vimpxeCompletedEventArgs<pxeAgent[]> { internal getAgentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getAgentSettings completion. Result casts to pxeAgentSettings.
    /// </summary>
    public delegate void getAgentSettingsCompletedEventHandler(object sender, getAgentSettingsCompletedEventArgs e);
    public partial class getAgentSettingsCompletedEventArgs : vimpxeCompletedEventArgs<pxeAgentSettings> { internal getAgentSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getAgentSettings, typed to pxeTask.
    /// </summary>
    public delegate void getAgentSettings_taskCompletedEventHandler(object sender, getAgentSettings_taskCompletedEventArgs e);
    public partial class getAgentSettings_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getAgentSettings_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getAgents, typed to pxeTask.
    /// </summary>
    public delegate void getAgents_taskCompletedEventHandler(object sender, getAgents_taskCompletedEventArgs e);
    public partial class getAgents_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getAgents_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getAgent, typed to pxeTask.
    /// </summary>
    public delegate void getAgent_taskCompletedEventHandler(object sender, getAgent_taskCompletedEventArgs e);
    public partial class getAgent_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getAgent_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// sendAgentCommand completion with a bool Result.
    /// </summary>
    public delegate void sendAgentCommandCompletedEventHandler(object sender, sendAgentCommandCompletedEventArgs e);
    public partial class sendAgentCommandCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal sendAgentCommandCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of sendAgentCommand, typed to pxeTask.
    /// </summary>
    public delegate void sendAgentCommand_taskCompletedEventHandler(object sender, sendAgentCommand_taskCompletedEventArgs e);
    public partial class sendAgentCommand_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal sendAgentCommand_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setAgentDownloaderSettings completion with a bool Result.
    /// </summary>
    public delegate void setAgentDownloaderSettingsCompletedEventHandler(object sender, setAgentDownloaderSettingsCompletedEventArgs e);
    public partial class setAgentDownloaderSettingsCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setAgentDownloaderSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setAgentDownloaderSettings, typed to pxeTask.
    /// </summary>
    public delegate void setAgentDownloaderSettings_taskCompletedEventHandler(object sender, setAgentDownloaderSettings_taskCompletedEventArgs e);
    public partial class setAgentDownloaderSettings_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setAgentDownloaderSettings_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// setAgentSettings completion with a bool Result.
    /// </summary>
    public delegate void setAgentSettingsCompletedEventHandler(object sender, setAgentSettingsCompletedEventArgs e);
    public partial class setAgentSettingsCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal setAgentSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of setAgentSettings, typed to pxeTask.
    /// </summary>
    public delegate void setAgentSettings_taskCompletedEventHandler(object sender, setAgentSettings_taskCompletedEventArgs e);
    public partial class setAgentSettings_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal setAgentSettings_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getPVDC completion. Result is the pxeVCD2vCenterFolder[] at results[0], returned by
    /// reference.
    /// </summary>
    public delegate void getPVDCCompletedEventHandler(object sender, getPVDCCompletedEventArgs e);
    public partial class getPVDCCompletedEventArgs : vimpxeCompletedEventArgs<pxeVCD2vCenterFolder[]> { internal getPVDCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getPVDC, typed to pxeTask.
    /// </summary>
    public delegate void getPVDC_taskCompletedEventHandler(object sender, getPVDC_taskCompletedEventArgs e);
    public partial class getPVDC_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getPVDC_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getVDCs completion. Result is a pxeVCD[] that may be null or empty.
    /// </summary>
    public delegate void getVDCsCompletedEventHandler(object sender, getVDCsCompletedEventArgs e);
    public partial class getVDCsCompletedEventArgs : vimpxeCompletedEventArgs<pxeVCD[]> { internal getVDCsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getVDCs, typed to pxeTask.
    /// </summary>
    public delegate void getVDCs_taskCompletedEventHandler(object sender, getVDCs_taskCompletedEventArgs e);
    public partial class getVDCs_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getVDCs_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vcdAdd completion. Result casts to a single pxeVCD rather than a bool.
    /// </summary>
    public delegate void vcdAddCompletedEventHandler(object sender, vcdAddCompletedEventArgs e);
    public partial class vcdAddCompletedEventArgs : vimpxeCompletedEventArgs<pxeVCD> { internal vcdAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vcdAdd, typed to pxeTask.
    /// </summary>
    public delegate void vcdAdd_taskCompletedEventHandler(object sender, vcdAdd_taskCompletedEventArgs e);
    public partial class vcdAdd_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vcdAdd_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// VCDEnable completion with a bool Result.
    /// </summary>
    public delegate void VCDEnableCompletedEventHandler(object sender, VCDEnableCompletedEventArgs e);
    public partial class VCDEnableCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal VCDEnableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of VCDEnable, typed to pxeTask.
    /// </summary>
    public delegate void VCDEnable_taskCompletedEventHandler(object sender, VCDEnable_taskCompletedEventArgs e);
    public partial class VCDEnable_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal VCDEnable_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// VCDRemove completion with a bool Result.
    /// </summary>
    public delegate void VCDRemoveCompletedEventHandler(object sender, VCDRemoveCompletedEventArgs e);
    public partial class VCDRemoveCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal VCDRemoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of VCDRemove, typed to pxeTask.
    /// </summary>
    public delegate void VCDRemove_taskCompletedEventHandler(object sender, VCDRemove_taskCompletedEventArgs e);
    public partial class VCDRemove_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal VCDRemove_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// vcdUpdate completion with a bool Result.
    /// </summary>
    public delegate void vcdUpdateCompletedEventHandler(object sender, vcdUpdateCompletedEventArgs e);
    public partial class vcdUpdateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal vcdUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of vcdUpdate, typed to pxeTask.
    /// </summary>
    public delegate void vcdUpdate_taskCompletedEventHandler(object sender, vcdUpdate_taskCompletedEventArgs e);
    public partial class vcdUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal vcdUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// backupFirmwareConfiguration completion. Result casts to pxeBackupFile, the type the backup
    /// list and active-backup handlers also use.
    /// </summary>
    public delegate void backupFirmwareConfigurationCompletedEventHandler(object sender, backupFirmwareConfigurationCompletedEventArgs e);
    public partial class backupFirmwareConfigurationCompletedEventArgs : vimpxeCompletedEventArgs<pxeBackupFile> { internal backupFirmwareConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of backupFirmwareConfiguration, typed to pxeTask.
    /// </summary>
    public delegate void backupFirmwareConfiguration_taskCompletedEventHandler(object sender, backupFirmwareConfiguration_taskCompletedEventArgs e);
    public partial class backupFirmwareConfiguration_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal backupFirmwareConfiguration_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// backupRemove completion with a bool Result.
    /// </summary>
    public delegate void backupRemoveCompletedEventHandler(object sender, backupRemoveCompletedEventArgs e);
    public partial class backupRemoveCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal backupRemoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// backupRemoveAll completion with a bool Result.
    /// </summary>
    public delegate void backupRemoveAllCompletedEventHandler(object sender, backupRemoveAllCompletedEventArgs e);
    public partial class backupRemoveAllCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal backupRemoveAllCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of backupRemoveAll, typed to pxeTask.
    /// </summary>
    public delegate void backupRemoveAll_taskCompletedEventHandler(object sender, backupRemoveAll_taskCompletedEventArgs e);
    public partial class backupRemoveAll_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal backupRemoveAll_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of backupRemove, typed to pxeTask.
    /// </summary>
    public delegate void backupRemove_taskCompletedEventHandler(object sender, backupRemove_taskCompletedEventArgs e);
    public partial class backupRemove_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal backupRemove_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// backupUpdate completion with a bool Result.
    /// </summary>
    public delegate void backupUpdateCompletedEventHandler(object sender, backupUpdateCompletedEventArgs e);
    public partial class backupUpdateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal backupUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of backupUpdate, typed to pxeTask.
    /// </summary>
    public delegate void backupUpdate_taskCompletedEventHandler(object sender, backupUpdate_taskCompletedEventArgs e);
    public partial class backupUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal backupUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// installHostPatch completion. Result casts to pxeUpdateFirmwareResult.
    /// </summary>
    public delegate void installHostPatchCompletedEventHandler(object sender, installHostPatchCompletedEventArgs e);
    public partial class installHostPatchCompletedEventArgs : vimpxeCompletedEventArgs<pxeUpdateFirmwareResult> { internal installHostPatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of installHostPatch, typed to pxeTask.
    /// </summary>
    public delegate void installHostPatch_taskCompletedEventHandler(object sender, installHostPatch_taskCompletedEventArgs e);
    public partial class installHostPatch_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal installHostPatch_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// queyHostPatch completion. Result casts to pxeUpdateFirmwareResult, the same type
    /// installHostPatch uses.
    /// </summary>
    public delegate void queyHostPatchCompletedEventHandler(object sender, queyHostPatchCompletedEventArgs e);
    public partial class queyHostPatchCompletedEventArgs : vimpxeCompletedEventArgs<pxeUpdateFirmwareResult> { internal queyHostPatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of queyHostPatch, typed to pxeTask.
    /// </summary>
    public delegate void queyHostPatch_taskCompletedEventHandler(object sender, queyHostPatch_taskCompletedEventArgs e);
    public partial class queyHostPatch_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal queyHostPatch_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// resetFirmwareToFactoryDefaults completion with a bool Result.
    /// </summary>
    public delegate void resetFirmwareToFactoryDefaultsCompletedEventHandler(object sender, resetFirmwareToFactoryDefaultsCompletedEventArgs e);
    public partial class resetFirmwareToFactoryDefaultsCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal resetFirmwareToFactoryDefaultsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of resetFirmwareToFactoryDefaults, typed to pxeTask.
    /// </summary>
    public delegate void resetFirmwareToFactoryDefaults_taskCompletedEventHandler(object sender, resetFirmwareToFactoryDefaults_taskCompletedEventArgs e);
    public partial class resetFirmwareToFactoryDefaults_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal resetFirmwareToFactoryDefaults_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// restoreFirmwareConfiguration completion with a bool Result.
    /// </summary>
    public delegate void restoreFirmwareConfigurationCompletedEventHandler(object sender, restoreFirmwareConfigurationCompletedEventArgs e);
    public partial class restoreFirmwareConfigurationCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal restoreFirmwareConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of restoreFirmwareConfiguration, typed to pxeTask.
    /// </summary>
    public delegate void restoreFirmwareConfiguration_taskCompletedEventHandler(object sender, restoreFirmwareConfiguration_taskCompletedEventArgs e);
    public partial class restoreFirmwareConfiguration_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal restoreFirmwareConfiguration_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getUpdateESXi completion. Result casts to a single pxeUpdateESXi, while getUpdatesESXi
    /// returns the array.
    /// </summary>
    public delegate void getUpdateESXiCompletedEventHandler(object sender, getUpdateESXiCompletedEventArgs e);
    public partial class getUpdateESXiCompletedEventArgs : vimpxeCompletedEventArgs<pxeUpdateESXi> { internal getUpdateESXiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getUpdateESXiFile completion. Its Result is a bool, while the Split variant returns byte[].
    /// </summary>
    public delegate void getUpdateESXiFileCompletedEventHandler(object sender, getUpdateESXiFileCompletedEventArgs e);
    public partial class getUpdateESXiFileCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal getUpdateESXiFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getUpdateESXiFileSplit completion. Result is the byte[] reference at results[0].
    /// </summary>
    public delegate void getUpdateESXiFileSplitCompletedEventHandler(object sender, getUpdateESXiFileSplitCompletedEventArgs e);
    public partial class getUpdateESXiFileSplitCompletedEventArgs : vimpxeCompletedEventArgs<byte[]> { internal getUpdateESXiFileSplitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getUpdateESXiFileSplit, typed to pxeTask.
    /// </summary>
    public delegate void getUpdateESXiFileSplit_taskCompletedEventHandler(object sender, getUpdateESXiFileSplit_taskCompletedEventArgs e);
    public partial class getUpdateESXiFileSplit_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getUpdateESXiFileSplit_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getUpdateESXiFile, typed to pxeTask.
    /// </summary>
    public delegate void getUpdateESXiFile_taskCompletedEventHandler(object sender, getUpdateESXiFile_taskCompletedEventArgs e);
    public partial class getUpdateESXiFile_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getUpdateESXiFile_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getUpdateMetadata completion. Result is a byte[] passed by reference, and a null slot reads
    /// as null.
    /// </summary>
    public delegate void getUpdateMetadataCompletedEventHandler(object sender, getUpdateMetadataCompletedEventArgs e);
    public partial class getUpdateMetadataCompletedEventArgs : vimpxeCompletedEventArgs<byte[]> { internal getUpdateMetadataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getUpdateMetadata, typed to pxeTask.
    /// </summary>
    public delegate void getUpdateMetadata_taskCompletedEventHandler(object sender, getUpdateMetadata_taskCompletedEventArgs e);
    public partial class getUpdateMetadata_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getUpdateMetadata_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getUpdateESXi, typed to pxeTask.
    /// </summary>
    public delegate void getUpdateESXi_taskCompletedEventHandler(object sender, getUpdateESXi_taskCompletedEventArgs e);
    public partial class getUpdateESXi_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getUpdateESXi_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getUpdatesESXi completion. Result is a pxeUpdateESXi[] that may be null or empty.
    /// </summary>
    public delegate void getUpdatesESXiCompletedEventHandler(object sender, getUpdatesESXiCompletedEventArgs e);
    public partial class getUpdatesESXiCompletedEventArgs : vimpxeCompletedEventArgs<pxeUpdateESXi[]> { internal getUpdatesESXiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of getUpdatesESXi, typed to pxeTask.
    /// </summary>
    public delegate void getUpdatesESXi_taskCompletedEventHandler(object sender, getUpdatesESXi_taskCompletedEventArgs e);
    public partial class getUpdatesESXi_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal getUpdatesESXi_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// UpdateESXiAdd completion with a bool Result.
    /// </summary>
    public delegate void UpdateESXiAddCompletedEventHandler(object sender, UpdateESXiAddCompletedEventArgs e);
    public partial class UpdateESXiAddCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal UpdateESXiAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of UpdateESXiAdd, typed to pxeTask.
    /// </summary>
    public delegate void UpdateESXiAdd_taskCompletedEventHandler(object sender, UpdateESXiAdd_taskCompletedEventArgs e);
    public partial class UpdateESXiAdd_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal UpdateESXiAdd_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// updateESXiRemove completion with a bool Result. Its lower-case initial differs from
    /// UpdateESXiAdd, and C# names are case-sensitive.
    /// </summary>
    public delegate void updateESXiRemoveCompletedEventHandler(object sender, updateESXiRemoveCompletedEventArgs e);
    public partial class updateESXiRemoveCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal updateESXiRemoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// updateESXiRemovePool completion with a bool Result.
    /// </summary>
    public delegate void updateESXiRemovePoolCompletedEventHandler(object sender, updateESXiRemovePoolCompletedEventArgs e);
    public partial class updateESXiRemovePoolCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal updateESXiRemovePoolCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of updateESXiRemovePool, typed to pxeTask.
    /// </summary>
    public delegate void updateESXiRemovePool_taskCompletedEventHandler(object sender, updateESXiRemovePool_taskCompletedEventArgs e);
    public partial class updateESXiRemovePool_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal updateESXiRemovePool_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of updateESXiRemove, typed to pxeTask.
    /// </summary>
    public delegate void updateESXiRemove_taskCompletedEventHandler(object sender, updateESXiRemove_taskCompletedEventArgs e);
    public partial class updateESXiRemove_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal updateESXiRemove_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// UpdateESXiSplit completion with a bool Result.
    /// </summary>
    public delegate void UpdateESXiSplitCompletedEventHandler(object sender, UpdateESXiSplitCompletedEventArgs e);
    public partial class UpdateESXiSplitCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal UpdateESXiSplitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of UpdateESXiSplit, typed to pxeTask.
    /// </summary>
    public delegate void UpdateESXiSplit_taskCompletedEventHandler(object sender, UpdateESXiSplit_taskCompletedEventArgs e);
    public partial class UpdateESXiSplit_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal UpdateESXiSplit_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// UpdateESXiUpdate completion with a bool Result.
    /// </summary>
    public delegate void UpdateESXiUpdateCompletedEventHandler(object sender, UpdateESXiUpdateCompletedEventArgs e);
    public partial class UpdateESXiUpdateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal UpdateESXiUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of UpdateESXiUpdate, typed to pxeTask.
    /// </summary>
    public delegate void UpdateESXiUpdate_taskCompletedEventHandler(object sender, UpdateESXiUpdate_taskCompletedEventArgs e);
    public partial class UpdateESXiUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal UpdateESXiUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// bladeAdd completion with a bool Result.
    /// </summary>
    public delegate void bladeAddCompletedEventHandler(object sender, bladeAddCompletedEventArgs e);
    public partial class bladeAddCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal bladeAddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of bladeAdd, typed to pxeTask.
    /// </summary>
    public delegate void bladeAdd_taskCompletedEventHandler(object sender, bladeAdd_taskCompletedEventArgs e);
    public partial class bladeAdd_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal bladeAdd_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// bladeEnable completion with a bool Result.
    /// </summary>
    public delegate void bladeEnableCompletedEventHandler(object sender, bladeEnableCompletedEventArgs e);
    public partial class bladeEnableCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal bladeEnableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of bladeEnable, typed to pxeTask.
    /// </summary>
    public delegate void bladeEnable_taskCompletedEventHandler(object sender, bladeEnable_taskCompletedEventArgs e);
    public partial class bladeEnable_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal bladeEnable_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// bladeRemove completion with a bool Result.
    /// </summary>
    public delegate void bladeRemoveCompletedEventHandler(object sender, bladeRemoveCompletedEventArgs e);
    public partial class bladeRemoveCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal bladeRemoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of bladeRemove, typed to pxeTask.
    /// </summary>
    public delegate void bladeRemove_taskCompletedEventHandler(object sender, bladeRemove_taskCompletedEventArgs e);
    public partial class bladeRemove_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal bladeRemove_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// bladeUpdate completion with a bool Result.
    /// </summary>
    public delegate void bladeUpdateCompletedEventHandler(object sender, bladeUpdateCompletedEventArgs e);
    public partial class bladeUpdateCompletedEventArgs : vimpxeCompletedEventArgs<bool> { internal bladeUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// _task form of bladeUpdate, typed to pxeTask.
    /// </summary>
    public delegate void bladeUpdate_taskCompletedEventHandler(object sender, bladeUpdate_taskCompletedEventArgs e);
    public partial class bladeUpdate_taskCompletedEventArgs : vimpxeCompletedEventArgs<pxeTask> { internal bladeUpdate_taskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getBlade completion. Result casts to a single pxeBladeSystem; its _task form is declared
    /// earlier.
    /// </summary>
    public delegate void getBladeCompletedEventHandler(object sender, getBladeCompletedEventArgs e);
    public partial class getBladeCompletedEventArgs : vimpxeCompletedEventArgs<pxeBladeSystem> { internal getBladeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getBlades completion. Result is a pxeBladeSystem[] returned by reference.
    /// </summary>
    public delegate void getBladesCompletedEventHandler(object sender, getBladesCompletedEventArgs e);
    public partial class getBladesCompletedEventArgs : vimpxeCompletedEventArgs<pxeBladeSystem[]> { internal getBladesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// getBladesTree completion. Result is a pxeBladeClassObjects[], the array form of what
    /// getBladeTree returns.
    /// </summary>
    public delegate void getBladesTreeCompletedEventHandler(object sender, getBladesTreeCompletedEventArgs e);
    public partial class getBladesTreeCompletedEventArgs : vimpxeCompletedEventArgs<pxeBladeClassObjects[]> { internal getBladesTreeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
}
