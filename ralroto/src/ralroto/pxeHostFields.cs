/*
 * Builds a settable snapshot of a host record and defines the enum codes and small data classes
 * used around it, including a helper that moves a payload in numbered parts. pxeHostFields copies
 * values from an ESXHost, turning the MAC addresses into strings and replacing the password with
 * either an empty string or a mask. pxeUploadFileSplitted holds one transfer, backed either by a
 * byte array or by a file named after the transfer GUID. Add appends incoming parts,
 * getBuffer(part) hands out outgoing parts, getmd5 hashes the result and Dispose tears the
 * transfer down. Add and getBuffer(part) share one part counter, so parts must start at 0 and come
 * in order.
 */
using System;
using System.IO;

namespace ralroto
{
    /// <summary>
    /// pxeHostFields
    /// </summary>
    public class pxeHostFields
    {
    	/// <summary>
    	/// Fills every property from the host and does not run the parameterless constructor, so
    	/// any sub-object the host leaves null stays null here.
    	/// </summary>
    	public pxeHostFields(ESXHost lhost)
    	{
    	    if (lhost.buildGUID != Guid.Empty) buildGUID = lhost.buildGUID;
    		BackupGUID = lhost.BackupGUID;
    	    pxeGUID = lhost.pxeGUID;
    	    vCenterFolder = lhost.vCenterFolder;
    		scratchConfig = lhost.scratchConfig;
    		hostStatus = lhost.hostStatus;
    		networkConfig = lhost.networkConfig;
    		pVDC = lhost.pVDC;
    		syslogConfig = lhost.syslogConfig;
    		vmToolGuid = lhost.vmToolGuid;
    		Note = lhost.Note;
    		ntpConfig = lhost.ntpConfig;
    		sslThumbprints = lhost.sslThumbprints;
    		blade = lhost.blade;
    		Lockdown = lhost.Lockdown;
    		GUID = lhost.GUID;
    	    this.Hostname = lhost.hostName;
    		this.MACvmnic0 = lhost.MACvmnic0.ToString();
    		this.MACvmnic1 = lhost.MACvmnic1.ToString();
    		// The real password is never stored. An empty string marks a clean password and a
    		// fixed mask marks any other, so PasswordIsClean on this object gives the same answer
    		// as the host's PasswordIsClean().
    		this.passwd = lhost.PasswordIsClean() ? string.Empty: "XXXXXXXXXX";
    		this.username = lhost.getUserName();
    		installationType = lhost.installationType;
    		bootMode = lhost.bootMode;
    		this.Anaconda = lhost.Anaconda;
    		this.hostProfile = lhost.hostProfile;
    	    this.BackupFiles = lhost.GetBackupArrayList();
    		this.installedUpdates = lhost.installedUpdates;
    	}
        /// <summary>
        /// Gives a new instance non-null config, status, profile and update objects, while
        /// Anaconda, blade, pVDC and BackupFiles start as null.
        /// </summary>
        public pxeHostFields()
        {
            networkConfig = new pxeHostNetworkConfig();
            ntpConfig = new pxeHostNtpConfig();
            networkConfig = new pxeHostNetworkConfig();
            scratchConfig = new pxeHostScratchConfig();
            vCenterFolder = new pxevCenterFolder();
            hostStatus = new pxeHostSystemStatus();
            hostProfile = new pxeHostProfile();
            installedUpdates = new pxeInstalledUpdates();
        }

        protected string _passwd;
        public pxeBackupFile[] BackupFiles;
        public pxeInstalledUpdates installedUpdates;

        public pxeAnaconda Anaconda { get; set; }
        public Guid BackupGUID { get; set; }
        public pxeBlade blade { get; set; }
        public pxeBootMode bootMode { get; set; }
        public Guid buildGUID { get; set; }
        public Guid GUID { get; set; }
        public string Hostname { get; set; }
        public pxeHostProfile hostProfile { get; set; }
        public pxeHostSystemStatus hostStatus { get; set; }
        public pxeInstallationType installationType { get; set; }
        public bool Lockdown { get; set; }
        public string MACvmnic0 { get; set; }
        public string MACvmnic1 { get; set; }
        public pxeHostNetworkConfig networkConfig { get; set; }
        public string Note { get; set; }
        public pxeHostNtpConfig ntpConfig { get; set; }
        /// <summary>
        /// Write-only: the stored value can only be tested through PasswordIsClean, whose setter
        /// discards its value, so assigning PasswordIsClean changes nothing.
        /// </summary>
        public string passwd { set { _passwd = value; } }
        public bool PasswordIsClean { get { return _passwd == string.Empty; } set { } }
        public pxePVDC pVDC { get; set; }
        public Guid pxeGUID { get; set; }
        public pxeHostScratchConfig scratchConfig { get; set; }
        public string sslThumbprints { get; set; }
        public string syslogConfig { get; set; }
        public string username { get; set; }
        public pxevCenterFolder vCenterFolder { get; set; }
        public Guid vmToolGuid { get; set; }
    }
}

    public enum pxeAgentDirective
    {
        Enable, Disable, Refresh, Restart, Stop
    }

    public enum pxeAgentStatus
    {
        OnLine, OffLine, Changing
    }

    public enum pxeBladeEnclosureProducts
    {
        TelvoVia, HP, IBM
    }

    public enum pxeBootMode
    {
        Normal, MemTest, HDT, None, Custom, Manual
    }

    public enum pxeHostNetworkState
    {
        OnLine,OffLine,unknown
    }

    public enum pxeHostStatus
    {
        /// <summary>
        /// Members without a value count up from the previous one, so the numbers have gaps: Unknow
        /// is 11, Present 13, unreachable 14, upload 19, failedLockDownMode 211 and failed2Connect
        /// 212. Any status stored or sent as a number depends on these explicit assignments staying
        /// put.
        /// </summary>
        Connected,NotResponding,Disconnected,NewOne,changedRootPWD,Ready2Join,pxeIPAssigned,Restored
        ,poweredOFF,Failed2Join,JobInProgress,Unknow,Present=13,unreachable,waitIPPh,download=18,upload,WakeOnLan=21,PasswordMissing=23
        ,applyingHostProfile=27, Failed2ChangePassword=201, Failed2Reconnect, BackupFailed, FailedHostProfile = 203, failedEnterMaintenanceMode, failedExitMaintenanceMode, failedSetStaticIpAddress, failedSetNTPServer, failedSetTime, failedSetSyslog
        ,ScratchConfigFailed, failedLockDownMode, failed2Connect=212, failedInstallVCDAgent
    }

    public enum pxeInstallationType
    {
        stateless, stateful
    }

    public enum pxeLogVerbosity
    {
        error, warn, info, verbose, debug
    }

    public enum pxeSQLProduct
    {
        MSSQL, SQLite, Oracle, MySQL, Postgress
    }

    public enum pxeUCSelement
    {
        system, chassis, blade, eth
    }

    public enum pxeUpdateESXiReleaseType
    {
        update, upgrade, patch
    }

    public enum pxeUpdateESXiType
    {
        /// <summary>
        /// Other is pinned at 100, so adding members before it does not shift its number.
        /// </summary>
        VMware, Cisco, EMC, Avocent, VMTools, Other=100
    }

    public enum pxeUpdateObject
    {
        host, hostStatus, build, agent, error, vmWareTool, hostState, scheduleSettings, globalSettings, vCenter, ESXiUpdate, blades, vcd, other =100
    }

	public enum pxeUpdateType
    {
        add, removed, updated, refresh, WOL, nothing
    }

    public enum pxefileListState
    {
        missing, present, uploading, waiting_uploading
    }

    public enum pxemaintenance
    {
        File, BlobFiles, Database
    }

    public enum pxevCenterFolderType
    {
        ClusterComputeResource, Datacenter, Folder, vCenter
    }

    public enum FileSplitMode
    {
        upload, download
    }

namespace ralroto
{
    /// <summary>
    /// pxeUploadFileSplitted
    /// </summary>
    public class pxeUploadFileSplitted
    {
        /// <summary>
        /// Holds the whole payload in memory mode, and is either passed in or allocated at _size
        /// bytes on the first Add.
        /// </summary>
        byte[] bufferUpload;
        System.IO.FileStream MyFileStream1;

        int _blockSize;
        Guid _ClientGuid;
        bool _fileMode;
        string _fileName;
        Guid _GUID;
        /// <summary>
        /// Starts at -1 and is raised before each in-memory Add compares it, so the first part must
        /// be 0.
        /// </summary>
        int _lastpart;
        int _numSplit;
        /// <summary>
        /// Count of bytes already written or read. It is the copy position in memory mode and the
        /// running total in file mode.
        /// </summary>
        int _offset;
        /// <summary>
        /// Next expected part number. Add and getBuffer(part) both post-increment it before
        /// comparing, so the expected number moves on even when "Out of sequence" is thrown.
        /// </summary>
        int _previouspart;
        int _size;
        FileSplitMode _splitmode;

        public pxeUploadFileSplitted(Guid lClientGuid, Guid lGuid, int lsize, int lnumSplit, FileSplitMode lsplitmode)
        {
            try
            {
                _ClientGuid = lClientGuid;
                _GUID = lGuid;
                _offset = 0;
                _numSplit = lnumSplit;
                _lastpart = -1;
                _previouspart = 0;
                _size = lsize;
                _splitmode = lsplitmode;
            }
            catch (Exception ex) { Globals.LogException(ex); }
        }
        public pxeUploadFileSplitted(Guid lClientGuid, Guid lGuid, int lsize, int lnumSplit, bool lfileMode, FileSplitMode lsplitmode)
            : this(lClientGuid, lGuid, lsize, lnumSplit, lsplitmode) { _fileMode = lfileMode; }
        /// <summary>
        /// Download opens an existing file for reading and takes its length as the size.
        /// Convert.ToInt32 throws for files over int.MaxValue bytes, and a missing file throws.
        /// Upload creates or truncates the file, and its size is an upper bound: blockSize 65536
        /// with 4 splits gives 262144.
        /// </summary>
        public pxeUploadFileSplitted(Guid lClientGuid, Guid lGuid, pxeFileSplitInfo lsplit, string FilePath, FileSplitMode lsplitmode)
            : this(lClientGuid, lGuid, 0, lsplit.totalNumberSplit, lsplitmode)
        {
            _fileMode = true;
            _fileName = Path.Combine(FilePath, lGuid.ToString());
            if (lsplitmode == FileSplitMode.download)
            {
                if (File.Exists(_fileName))
                {
                    MyFileStream1 = new System.IO.FileStream(_fileName,
                                                FileMode.Open, FileAccess.Read, FileShare.Read);
                    _size = System.Convert.ToInt32(MyFileStream1.Length);
                }
                else throw new Exception(string.Format("File {0} not exist", _fileName));
            }
            else
            {
                MyFileStream1 = new System.IO.FileStream(_fileName,System.IO.FileMode.Create);
                _size = lsplit.blockSize * lsplit.totalNumberSplit;
            }
            _blockSize = lsplit.blockSize;
        }
        /// <summary>
        /// The chained call tolerates a null buffer, but the body reads its Length, so the buffer
        /// must not be null here.
        /// </summary>
        public pxeUploadFileSplitted(Guid lClientGuid, Guid lGuid, pxeFileSplitInfo lsplit, byte[] lbufferUpload, FileSplitMode lsplitmode) 
            : this(lClientGuid, lGuid, lbufferUpload != null ? lbufferUpload.Length : 0, lsplit.totalNumberSplit, lsplitmode)
        {
            bufferUpload = lbufferUpload;
            _blockSize = lsplit.blockSize;
            _size = lbufferUpload.Length;
        }

        public int blockSize { get { return _blockSize; } }
        public Guid ClientGUID { get { return _ClientGuid; } }
        public bool fileMode { get { return _fileMode; } }
        public string fileName { get { return _fileName; } }
        public Guid GUID { get { return _GUID; } }
        public int numSplit { get { return _numSplit; } }
        public int size { get { return _size; } }
        public FileSplitMode splitmode { get { return _splitmode; } }
        /// <summary>
        /// Sequential adding of the buffer 
        /// So the parts have to be added in order
        /// </summary>
        public long Add(byte[] lbuffer, int part)
        {
            // This check sits outside the try, so it reaches the caller as an exception rather
            // than as -1.
            if (_previouspart++ != part) throw new Exception("Out of sequence");

            try
            {
                // File mode writes the part straight to the stream and returns the stream
                // position. None of the size, split-count or sequence checks below apply to it.
                if (_fileMode)
                {
                    try
                    {
                        MyFileStream1.Write(lbuffer, 0, lbuffer.Length);
                        _offset += lbuffer.Length;
                        return MyFileStream1.Position;
                    }
                    catch (Exception ex)
                    {
                        Globals.LogException(ex);
                        return -1;
                    }
                }

                if (bufferUpload == null)
                    bufferUpload = new byte[_size];

                // Worked example: with _size 10 and 4-byte parts, part 0 ends at offset 4 and part
                // 1 at 8. A 2-byte part 2 reaches 10, but a 4-byte part 2 would give 12 and is
                // refused with -1.
                if (_offset + lbuffer.Length > _size)
                {
                    Globals.log.ErrorFormat("Buffer exced limit size:{0} local buffer:{1} Offset:{2}", size, lbuffer.Length , _offset);
                    return -1;
                }

                if (part > _numSplit)
                {
                    Globals.log.ErrorFormat("part exced split number {0}>{1}", part, _numSplit);
                    return -1;
                }

                _lastpart++;

                if (part != _lastpart)
                {
                    Globals.log.ErrorFormat("part out of sequence {0} instead of {1}", part, _lastpart);
                    return -1;
                }

                Buffer.BlockCopy(lbuffer, 0, bufferUpload, _offset, lbuffer.Length);
                _offset += lbuffer.Length;
                return _offset;
            }
            catch (Exception ex) { Globals.LogException(ex); return -1; }
        }
        /// <summary>
        /// Resets the identity and sizes and releases the buffer. Only an upload that ended without
        /// success has its file deleted, so a file being downloaded is left on disk.
        /// </summary>
        public void Dispose(bool success)
        {
            try
            {
                bufferUpload = null;
                _GUID = Guid.Empty;
                _numSplit = 0;
                _size = 0;
                if (_fileMode)
                {
                    // getmd5 has already closed the stream after the last part
                    if (MyFileStream1 != null) MyFileStream1.Close();
                    if (!success)
                        if (_splitmode == FileSplitMode.upload)
                            if (File.Exists(_fileName))
                            {
                                File.Delete(_fileName);
                                Globals.log.ErrorFormat("File {0} deleted", _fileName);
                            }
                    MyFileStream1 = null;
                }
            }
            catch (Exception ex) { Globals.LogException(ex); }
        }
        public byte[] getBuffer() { return bufferUpload; }
        /// <summary>
        /// Hands out the payload one block at a time. With _size 10 and blockSize 4, parts 0, 1 and
        /// 2 return 4, 4 and 2 bytes. The last block shrinks _blockSize itself, so the blockSize
        /// property reads 2 after that call.
        /// </summary>
        public byte[] getBuffer(int part)
        {
            if (_previouspart++ != part) throw new Exception("Out of sequence");
            try
            {
                byte[] buffer;
                if (_fileMode)
                {
                    if (_offset + _blockSize > _size)
                    {
                        _blockSize = _size - _offset;
                    }
                    buffer = new byte[_blockSize];
                    // The file position advances with each read, so blocks come out in the same
                    // order as the part numbers.
                    MyFileStream1.Read(buffer, 0, buffer.Length);
                    _offset += _blockSize;
                    return buffer;
                }

                if (_offset + _blockSize > _size)
                {
                        _blockSize = _size - _offset;
                }
                    buffer = new byte[_blockSize];
                System.Buffer.BlockCopy(bufferUpload, _offset, buffer, 0, _blockSize);

                _offset += _blockSize;
                return buffer;
            }
            catch (Exception ex) { Globals.LogException(ex); return null; }
        }
        /// <summary>
        /// In file mode the stream is closed and cleared first, so the hash reads the finished file
        /// by name, and no further Add or getBuffer(part) can use the stream. In memory mode the
        /// hash covers the whole array returned by getBuffer(), which is all _size bytes.
        /// </summary>
        public string getmd5()
        {
            try
            {
                if (_fileMode)
                {
                    MyFileStream1.Close();
                    MyFileStream1 = null;
                    return pxeutil.md5.MD5Hash(_fileName);
                }
                return pxeutil.md5.MD5Hash(getBuffer());
            }
            catch (Exception ex) { Globals.LogException(ex); return string.Empty; }
        }
    }

        public enum pxeBladePowerState
        {
            down, up, cycle_immediate, cycle_wait, hard_reset_immediate,hard_reset_wait,soft_shut_down,
            /// <summary>
            /// Explicit values leave a gap after soft_shut_down (6), making cmos_reset_immediate
            /// 12, bmc_reset_immediate 13 and bmc_reset_wait 14.
            /// </summary>
            cmos_reset_immediate = 12,bmc_reset_immediate,bmc_reset_wait
        }
        /// <summary>
        /// Every value is set explicitly, so the numbers (failed 0, success 1, running 2, aborted
        /// 3, notExist 4) do not follow the order of declaration.
        /// </summary>
        public enum pxeTaskStatus { running = 2, success = 1, failed = 0, notExist = 4, aborted = 3 };
}

        /// <summary>
        /// Plain settable record of an API client's GUID, address, name and enabled flag, with no
        /// logic of its own.
        /// </summary>
        public class pxeApiClient
        {
            public System.Guid Guid { get; set; }
            public string ipAddress { get; set; }
            public string name { get; set; }
            public bool enabled { get; set; }
        }
        /// <summary>
        /// class pxeUpdateESXi
        /// </summary>
        public class pxeUpdateESXi
        {
            public pxeUpdateESXiProperty property { get; set; }
            public Guid GUID { get; set; }
            public byte[] MetadataBin { get; set; }
            public Guid poolGuid { get; set; }
        }
