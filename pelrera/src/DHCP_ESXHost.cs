/*
 * Models one network-booted host and keeps its boot files on disk in step with a central manager
 * reached through Globals.PXEManager. Per-MAC pxelinux menu files go under pxelinux.cfg, while
 * boot.cfg, ks.cfg and the saved configuration archive go under conf/{GUID}. A scratch directory
 * under the NFS export holds the tools package link. The constructor lays these files down, and
 * UpdateHost later pulls the manager's record, compares it field by field and rewrites the files
 * once when anything differs. A background thread from startCheckICMP pings the host and pushes
 * online or offline state through the reply setter until abortCheckICMP or Dispose stops it. Most
 * file layouts are chosen by the major version (3, 4 or 5) of the build looked up by buildGUID in
 * Globals.Build.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Threading;
using System.Text;
using vimPXE;
using pxeutil;

namespace pelrera
{
    /// <summary>
    /// GUID, buildGUID, the two NIC MAC addresses, bootMode, installationType, networkConfig,
    /// Anaconda and the tools GUID are not declared here; they come from the base class. Every
    /// path, file name and menu line built below is derived from them, so changing one of them
    /// without calling CreatePXEMACFile leaves stale files on disk.
    /// </summary>
    public class DHCP_ESXHost : pelrera.Hosts.HostFields
    {
        private const string __STARTINGPWD = "";
        /// <summary>
        /// Written only by the reply setter, and sent to the manager from there. It starts as
        /// OnLine before any ping has been made.
        /// </summary>
        public pxeHostNetworkState networkState = pxeHostNetworkState.OnLine;
        /// <summary>
        /// Shared between the caller's thread and the ping thread. abortCheckICMP sets it,
        /// startCheckICMP clears it just before starting a thread, and CheckICMP polls it during
        /// its initial check and in every short sleep of its wait loop.
        /// </summary>
        private bool mAbortCheck = false;
        /// <summary>
        /// Backing field for ConfigBundleFile. Null means no configuration archive is attached,
        /// which is exactly what ConfigBundleExist tests.
        /// </summary>
        private pxeBackupFile mConfigBundleFile = null;
        /// <summary>
        /// When true, the next non-null ping reply is pushed to the manager even if its status
        /// matches the last one. The constructor and refreshNetworkStatus set it, and the reply
        /// setter clears it.
        /// </summary>
        private bool mrefreshNetworkStatus = false;
        /// <summary>
        /// Last reply whose state the manager accepted. It stays null until the first accepted push
        /// and is reset to null after a rejection, so the next reply counts as a change.
        /// </summary>
        private PingReply mReply = null;
        /// <summary>
        /// Backing field for Status and NewHost. Writing it directly, as the constructor and
        /// NewHost do, skips both the log line and the manager notification that the Status setter
        /// performs.
        /// </summary>
        private pxeHostStatus mStatus = pxeHostStatus.Unknow;
        /// <summary>
        /// Handle of the current ping thread. startCheckICMP replaces it, and abortCheckICMP waits
        /// on it.
        /// </summary>
        private Thread mthICMP = null;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="lhost">host Attributes</param>
        public DHCP_ESXHost(pxeHostFields lhost)
            : base(lhost)
        {
            // Both fields are set before any file work, so the first ping reply after construction
            // is always reported to the manager.
            mStatus = pxeHostStatus.Unknow;
            mrefreshNetworkStatus = true;
            // Host are already initialized
            if (lhost.installationType == pxeInstallationType.stateless)
            {
                // A stateless host whose record already names a backup gets a bundle record
                // attached. The assignment goes through the ConfigBundleFile setter, which copies
                // Hostname and ConfigDir and writes the per-MAC boot files before the bundle GUID
                // is set on the following line.
                if (this.BackupGUID != Guid.Empty)
                {
                    ConfigBundleFile = new pxeBackupFile();
                    ConfigBundleFile.GUID = this.BackupGUID;
                    ConfigBundleFile.Hostname = this.Hostname;
                }
                else
                {
                    // Assigning null runs the setter's else branch, which deletes any leftover
                    // archive file for this build's major version from ConfigDir.
                    ConfigBundleFile = null;
                    Globals.log.InfoFormat("Host:{0} GUID:{1} is a new one", fullyQualifiedDomainName, lhost.GUID);
                }
                // The tools link is made only when a tools GUID is set. CreateVMtoolsLink repeats
                // this check and logs an error when the GUID is empty.
                if (this.vmToolsGUID != Guid.Empty)
                    this.CreateVMtoolsLink();
                // The scratch directory is created even when no tools are linked, so it exists for
                // a later CreateVMtoolsLink call.
                Settings.CheckDir(this.scratchDir); // for VMTools link
            }
            else
            {
                // Non-stateless hosts get their unattended install script written, or an old one
                // removed when Anaconda.enabled is false. No per-MAC boot file is written on this
                // path.
                this.createKSfile();
            }

        }

        /// <summary>
        /// Assigning this property has side effects on disk: a non-null value rewrites both per-MAC
        /// boot files, and null deletes the archive file in ConfigDir.
        /// </summary>
        public pxeBackupFile ConfigBundleFile
        {
            get { return mConfigBundleFile; }
            set
            {
                mConfigBundleFile = value;
                if (value != null)
                {
                    // Hostname and ConfigDir are copied into the bundle record because
                    // GetBackupFile later reads ConfigDir from the record, not from the host.
                    mConfigBundleFile.Hostname = Hostname;
                    mConfigBundleFile.ConfigDir = ConfigDir;
                    // The per-MAC files are rewritten at once so that version 3 and 4 APPEND lines
                    // pick up the archive URL. CreatePXEMACFile still adds that URL only if
                    // configBundle.tgz is already on disk.
                    CreatePXEMACFile();
                }
                else
                {
                    // deleteConfigBundlesFile does nothing for non-stateless hosts or when the
                    // build is missing.
                    this.deleteConfigBundlesFile();
                }
            }
        }

        public string ConfigDir
        {
            // Nested Combine gives RepositoryDirectory/conf/{GUID}. For example, a repository R
            // and a host GUID g give R/conf/g, which is also the HTTP path conf/g used in boot.cfg
            // and the kickstart URL.
            get { return Path.Combine(Path.Combine(Settings.RepositoryDirectory, "conf"), GUID.ToString()); }
        }

        public bool NewHost
        {
            // Setting false is ignored. Only true changes the stored status, and it does so
            // without notifying the manager.
            get { return (mStatus == pxeHostStatus.NewOne); }
            set {
                if (value)
                    mStatus = pxeHostStatus.NewOne;
            }
        }

        public string pxelinux_cfg
        {
            // Built by string concatenation rather than Path.Combine. For a repository R it gives
            // R plus the separator plus pxelinux.cfg, the directory in which getPXEFileName places
            // one file per MAC.
            get { return Settings.RepositoryDirectory + Path.DirectorySeparatorChar + "pxelinux.cfg"; }
        }
        public PingReply reply
        {
            get { return mReply; }
            set
            {
                // A null reply is ignored entirely: neither the stored reply nor the network state
                // changes.
                if (value != null)
                {
                    // The state is only pushed to the manager when the ping status actually
                    // changes, on the first reply, or after refreshNetworkStatus() set the flag;
                    // identical replies are otherwise dropped to avoid flooding the manager.
                    if ((mReply == null) || (mReply.Status != value.Status) || mrefreshNetworkStatus)
                    {
                        // The refresh request is consumed before the manager call, so a failed or
                        // rejected push does not keep forcing resends. A rejection forces them
                        // anyway by nulling mReply.
                        mrefreshNetworkStatus = false;
                        // Only IPStatus.Success counts as OnLine. Every other status, such as a
                        // timeout, maps to OffLine.
                        if (value.Status == IPStatus.Success)
                        {
                            Globals.log.InfoFormat("Host:{0} ping  replay changed to Success Time={1}", fullyQualifiedDomainName, value.RoundtripTime);
                            networkState = pxeHostNetworkState.OnLine;
                        }
                        else
                        {
                            Globals.log.InfoFormat("Host:{0} ping  replay changed to {1}", fullyQualifiedDomainName, value.Status.ToString());
                            networkState = pxeHostNetworkState.OffLine;
                        }
                        // Any exception from the manager calls is rethrown to the caller, normally
                        // CheckICMP, whose handlers decide whether the ping thread ends or keeps
                        // looping.
                        try
                        {
                            // When the manager rejects the update and no longer knows the host,
                            // the host is also dropped from the local list.
                            if (Globals.PXEManager.setHostNetworkState(GUID, networkState))
                                mReply = value;
                            else
                            {
                                if (Globals.PXEManager.existHost(GUID) == false)
                                {   
                                    if (Globals.Hosts.Exist(GUID))
                                        Globals.Hosts.RemoveHost(GUID);
                                }
                                // A null stored reply makes the next reply count as a change
                                // again, so the state is resent on the following ping.
                                mReply = null; // abort Thread
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// boot file name
        /// </summary>
        public string bootFileName
        {
            get
            {
                string filename;
                // Builds below major version 5 use pxelinux only when GPXEvsPXE is off; version 5
                // and up always get gpxelinux. Example: major 4 with GPXEvsPXE off gives
                // "pxelinux.v4", major 5 gives "gpxelinux.v5".
                if ((getBuild().MajorVersion < 5) && (Settings.GPXEvsPXE == false))
                    filename = "pxelinux.v";
                else
                    filename = "gpxelinux.v";
                return string.Format("{0}{1}", filename, getBuild().MajorVersion);
            }
        }

        /// <summary>
        /// scratch directory of the host
        /// </summary>
        public string scratchDir
        {
            // Gives NFSExport/{GUID}. The tools package link or extracted copy lives in its
            // packages subdirectory, and DeleteScratchDir removes the whole tree.
            get { return (Path.Combine(Settings.NFSExport,GUID.ToString()));}
        }

        public pxeHostStatus Status
        {
            get { return mStatus; }
            set
            {
                // Assigning the current value does nothing, so repeated assignments cause no log
                // line and no manager call.
                if (mStatus != value)
                {
                    Globals.log.InfoFormat("Host:{0} Status change to :{1}", fullyQualifiedDomainName, HostStatus2String(value));
                    mStatus = value;
                    // The local field is updated before the manager call, so if setHostStatus
                    // throws, the host keeps the new status locally.
                    Globals.PXEManager.setHostStatus(GUID, Status);
                }
            }
        }

        /// <summary>
        /// abort thread ICMP
        /// </summary>
        public bool abortCheckICMP()
        {
            try
            {
                // The flag is polled by CheckICMP every 100 to 150 ms; after about 100 waits of
                // 100 ms (roughly 10 seconds) the thread is aborted outright.
                mAbortCheck = true;
                // Counts 100 ms waits. Once it passes 100, Abort is requested on every following
                // pass until IsAlive turns false.
                int tryes = 0;
                // With no thread ever started, only the flag is set and true is returned, so a
                // later startCheckICMP must clear the flag again.
                if (mthICMP != null)
                {
                    while (mthICMP.IsAlive)
                    {
                        tryes = tryes + 1;
                        if (tryes > 100)
                            mthICMP.Abort();
                        Thread.Sleep(100);
                    }
                    Globals.log.InfoFormat("Host:{0} ICMP Thread stopped", fullyQualifiedDomainName);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from Abort, is logged and reported as false instead
                // of being thrown.
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Check the MAC is for this host.
        /// </summary>
        /// <param name="MacID">Mac ID to check</param>
        /// <returns>true if the MAC is the host one</returns>
        public HostManagingResponse CheckMAC(string MacID)
        {
            try
            {
                // A host without a build, or with a build missing from Globals.Build, makes
                // getBuild return null. The property access then throws, and the catch at the end
                // answers noManaged.
                if (getBuild().enabled == false)
                {
                    return HostManagingResponse.Suspended;
                }

                // A MAC is ours if it matches either NIC; a disabled build answers Suspended
                // before any MAC comparison.
                if ((_MACvmnic0.Equals(MacID, pxeutil.MacAddr.Separator.colon)) || (_MACvmnic1.Equals(MacID, pxeutil.MacAddr.Separator.colon)))
                {
                    // A known build that is not yet downloaded falls through to noManaged; an
                    // unknown build gives noBuild only if a PXE file for this MAC already exists.
                    if (Globals.Build.Exist(this.buildGUID))
                    {
                        // If the build is known but not yet downloaded, control leaves this block
                        // and reaches the final noManaged.
                        if (Globals.Build[this.buildGUID].Downloaded)
                            return HostManagingResponse.Managed;
                    }
                    else
                    {
                        if (File.Exists(this.getPXEFileName(MacID)))
                            return HostManagingResponse.noBuild;
                        else
                            return HostManagingResponse.Managed;
                    }
                }
                // Reached when neither NIC matches, or when the known build is not yet downloaded.
                return HostManagingResponse.noManaged;
            }
            catch
            {
                return HostManagingResponse.noManaged;
            }
        }

        /// <summary>
        /// check if Configuration Bundle are on file
        /// </summary>
        /// <returns>true if Configuration Bundle are on file</returns>
        public bool ConfigBundleExist()
        {
            // Only checks that a record is attached. It does not check that an archive file exists
            // on disk.
            return (ConfigBundleFile != null);
        }

        /// <summary>
        /// Create PXE Mac File for esxEngine mode
        /// </summary>
        public void CreatePXEMACFile()
        {
            // Without a build nothing is written, whatever the boot mode.
            if (this.buildGUID != Guid.Empty)
            {
                // The switch only logs, except in Normal mode. Custom and Manual have no case, so
                // they write files without a log line.
                switch (this.bootMode)
                {
                    case pxeBootMode.HDT:
                        Globals.log.InfoFormat("Host {0} PXE Boot set to Hardware Detection Tool", this.fullyQualifiedDomainName);
                        break;
                    case pxeBootMode.MemTest:
                        Globals.log.InfoFormat("Host {0} PXE Boot set to MemTest86+", this.fullyQualifiedDomainName);
                        break;
                    case pxeBootMode.Normal:
                        Globals.log.InfoFormat("Host {0} PXE Boot set to Normal", this.fullyQualifiedDomainName);
                        // Only for major version 5 in Normal mode is boot.cfg regenerated before
                        // the per-MAC files, because the version 5 menu entry points at
                        // /conf/{GUID}/boot.cfg.
                        if (getBuild().MajorVersion == 5)
                        {
                            // HTTPDiskPath supplies the build's relative directory, which
                            // createBootCfg turns into an http or tftp URL.
                            string buildDir = Globals.Build[this.buildGUID].HTTPDiskPath();
                            createBootCfg(buildDir,this.ConfigDir);
                        }

                        break;
                    case pxeBootMode.None:
                        Globals.log.InfoFormat("Host {0} PXE Boot set to Disable", this.fullyQualifiedDomainName);
                        break;
                }
                // Each valid NIC gets its own file with identical content, so the host boots the
                // same menu from either adapter.
                if (this.MACvmnic0.IsValid())
                    CreatePXEMACFile(this.MACvmnic0);

                if (this.MACvmnic1.IsValid())
                    CreatePXEMACFile(this.MACvmnic1);
            }
        }
        public void CreatePXEMACFile(pxeutil.MacAddr lmac)
        {
            // Both a build GUID and a known build are required. Otherwise the method returns
            // without writing or logging anything.
            if ((this.buildGUID != Guid.Empty) && (Globals.Build.Exist(this.buildGUID)))
            {
                string linuxVersion = string.Empty;

                string confFile = string.Empty;
                string pxeFile = string.Empty;
                string buildDir;

                // The build must exist here, checked just above, since the indexer is used before
                // the MAC checks.
                buildDir = Globals.Build[this.buildGUID].HTTPDiskPath();

                if (lmac == null)
                    return;
                if (lmac.IsValid() == false)
                    return;
                // Major versions other than 3, 4 and 5 match no case, so no file is written and
                // nothing is logged for them.
                switch (getBuild().MajorVersion)
                {
                    case 5:
                        // Version 5 always passes an empty confFile, because its saved state
                        // reaches the host through boot.cfg, which appends state.tgz there.
                        pxeFile = createPXEFile(lmac, buildDir, confFile);
                        if (pxeFile == string.Empty)
                        {
                            Globals.log.ErrorFormat("Host {0}: Error to create pxelinux.cfg mac {1} file", this.fullyQualifiedDomainName, lmac);
                        }
                        else
                        {
                            Globals.log.InfoFormat("Host {0}: Created pxelinux.cfg mac {1} file", this.fullyQualifiedDomainName, pxeFile);
                        }
                        break;
                    case 4:
                        // The config bundle is appended only when both a bundle is attached and
                        // the .tgz is actually on disk; otherwise confFile stays empty and the
                        // host boots without it.
                        if (this.ConfigBundleExist() && File.Exists(Path.Combine(this.ConfigDir, "configBundle.tgz")))
                        {
                            if (Settings.GPXEvsPXE)
                                linuxVersion = string.Format("http://{0}:{1}/", Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort);
                            else
                                linuxVersion = string.Format("tftp://{0}/", Settings.Agent.networkConfig.ipAddress);

                            confFile = string.Format(" --- {0}conf/{1}/configBundle.tgz",linuxVersion , this.GUID);
                        }
                        pxeFile = createPXEFile(lmac, buildDir, confFile);
                        if (pxeFile == string.Empty)
                        {
                            Globals.log.ErrorFormat("Host {0}: Error to create pxelinux.cfg mac {1} file", this.fullyQualifiedDomainName, lmac);
                        }
                        else
                        {
                            // This log line tests only whether a bundle record is attached, so it
                            // can mention the bundle even when confFile stayed empty because the
                            // .tgz was not found.
                            if (this.ConfigBundleExist())
                                Globals.log.InfoFormat("Host {0}: Add configBundle ({1}) to PXEMacFile {2}", this.fullyQualifiedDomainName, this.ConfigBundleFile.Name, pxeFile);
                            else
                                Globals.log.InfoFormat("Host {0}: Created pxelinux.cfg mac {1} file", this.fullyQualifiedDomainName, pxeFile);
                        }
                        break;
                    // Version 3 builds the archive URL exactly as version 4 does. The two differ
                    // only inside createPXEFile.
                    case 3:
                        if (this.ConfigBundleExist() && File.Exists(Path.Combine(this.ConfigDir, "configBundle.tgz")))
                        {
                            if (Settings.GPXEvsPXE)
                                linuxVersion = string.Format("http://{0}:{1}/", Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort);
                            else
                                linuxVersion = string.Format("tftp://{0}/", Settings.Agent.networkConfig.ipAddress);

                            confFile = string.Format(" --- {0}conf/{1}/configBundle.tgz", linuxVersion, this.GUID);
                        }
                        pxeFile = createPXEFile(lmac, buildDir, confFile);
                        if (pxeFile == string.Empty)
                        {
                            Globals.log.ErrorFormat("Host {0}: Error to create pxelinux.cfg mac {1} file", this.fullyQualifiedDomainName, lmac);
                        }
                        else
                        {
                            if (this.ConfigBundleExist())
                                Globals.log.InfoFormat("Host {0}: Add configBundle ({1}) to PXEMacFile {2}", this.fullyQualifiedDomainName, this.ConfigBundleFile.Name, pxeFile);
                            else
                                Globals.log.InfoFormat("Host {0}: Created pxelinux.cfg mac {1} file", this.fullyQualifiedDomainName, pxeFile);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Create Link to the VMTools
        /// </summary>
        public void CreateVMtoolsLink()
        {
            try
            {
                // Only stateless hosts have tools in a scratch directory. Installer hosts return
                // here without logging.
                if (this.installationType != pxeInstallationType.stateless)
                    return;
                if (this.vmToolsGUID == Guid.Empty)
                {
                    Globals.log.ErrorFormat("VMTools Host {0} GUID:{1} Missing", this.fullyQualifiedDomainName, this.GUID.ToString());
                    return;
                }
                // add vmTools link to configuration
                string Packages = Path.Combine(this.scratchDir, "packages");
                // Resolves the tools GUID to the shared tools directory, which is both the
                // junction target and the folder holding vmtools.tgz.
                string SourceVMtools = Globals.VMTools.AbsolutePath(this.vmToolsGUID);
                // A missing tools directory is only a warning; the link is retried on a later
                // call, for example from UpdateHost when the tools GUID changes.
                if (Directory.Exists(SourceVMtools) == false)
                {
                    Globals.log.WarnFormat("VMTools Host {0} GUID:{1} File Missing retry later", this.fullyQualifiedDomainName, this.GUID.ToString());
                    return;
                }
                // The scratch directory must exist before packages can be linked or extracted
                // inside it.
                Settings.CheckDir(this.scratchDir);
                // Settings.useJunctionPoint chooses between a directory junction to the shared
                // tools folder and a private extracted copy of vmtools.tgz.
                if (Settings.useJunctionPoint)
                {
                    Globals.log.InfoFormat("Create VMTools Link {0} GUID:{1} ", this.fullyQualifiedDomainName, this.GUID.ToString());
                    // Checks the same directory already checked above, so the else branch is
                    // reached only if it disappears in between.
                    if (Directory.Exists(Globals.VMTools.AbsolutePath(this.vmToolsGUID)))
                    {
                        // erase old links if exist
                        if (refreshVMToolsLink(Packages, SourceVMtools))
                            JunctionPoint.Create(Packages, SourceVMtools, true);
                    }
                    else
                        Globals.log.InfoFormat("{0} Missing Directory  {1} ", Globals.VMTools[this.vmToolsGUID].version, Globals.VMTools.AbsolutePath(this.vmToolsGUID));
                }
                else
                {
                    // In extraction mode, packages is a real directory that is created here if
                    // missing.
                    Settings.CheckDir(Packages);
                    // More than one file or any subdirectory is taken as already extracted, so a
                    // lone leftover file does not block extraction.
                    if ((Directory.GetFiles(Packages).Length > 1) ||
                        (Directory.GetDirectories(Packages).Length > 0))
                    {
                        Globals.log.InfoFormat("VMTools Host {0} GUID:{1} Already extracted", this.fullyQualifiedDomainName, this.GUID.ToString());
                        return;
                    }
                    // The archive is expected under the fixed name vmtools.tgz inside the tools
                    // directory. A missing archive is only logged at info level.
                    string vmToolsFile = Path.Combine(Globals.VMTools.AbsolutePath(this.vmToolsGUID), "vmtools.tgz");
                    if (File.Exists(vmToolsFile) == true)
                        MyUntar.untar(vmToolsFile, Packages);
                    else
                        Globals.log.InfoFormat("{0} Missing File  {1} ", Globals.VMTools[this.vmToolsGUID].version, vmToolsFile);
                }
                return;
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the constructor and UpdateHost continue
                // even when the link cannot be made.
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// delete PXE Boot file associated with this host
        /// </summary>
        public void DeletePXEMACFile()
        {
            // Only addresses that pass IsValid are mapped to file names. An invalid MAC leaves its
            // file, if any, in place.
            if (this.MACvmnic0.IsValid())
                deletePXEMACFile(this.MACvmnic0);
            if (this.MACvmnic1.IsValid())
                deletePXEMACFile(this.MACvmnic1);

            // The bundle file is removed before the directory so that deleteDirectory does not
            // meet a leftover file.
            this.DelFile(Path.Combine(ConfigDir, "configBundle.tgz"));
            // ConfigDir is removed after its archive, taking with it any boot.cfg, ks.cfg or
            // state.tgz left there.
            Settings.deleteDirectory(ConfigDir);
        }

        /// <summary>
        /// Delete Single PXE Boot File
        /// </summary>
        /// <param name="lmac"></param>
        public void deletePXEMACFile(pxeutil.MacAddr lmac)
        {
            // Null is skipped because getPXEFileName calls ToString on the address.
            if (lmac == null)
                return;
            this.DelFile(this.getPXEFileName(lmac));
        }

        /// <summary>
        /// Delete the scratch directory for the host
        /// </summary>
        public void DeleteScratchDir()
        {
            try
            {
                // Installer hosts have no scratch directory, so nothing is deleted for them.
                if (this.installationType != pxeInstallationType.stateless)
                    return;
                Settings.deleteDirectory(this.scratchDir);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// delete vmTools Links
        /// </summary>
        public void deleteVMToolsLink()
        {
            try
            {
                if (this.installationType != pxeInstallationType.stateless)
                    return;
                // Without a tools GUID nothing is removed. This is also why UpdateHost calls this
                // before it replaces the GUID.
                if (this.vmToolsGUID == Guid.Empty)
                {
                    Globals.log.WarnFormat("Host:{0} no VMTools defined ", this.Hostname);
                    return;
                }
                if (Settings.useJunctionPoint)
                {
                    // Only the junction itself is deleted; the shared tools directory it points to
                    // is not touched here.
                    if (JunctionPoint.Exists(Path.Combine(this.scratchDir, "packages")))
                        JunctionPoint.Delete(Path.Combine(this.scratchDir, "packages"));
                }
                else
                {
                    // In extraction mode the private copy is deleted in full. The log then looks
                    // up the version by GUID in Globals.VMTools.
                    Settings.deleteDirectory(Path.Combine(this.scratchDir, "packages"));
                    Globals.log.InfoFormat("Removed vmTools Version:{0}  Guid:{1} ", Globals.VMTools[this.vmToolsGUID].version, this.vmToolsGUID);
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// dispose host
        /// </summary>
        public void Dispose()
        {
            // The ping thread is stopped first so it cannot push network state for a host whose
            // files are being removed.
            this.abortCheckICMP();
            // The archive is deleted first because its name depends on the build version, which is
            // read from getBuild.
            this.deleteConfigBundlesFile();
            // Unlike DeletePXEMACFile, these calls do not check IsValid; they only skip null
            // addresses.
            this.deletePXEMACFile(this._MACvmnic0);
            this.deletePXEMACFile(this._MACvmnic1);
            Settings.deleteDirectory(ConfigDir);
            // The tools link is removed before DeleteScratchDir removes the scratch tree that
            // contains it.
            this.deleteVMToolsLink();
            this.DeleteScratchDir();
        }

        /// <summary>
        /// Get the Backup File From the DataBase
        /// </summary>
        public bool GetBackupFile()
        {
            try
            {
                // A bundle record must be attached first, because it supplies ConfigDir and
                // receives Size. UpdateHost attaches one before calling this.
                if (this.ConfigBundleFile == null)
                    return false;
                // The manager returns the whole archive as one byte array. A null result is logged
                // as a failed download.
                byte[] bytes = Globals.PXEManager.getHostBackupFile(this.GUID);
                if (bytes == null)
                {
                    Globals.log.InfoFormat("getbackupfile {0} failed", this.ConfigBundleFile.Name);
                    return false;
                }
                // A zero-length blob counts as failure even though the call returned bytes.
                this.ConfigBundleFile.Size = bytes.Length;
                if (this.ConfigBundleFile.Size != 0)
                {
                    Globals.log.Debug("Get Backup File :get blob file");
                    // An empty ConfigDir on the record skips writing, yet the method still returns
                    // true because the byte count was non-zero.
                    if (this.ConfigBundleFile.ConfigDir != string.Empty)
                    {
                        Settings.CheckDir(this.ConfigBundleFile.ConfigDir);
                        // Versions 3 and 4 keep the bundle as configBundle.tgz; version 5 unpacks
                        // the archive into the config dir, which yields the state.tgz that
                        // createBootCfg looks for.
                        switch (getBuild().MajorVersion)
                        {
                            case 3:
                            case 4:
                                Globals.log.InfoFormat("Get Backup File :Create {0}{1}configBundle.tgz", this.ConfigBundleFile.ConfigDir, Path.DirectorySeparatorChar);
                                // FileMode.Create truncates any existing configBundle.tgz, so a
                                // shorter new archive leaves no old bytes behind.
                                FileStream fstream1 = new FileStream(Path.Combine(this.ConfigBundleFile.ConfigDir, "configBundle.tgz"), System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                fstream1.Write(bytes, 0, this.ConfigBundleFile.Size);
                                fstream1.Close();
                                Globals.log.DebugFormat("Get Backup File :write {0} bytes", this.ConfigBundleFile.Size);
                                break;
                            case 5:
                                Globals.log.InfoFormat("Get Backup File :Create {0}{1}state.tgz", this.ConfigBundleFile.ConfigDir, Path.DirectorySeparatorChar);
                                MemoryStream MS = new MemoryStream(bytes);
                                // The archive is unpacked from memory without being saved first.
                                // The files it contains land directly in ConfigDir.
                                MyUntar.untar(MS, this.ConfigBundleFile.ConfigDir);
                                MS.Close();
                                break;
                        }
                    }
                    // Also reached for major versions other than 3, 4 and 5, where nothing is
                    // written.
                    return true;
                }
                Globals.log.InfoFormat("getbackupfile {0} failed", this.ConfigBundleFile.Name);
                return false;
            }
            catch (Exception ex)
            {
                // Any I/O or manager error is logged and reported as false rather than thrown.
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// get build structure
        /// </summary>
        public clBuild getBuild()
        {
            try
            {
                // Returns null for no build or an unknown build; many callers read MajorVersion
                // straight off the result and rely on the build existing.
                if (buildGUID == Guid.Empty)
                    return null;
                // An unknown GUID is logged as an error each time this is called, which can happen
                // several times per file rewrite.
                if (Globals.Build.Exist(this.buildGUID))
                {
                    return Globals.Build[this.buildGUID];
                }
                Globals.log.ErrorFormat("Host {0} missing Build {1}", Hostname, buildGUID.ToString()); 
                return null;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                // Exceptions are logged here and then rethrown, so callers see them as well.
                throw ex;
            }
        }

        /// <summary>
        /// Go on line
        /// </summary>
        public void goOnline()
        {
            // The Status setter pushes Present to the manager only if the status actually changes.
            this.Status = pxeHostStatus.Present;
            // The status is published before the fixed 2 second pause and the online call.
            Thread.Sleep(2000);

            Globals.log.InfoFormat("PB Socket on Address {0} port: {1} received a connection from {2} GUID {3}",
                Settings.Agent.networkConfig.ipAddress, Settings.PBHostPort, this.fullyQualifiedDomainName, this.GUID.ToString());
            // The manager is told the host is online only after the log line. This call is not
            // wrapped in a try, so failures propagate to the caller.
            Globals.PXEManager.hostIsOnline(this.GUID);
            Globals.log.InfoFormat("Started the configuration of Host {0} GUID {1}", this.fullyQualifiedDomainName, this.GUID.ToString());
        }

        /// <summary>
        /// Convert Host Status into a string
        /// </summary>
        /// <returns>string</returns>
        public string HostStatus2String()
        {
            // Uses the property, so the current stored status is converted.
            return HostStatus2String(this.Status);
        }

        /// <summary>
        /// Convert Host Status into a string
        /// </summary>
        /// <param name="lstatus">Host Status</param>
        /// <returns>string</returns>
        public string HostStatus2String(pxeHostStatus lstatus)
        {
            string ret = string.Empty;
            // Every value not listed falls to default, which returns the same text as Unknow, so
            // callers cannot tell the two apart from the string.
            switch (lstatus)
            {
                case pxeHostStatus.Failed2ChangePassword: ret = "Failed to change password"; break;
                case pxeHostStatus.Disconnected: ret = "Disconnected from vCenter"; break;
                case pxeHostStatus.Connected: ret = "Connected to vCenter"; break;
                case pxeHostStatus.NotResponding: ret = "Not Responding to vCenter"; break;
                case pxeHostStatus.Unknow: ret = "Undefined"; break;
                case pxeHostStatus.JobInProgress: ret = "Job in progress"; break;
                case pxeHostStatus.Failed2Join: ret = "Failed to join vCenter"; break;
                case pxeHostStatus.pxeIPAssigned: ret = "Assigned IP"; break;
                case pxeHostStatus.Restored: ret = "Restored"; break;
                case pxeHostStatus.waitIPPh: ret = "Wait BOOTP Address"; break;
                case pxeHostStatus.download: ret = "Downloading"; break;
                case pxeHostStatus.poweredOFF: ret = "Powered OFF"; break;
                case pxeHostStatus.Present: ret = "ON Line"; break;
                case pxeHostStatus.unreachable: ret = "Unreachable"; break;
                case pxeHostStatus.WakeOnLan: ret = "Wake On Lan"; break;
                case pxeHostStatus.NewOne: ret = "New One"; break;
                case pxeHostStatus.changedRootPWD: ret = "Changed root passwd"; break;
                case pxeHostStatus.Ready2Join: ret = "Ready to join"; break;
                case pxeHostStatus.Failed2Reconnect: ret = "Failed to Reconnect to vCenter"; break;
                default: ret = "Undefined"; break;
            }
            return ret;
        }

        /// <summary>
        /// check if all PXE files exist
        /// </summary>
        /// <returns></returns>
        public bool PXEFilesExist()
        {
            // Needs both NICs to have a PXE file; one missing file makes this false and UpdateHost
            // rewrites the files.
            return (File.Exists(getPXEFileName(this.MACvmnic0)) && File.Exists(getPXEFileName(this.MACvmnic1)));
        }

        /// <summary>
        /// refresh Network Status
        /// </summary>
        public void refreshNetworkStatus()
        {
            // The flag is read by the reply setter on the ping thread, so the forced resend
            // happens on the next ping, up to about half a minute later.
            mrefreshNetworkStatus = true;
        }

        /// <summary>
        /// try to refresh the vmTools link
        /// </summary>
        /// <param name="Packages">Destination Package</param>
        /// <param name="SourceVMtools">Source vmTool</param>
        /// <returns>true if we can create the link</returns>
        public bool refreshVMToolsLink(string Packages, string SourceVMtools)
        {
            try
            {
                // Every path that does not throw returns true. A junction pointing at a different
                // source is left in place, and the caller's Create then runs against it.
                if (JunctionPoint.Exists(Packages))
                {
                    // check source is mine?
                    if (JunctionPoint.GetTarget(Packages) == SourceVMtools)
                    {
                        JunctionPoint.Delete(Packages);
                        return true;
                    }
                    else
                        return true;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                // False is returned only when a junction query or delete throws, which makes
                // CreateVMtoolsLink skip creating the link.
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// start the thread for pinging the host
        /// </summary>
        public bool startCheckICMP()
        {
            try
            {
                // Each call creates a new thread and overwrites mthICMP, so abortCheckICMP only
                // waits for the most recently started thread.
                this.mthICMP = new Thread(new ThreadStart(this.CheckICMP));
                this.mthICMP.Name = "ICMP_" + this.fullyQualifiedDomainName;
                // A background thread does not keep the process alive at shutdown.
                this.mthICMP.IsBackground = true;
                // The abort flag is cleared before Start so a previous abortCheckICMP does not
                // stop the new thread at once.
                this.mAbortCheck = false;
                this.mthICMP.Start();
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// switch the host to remote deployment boot mode
        /// </summary>
        public void suspendDhcpIPRelease()
        {
            // bootMode is changed locally first, so the CreatePXEMACFile at the end writes the
            // None menu, whose default entry is reboot or local disk.
            this.bootMode = pxeBootMode.None;
            this.Status = pxeHostStatus.Present;
            Thread.Sleep(2000);
            Globals.log.InfoFormat("DD Socket on Address {0} port: {1} received a connection from {2} GUID {3}",
           Settings.Agent.networkConfig.ipAddress, Settings.DDHostPort, this.fullyQualifiedDomainName, this.GUID.ToString());
            // The manager is told about the None boot mode after the local change and the 2 second
            // pause.
            Globals.PXEManager.hostBootMode(this.GUID, pxeBootMode.None);
            Globals.log.InfoFormat("Installation of Host {0} GUID {1} started", this.fullyQualifiedDomainName, this.GUID.ToString());
            this.CreatePXEMACFile();
        }

        /// <summary>
        /// Update Host
        /// </summary>
        public void UpdateHost()
        {
            try
            {
                // A null record from the manager throws on the ownership check and ends up in the
                // catch, which only logs.
                pxeHostFields current = Globals.PXEManager.getHost(GUID);
                // Hosts owned by another agent are left untouched.
                if (current.pxeGUID != Settings.Agent.GUID)
                {
                    Globals.log.InfoFormat("Host:{0} GUID: {1} not owned from this agent: {2}",
                    current.Hostname, current.GUID, Settings.Agent.GUID);
                    return;
                }

                bool needToRefreshPXEFiles = false;

                // Each differing field is copied in and marks the per-MAC files for one rewrite at
                // the end, rather than rewriting them after every change.
                if (buildGUID != current.buildGUID)
                {
                    buildGUID = current.buildGUID;
                    needToRefreshPXEFiles = true;
                }

                if (networkConfig.dhcp != current.networkConfig.dhcp)
                {
                    networkConfig.dhcp = current.networkConfig.dhcp;
                    needToRefreshPXEFiles = true;
                }

                // The stored address is compared as text with the manager's string. If TryParse
                // fails, the out parameter is set to null by TryParse.
                if (networkConfig.ipAddress.ToString() != current.networkConfig.ipAddress)
                {
                    IPAddress.TryParse(current.networkConfig.ipAddress, out networkConfig.ipAddress);
                    needToRefreshPXEFiles = true;
                }

                if (networkConfig.defaultGateway != current.networkConfig.defaultGateway)
                {
                    networkConfig.defaultGateway = current.networkConfig.defaultGateway;
                    needToRefreshPXEFiles = true;
                }

                if (networkConfig.subnetMask != current.networkConfig.subnetMask)
                {
                    networkConfig.subnetMask = current.networkConfig.subnetMask;
                    needToRefreshPXEFiles = true;
                }

                if (networkConfig.server0 != current.networkConfig.server0)
                {
                    networkConfig.server0 = current.networkConfig.server0;
                    needToRefreshPXEFiles = true;
                }

                if (networkConfig.server1 != current.networkConfig.server1)
                {
                    networkConfig.server1 = current.networkConfig.server1;
                    needToRefreshPXEFiles = true;
                }

                // The kickstart file is rebuilt on any network or build change too, because it
                // embeds the address, gateway, DNS, build URL and MAC; only installer hosts have
                // one.
                if ((Anaconda != current.Anaconda) || needToRefreshPXEFiles)
                {
                    // Anaconda is only copied for stateful hosts, so a stateless host keeps its
                    // old value and is compared again on every update.
                    if (installationType == pxeInstallationType.stateful)
                    {
                        Anaconda = current.Anaconda;
                        createKSfile();
                        needToRefreshPXEFiles = true;
                    }
                }
                // The old MAC file is deleted before the MAC is replaced, since the file name is
                // derived from the MAC.
                if (this.MACvmnic0 != current.MACvmnic0)
                {
                    this.deletePXEMACFile(MACvmnic0);
                    this.MACvmnic0 = current.MACvmnic0;
                    needToRefreshPXEFiles = true;
                }
                // This check runs after MAC0 is replaced but before MAC1 is, so it looks for the
                // new MAC0 file and the old MAC1 file.
                if (!this.PXEFilesExist())
                    needToRefreshPXEFiles = true;

                if (this.MACvmnic1 != current.MACvmnic1)
                {
                    this.deletePXEMACFile(MACvmnic1);
                    this.MACvmnic1 = current.MACvmnic1;
                    needToRefreshPXEFiles = true;
                }

                // GetBackupFile runs before BackupGUID is stored, so a failed download still
                // records the new GUID.
                if (this.BackupGUID != current.BackupGUID)
                {
                    if (current.BackupGUID == Guid.Empty)
                    {
                        this.BackupGUID = Guid.Empty;
                        // Assigning null through the setter deletes the archive file for this
                        // build's version.
                        this.ConfigBundleFile = null;
                    }
                    else
                    {
                        // Assigning the new record runs the setter, which writes the per-MAC files
                        // once before the GUID is set and the archive is downloaded. The rewrite
                        // at the end then produces the final files.
                        this.ConfigBundleFile = new pxeBackupFile();
                        this.ConfigBundleFile.GUID = current.BackupGUID;
                        // ConfigDir is created ahead of the download, although GetBackupFile also
                        // ensures it.
                        Settings.CheckDir(this.ConfigDir);
                        this.GetBackupFile();
                        this.BackupGUID = current.BackupGUID;
                    }
                    needToRefreshPXEFiles = true;
                }
                // Clears a bundle left attached after the GUID was already empty.
                if ((this.BackupGUID == Guid.Empty) && (this.ConfigBundleFile != null))
                {
                        this.ConfigBundleFile = null;
                        needToRefreshPXEFiles = true;
                }

                if (this.bootMode != current.bootMode)
                {
                    this.bootMode = current.bootMode;
                    needToRefreshPXEFiles = true;
                }

                // All changes above collapse into this one rewrite, which also regenerates
                // boot.cfg for version 5 hosts in Normal mode.
                if (needToRefreshPXEFiles == true)
                {
                    this.CreatePXEMACFile();
                }
                // tools management
                if (this.bootMode != pxeBootMode.None)
                {
                    if (this.vmToolsGUID != current.vmToolGuid)
                    {
                        // The old link is deleted while vmToolsGUID still holds the old value,
                        // because deleteVMToolsLink returns early on an empty GUID.
                        this.deleteVMToolsLink();
                        this.vmToolsGUID = current.vmToolGuid;
                        this.CreateVMtoolsLink();
                    }
                }
                else
                {
                    this.deleteVMToolsLink();
                }

                Globals.log.InfoFormat("Host:{0} GUID: {1} Updated",
                    current.Hostname, current.GUID);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }
        /// <summary>
        /// Function called to wake host
        /// </summary>
        /// <remarks>work for Thread Agent</remarks>
        public void WakeFunction()
        {
            try
            {
                // This status goes to the manager through the Status setter before any packet is
                // sent.
                this.Status = pxeHostStatus.WakeOnLan;
                if (this.MACvmnic0 != null && this.MACvmnic0.IsValid())
                {
                    // Each valid NIC gets its own magic packet, so a host that wakes on either
                    // adapter is reached.
                    WOLClass WakeMachine = new WOLClass(this.MACvmnic0);
                    WakeMachine.Send();
                    WakeMachine.Dispose();
                }
                if (this.MACvmnic1 != null && this.MACvmnic1.IsValid())
                {
                    WOLClass WakeMachine = new WOLClass(this.MACvmnic1);
                    WakeMachine.Send();
                    WakeMachine.Dispose();
                }

                // After sending magic packets to both NICs, the host has 20 seconds to change
                // status; if it is still WakeOnLan it is marked powered off.
                Thread.Sleep(20000);
                // Any status set by another thread during the 20 seconds, for example Present from
                // goOnline, prevents the powered-off mark.
                if (this.Status == pxeHostStatus.WakeOnLan)
                    this.Status = pxeHostStatus.poweredOFF;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// check ICMP is Thread
        /// </summary>
        private void CheckICMP()
        {
            try
            {
                int errorCount = 0;
                // One generator serves both the start offset and every later sleep jitter of this
                // thread.
                Random rnd = new Random();
                // Random start offset up to 1 second spreads the first pings of many hosts.
                Thread.Sleep(20000 + rnd.Next(1000)); // delay to avoid overflow the nic
                // An abort requested during the long initial sleep ends the thread before any ping
                // is sent.
                if (mAbortCheck) return;
                Ping pingSender = new Ping();
                // TTL 128 with DontFragment set, so the 32-byte payload is never fragmented on the
                // way.
                PingOptions options = new PingOptions(128,true);
                Globals.log.InfoFormat("Host:{0} ICMP Thread started", this.fullyQualifiedDomainName);
                while (true)
                {
                    // Create a buffer of 32 bytes of data to be transmitted.
                    byte[] buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
                    // The timeout is in milliseconds.
                    int timeout = 120;

                    try
                    {
                       
                        // 200 sleeps of 100 to 150 ms give about 20 to 30 seconds between pings
                        // while keeping abort latency near 150 ms.
                        for (int i = 0; i < 200; i++)
                        {
                            if (this.mAbortCheck)
                                return;
                            Thread.Sleep(100 + rnd.Next(50));
                        }
                        // A disconnected session or a disabled agent ends the thread instead of
                        // pausing it, so startCheckICMP must be called again later.
                        if (Globals.connected && Settings.Agent.Enabled)
                        {
                            // The assignment goes through the setter, which may push state to the
                            // manager. Reading reply afterwards returns mReply, not the raw result
                            // of Send.
                            reply = pingSender.Send(networkConfig.ipAddress, timeout, buffer, options);
                            if (Globals.log.IsDebugEnabled)
                            {
                                if (reply.Status == IPStatus.Success)
                                {
                                    Globals.log.DebugFormat("Address: {0}\nRoundTrip time: {1}\nTime to live: {2}\nDon't fragment: {3}\nBuffer size:  {4}",
                                        reply.Address.ToString(),
                                        reply.RoundtripTime,
                                        reply.Options.Ttl,
                                        reply.Options.DontFragment,
                                        reply.Buffer.Length);
                                }
                            }
                            // reply reads back mReply, which the setter leaves null after a
                            // manager rejection, so errorCount counts consecutive rejected pushes
                            // rather than failed pings.
                            if (reply == null)
                            {
                                errorCount = errorCount + 1;
                                // More than five consecutive null replies end the thread.
                                if (errorCount > 5)
                                {
                                    return;
                                }
                            }
                            else
                                errorCount = 0;
                        }
                        else
                        {
                            Globals.log.Warn("Session not connected - Ping Thread terminate");
                            return;
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException ex)
                    {
                        // An unknown-session SOAP fault marks the agent disconnected and ends the
                        // thread; other faults are logged and the loop continues.
                        if (ex.Message.Contains("Unknow Guid"))
                        {
                            Globals.log.Error("Session not authenticated - Ping Thread terminate");
                            Globals.connected = false;
                            return;
                        }
                        else
                            Globals.LogException(ex);
                    }
                    catch (Exception ex)
                    {
                        Globals.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the loop, such as from creating the Ping, end the thread
                // after logging.
                Globals.LogException(ex);
            }
        }
        
        /// <summary>
        /// create Boot.cfg file 
        /// </summary>
        /// <param name="buildDir">from root directory</param>
        private void createBootCfg(string buildDir,string confDir)
        {
            if (Settings.GPXEvsPXE)
                buildDir = string.Format("http://{0}:{1}/{2}", Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort,buildDir);
            else
                buildDir = string.Format("tftp://{0}/{1}", Settings.Agent.networkConfig.ipAddress, buildDir);
            StringBuilder sb = new StringBuilder("########################################################################################");
            sb.AppendLine();
            sb.AppendLine("#  Autogenerated boot configuration file");
            // DateTime.Now is local time, so the header differs on every regeneration even when
            // the settings are unchanged.
            sb.AppendFormat("#  Host:{0}  Mode:{1}  Date:{2} ", Hostname, installationType.ToString(), DateTime.Now);
            sb.AppendLine();
            sb.AppendLine("#  Copyright 2010 VMware, Inc.  All rights reserved.");
            sb.AppendLine("########################################################################################");
            sb.AppendLine();
            sb.AppendLine();
            // The file opens with bootstate=0 and closes with updated=0; the header lines above
            // are comments and carry no settings.
            sb.AppendLine("bootstate=0");
            // The branch follows the host's installationType. createPXEFile instead chooses its
            // menu entry from the build's stateless flag.
            if (installationType == pxeInstallationType.stateless)
            {
                sb.AppendFormat("title=Loading Stateless ESX {0}", Hostname);
                sb.AppendLine();
                // FileList[0] is always taken as the kernel and FileList[1] as the first module,
                // so the build must list at least two files or these lookups throw.
                sb.AppendFormat("kernel={0}/{1}", buildDir, Globals.Build[buildGUID].FileList[0].Name);
                sb.AppendLine();
                sb.Append("kernelopt=pxebooting");
                // Stateless boots call back to the agent on PBHostPort, whereas the installer
                // branch uses DDHostPort.
                sb.AppendFormat(" PBHOST={0}:{1}", Settings.Agent.networkConfig.ipAddress, Settings.PBHostPort);
                sb.AppendLine();
                sb.AppendFormat("modules={0}/{1}", buildDir, Globals.Build[buildGUID].FileList[1].Name);
                // Remaining files from index 2 onward are chained with " --- " separators, in
                // FileList order, so module order in the build decides load order.
                for (int i = 2; i < Globals.Build[buildGUID].FileList.Length; i++)
                {
                    sb.AppendFormat(" --- {0}/{1}", buildDir, Globals.Build[buildGUID].FileList[i].Name);
                    // For the module named "a.b00", the saved state.tgz is spliced in right after
                    // it, but only when that file exists in the config dir; GetBackupFile unpacks
                    // it there for major version 5 builds.
                    if (Globals.Build[buildGUID].FileList[i].Name == "a.b00" && File.Exists(Path.Combine(confDir,"state.tgz")))
                    {
                        if (Settings.GPXEvsPXE)
                            sb.AppendFormat(" --- http://{0}:{1}/conf/{2}/state.tgz", Settings.Agent.networkConfig.ipAddress,Settings.HTTPPort,GUID);
                        else
                            sb.AppendFormat(" --- tftp://{0}/conf/{1}/state.tgz", Settings.Agent.networkConfig.ipAddress, GUID);
                    }
                }
            }
            else
            {
                sb.AppendFormat("title=Loading ESX {0} installer", Hostname);
                sb.AppendLine();
                sb.AppendFormat("kernel={0}/{1}", buildDir, Globals.Build[buildGUID].FileList[0].Name);
                sb.AppendLine();
                sb.Append("kernelopt=runweasel");
                sb.AppendFormat(" PBHOST={0}:{1}", Settings.Agent.networkConfig.ipAddress, Settings.DDHostPort);
                // The kickstart URL is always HTTP, whatever GPXEvsPXE says, and points at the
                // ks.cfg that createKSfile writes in ConfigDir.
                sb.AppendFormat(" ks=http://{0}:{1}/conf/{2}/ks.cfg", Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort, GUID);
                sb.AppendLine();
                sb.AppendFormat("modules={0}/{1}", buildDir, Globals.Build[buildGUID].FileList[1].Name);
                for (int i = 2; i < Globals.Build[buildGUID].FileList.Length; i++)
                {
                    sb.AppendFormat(" --- {0}/{1}", buildDir, Globals.Build[buildGUID].FileList[i].Name);
                }
            }
            // Ends the modules line, which is one long line of " --- "-separated URLs.
            sb.AppendLine();
            // getBuild() returns null when the build is missing, so this line would throw; callers
            // only reach here after the build was found.
            sb.AppendFormat("build={0}", getBuild().ToString(true));
            sb.AppendLine();
            sb.AppendLine("updated=0");
            // The directory is created first because File.CreateText does not create missing
            // folders.
            Settings.CheckDir(ConfigDir);
            // CreateText overwrites any existing boot.cfg, so each call replaces the whole file.
            StreamWriter Str = File.CreateText(Path.Combine(ConfigDir, "boot.cfg"));
            Str.Write(sb.ToString());
            Str.Close();
        }
        /// <summary>
        /// create PXE Pre-Boot File
        /// </summary>
        /// <param name="lmac">MAC Address</param>
        /// <param name="buildDir">Directory containing Host files</param>
        /// <param name="confFile">additiona Fiels to configure esx host via configuration Bundle</param>
        ///<returns>return complete filename</returns>
        private string createPXEFile(pxeutil.MacAddr lmac, string buildDir, string confFile)
        {
            StringBuilder sb;
            string pre = string.Empty;
            try
            {
                sb = new StringBuilder();
                string PXEFile;
                string HttpDiskDir;
                string ramdisk;
                string linuxVersion = string.Empty;
                string linuxVersion1;
                string linuxVersion2;
                string accessoMSG;

                // The directory is ensured before the file is created, because CreateText fails on
                // a missing folder.
                Settings.CheckDir(pxelinux_cfg);

                PXEFile = getPXEFileName(lmac);

                // The per-MAC file is always recreated, so any earlier menu for this MAC is
                // overwritten.
                StreamWriter Str = File.CreateText(PXEFile);

                // For a major 5 build this is bin/5. The menu program, mboot.c32 and the Custom
                // entry are all loaded from this per-version folder.
                linuxVersion1 = string.Format("bin/{0}", getBuild().MajorVersion);
                accessoMSG = string.Format("########################################################################################\n#  Autogenerated pxelinux.cfg configuration file\n#  Host:{0}  Mode:{1}  Date:{2} \n#  Copyright 2010 VMware, Inc.  All rights reserved.\n########################################################################################\n", Hostname, installationType.ToString(), DateTime.Now);
                // The header points at the per-version menu.c32. PROMPT 0 hides the boot prompt,
                // and TIMEOUT 40 waits 4 seconds, since pxelinux counts tenths of a second.
                linuxVersion2 = string.Format("DEFAULT {0}/menu.c32\nMENU TITLE PXE MANAGER Host {1} Boot Menu\nNOHALT 1\nPROMPT 0\nTIMEOUT 40\n", linuxVersion1, Hostname);
                // Always empty, so writing it adds nothing to the file.
                ramdisk = "";
                HttpDiskDir = "LABEL memtest\n  MENU LABEL ^Memory Diagnostic\n  LINUX bin/memtest86+.bin\n";
                // pre first holds the reboot entry. In Manual and Normal modes with version 5 it
                // is later reused for the APPEND line.
                pre = "LABEL reboot.c32\n  MENU LABEL ^Reboot Host\n  KERNEL bin/reboot.c32\n";

                // Every mode writes the same header and menu entries; the modes differ in which
                // entry carries MENU DEFAULT and whether a boot entry is added.
                switch (bootMode)
                {
                    // In HDT mode the MENU DEFAULT line is written right after the menu header,
                    // before the first LABEL.
                    case pxeBootMode.HDT:
                        Str.Write(accessoMSG);
                        Str.Write("\n");
                        Str.Write(linuxVersion2);
                        Str.Write("\n");
                        Str.Write(ramdisk);
                        Str.Write("  MENU DEFAULT\n\n");
                        Str.Write(HttpDiskDir);
                        Str.Write("\n");
                        Str.Write(pre);
                        Str.Write("\n");
                        Str.Write("LABEL hddboot\n  MENU LABEL ^Boot from local disk\n  LOCALBOOT 0x80\n");
                        Str.Write("\n");
                        Str.Write(string.Format("LABEL Custom\n  MENU LABEL ^Custom\n  KERNEL {0}/menu.c32\n  APPEND custom/menu.conf\n", linuxVersion1));
                        Str.Write("\n");
                        Str.Close();
                        break;
                    // In Custom mode MENU DEFAULT follows the Custom entry, which loads
                    // custom/menu.conf through the per-version menu.c32.
                    case pxeBootMode.Custom:
                        Str.Write(accessoMSG);
                        Str.Write("\n");
                        Str.Write(linuxVersion2);
                        Str.Write("\n");
                        Str.Write(ramdisk);
                        Str.Write("\n");
                        Str.Write(HttpDiskDir);
                        Str.Write("\n");
                        Str.Write(pre);
                        Str.Write("\n");
                        Str.Write("LABEL hddboot\n  MENU LABEL ^Boot from local disk\n  LOCALBOOT 0x80\n");
                        Str.Write("\n");
                        Str.Write(string.Format("LABEL Custom\n  MENU LABEL ^Custom\n  KERNEL {0}/menu.c32\n  APPEND custom/menu.conf\n", linuxVersion1));
                        Str.Write("  MENU DEFAULT\n\n");
                        Str.Close();
                        break;

                    // In MemTest mode MENU DEFAULT follows the memtest entry.
                    case pxeBootMode.MemTest:
                        Str.Write(accessoMSG);
                        Str.Write("\n");
                        Str.Write(linuxVersion2);
                        Str.Write("\n");
                        Str.Write(ramdisk);
                        Str.Write("\n");
                        Str.Write(HttpDiskDir);
                        Str.Write("  MENU DEFAULT\n\n");
                        Str.Write(pre);
                        Str.Write("\n");
                        Str.Write("LABEL hddboot\n  MENU LABEL ^Boot from local disk\n  LOCALBOOT 0x80\n");
                        Str.Write("\n");
                        Str.Write(string.Format("LABEL Custom\n  MENU LABEL ^Custom\n  KERNEL {0}/menu.c32\n  APPEND custom/menu.conf\n", linuxVersion1));
                        Str.Write("\n");
                        Str.Close();
                        break;
                    // In None mode the Custom entry comes before reboot and local disk, and the
                    // default is chosen by the host's installationType.
                    case pxeBootMode.None:
                        Str.Write(accessoMSG);
                        Str.Write("\n");
                        Str.Write(linuxVersion2);
                        Str.Write("\n");
                        Str.Write(ramdisk);
                        Str.Write("\n");
                        Str.Write(HttpDiskDir);
                        Str.Write("\n");
                        Str.Write(string.Format("LABEL Custom\n  MENU LABEL ^Custom\n  KERNEL {0}/menu.c32\n  APPEND custom/menu.conf\n", linuxVersion1));
                        Str.Write("\n");
                        // Remote deployment defaults to the reboot entry for esxEngine hosts and
                        // to local disk for installer hosts.
                        if (installationType == pxeInstallationType.stateless)
                        {
                            Str.Write(pre);
                            Str.Write("  MENU DEFAULT\n\n");
                            Str.Write("LABEL hddboot\n  MENU LABEL ^Boot from local disk\n  LOCALBOOT 0x80\n");
                            Str.Write("\n");
                        }
                        else
                        {
                            Str.Write(pre);
                            Str.Write("\n");
                            Str.Write("LABEL hddboot\n  MENU LABEL ^Boot from local disk\n  LOCALBOOT 0x80\n");
                            Str.Write("  MENU DEFAULT\n");
                        }
                        Str.Close();
                        break;

                    // Manual mode writes every standard entry plus an install entry marked as
                    // default. Its KERNEL and APPEND lines depend on the build's major version.
                    case pxeBootMode.Manual:
                        Str.Write(accessoMSG);
                        Str.Write("\n");
                        Str.Write(linuxVersion2);
                        Str.Write("\n");
                        Str.Write(ramdisk);
                        Str.Write("\n");
                        Str.Write(HttpDiskDir);
                        Str.Write("\n");
                        Str.Write(pre);
                        Str.Write("\n");
                        Str.Write("LABEL hddboot\n  MENU LABEL ^Boot from local disk\n  LOCALBOOT 0x80\n");
                        Str.Write("\n");
                        Str.Write(string.Format("LABEL Custom\n  MENU LABEL ^Custom\n  KERNEL {0}/menu.c32\n  APPEND custom/menu.conf\n", linuxVersion1));
                        Str.Write("\n");
                        Str.Write("LABEL install\n");
                        Str.Write("  MENU DEFAULT\n");
                        Str.Write("  MENU LABEL ^Stateful Host Manual Install\n");
                        if (Settings.GPXEvsPXE)
                            linuxVersion = string.Format("http://{0}:{1}/", Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort);
                        else
                            linuxVersion = string.Format("tftp://{0}/", Settings.Agent.networkConfig.ipAddress);

                        // buildDir becomes a full http or tftp URL from here on.
                        buildDir = linuxVersion + buildDir;
                        switch (getBuild().MajorVersion)
                        {
                            case 5:
                                Str.Write(string.Format("  KERNEL {0}{1}/mboot.c32\n", linuxVersion, linuxVersion1));
                                // Version 5 passes only the boot.cfg path; the kernel and module
                                // list live in that file.
                                pre = string.Format("  APPEND -c /conf/{0}/boot.cfg\n", GUID);                                
                                Str.Write(pre);
                                Str.Close();
                                break;
                            case 4:
                                Str.Write(string.Format("  KERNEL {0}{1}/mboot.c32\n", linuxVersion, linuxVersion1));

                                 // Every minor version produces the same APPEND start: the first
                                 // build file as the kernel, followed by a space.
                                 switch (getBuild().MinorVersion)
                                 {
                                     case 1:
                                         sb.AppendFormat("  APPEND {0}/{1} ", buildDir, Globals.Build[buildGUID].FileList[0].Name);
                                        break;
                                     case 0:
                                         sb.AppendFormat("  APPEND {0}/{1} ", buildDir, Globals.Build[buildGUID].FileList[0].Name);
                                         break;
                                     default:
                                         sb.AppendFormat("  APPEND {0}/{1} ", buildDir, Globals.Build[buildGUID].FileList[0].Name);
                                         break;
                                 }
                                 

                                // Versions 4 skip .bz2 and .md5 files; version 3 skips only .md5
                                // files.
                                for (int i = 1; i < Globals.Build[buildGUID].FileList.Length; i++)
                                    if (Globals.Build[buildGUID].FileList[i].Name.Contains(".bz2") || Globals.Build[buildGUID].FileList[i].Name.Contains(".md5"))
                                        continue;
                                    else
                                        sb.AppendFormat(" --- {0}/{1}", buildDir, Globals.Build[buildGUID].FileList[i].Name);
                                Str.Write(sb.ToString());
                                Str.Write("\n");
                                // IPAPPEND 2 asks pxelinux to pass the booting NIC's MAC to the
                                // kernel.
                                Str.Write("  IPAPPEND 2");
                                Str.Write("\n");
                                Str.Close();
                                break;
                            case 3:
                                Str.Write(string.Format("  KERNEL {0}{1}/mboot.c32\n", linuxVersion, linuxVersion1));
                                // Version 3 starts with the first build file and then appends
                                // every other file except .md5 files.
                                sb.AppendFormat("  APPEND {0}/{1} ", buildDir, Globals.Build[buildGUID].FileList[0].Name);
                                for (int i = 1; i < Globals.Build[buildGUID].FileList.Length; i++)
                                    if (Globals.Build[buildGUID].FileList[i].Name.Contains(".md5"))
                                        continue;
                                    else
                                        sb.AppendFormat(" --- {0}/{1}", buildDir, Globals.Build[buildGUID].FileList[i].Name);
                                Str.Write(sb.ToString());
                                Str.Write("\n");
                                Str.Write("  IPAPPEND 2");
                                Str.Write("\n");
                                Str.Close();
                                break;
                        }
                        break;
                    // Normal mode adds a boot entry marked as default, labelled from the build's
                    // stateless flag rather than from the host's installationType.
                    case pxeBootMode.Normal: // Host Boot / Install
                        Str.Write(accessoMSG);
                        Str.Write("\n");
                        Str.Write(linuxVersion2);
                        Str.Write("\n");
                        Str.Write(ramdisk);
                        Str.Write("\n");
                        Str.Write(HttpDiskDir);
                        Str.Write("\n");
                        Str.Write(pre);
                        Str.Write("\n");
                        Str.Write("LABEL hddboot\n  MENU LABEL ^Boot from local disk\n  LOCALBOOT 0x80\n");
                        Str.Write("\n");
                        Str.Write(string.Format("LABEL Custom\n  MENU LABEL ^Custom\n  KERNEL {0}/menu.c32\n  APPEND custom/menu.conf\n", linuxVersion1));
                        Str.Write("\n");
                        if (Globals.Build[buildGUID].stateless)
                        {
                            Str.Write("LABEL Host Boot\n");
                            Str.Write("  MENU DEFAULT\n");
                            Str.Write("  MENU LABEL ^Stateless Host Boot\n");
                        }
                        else
                        {
                            Str.Write("LABEL install\n");
                            Str.Write("  MENU DEFAULT\n");
                            Str.Write("  MENU LABEL ^Stateful Host Install\n");
                        }
                        if (Settings.GPXEvsPXE)
                            linuxVersion = string.Format("http://{0}:{1}/", Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort);
                        else
                            linuxVersion = string.Format("tftp://{0}/", Settings.Agent.networkConfig.ipAddress);

                        buildDir = linuxVersion + buildDir;
                        switch (getBuild().MajorVersion)
                        {
                            case 5:
                                // Both branches write the same APPEND line pointing at the host's
                                // boot.cfg, which must have been generated beforehand by
                                // CreatePXEMACFile.
                                Str.Write(string.Format("  KERNEL {0}{1}/mboot.c32\n", linuxVersion, linuxVersion1));
                                if (Globals.Build[buildGUID].stateless)
                                {
                                    pre = string.Format("  APPEND -c /conf/{0}/boot.cfg\n", GUID);
                                    Str.Write(pre);
                                    Str.Close();
                                }
                                else
                                {
                                    pre = string.Format("  APPEND -c /conf/{0}/boot.cfg\n", GUID);
                                    Str.Write(pre);
                                    Str.Close();
                                }
                                break;
                            case 4:
                                Str.Write(string.Format("  KERNEL {0}{1}/mboot.c32\n", linuxVersion, linuxVersion1));
                                if (Globals.Build[buildGUID].stateless)
                                {
                                    // A stateless version 4 boot lists every build file
                                    // unfiltered, passes PBHOST on PBHostPort, and ends with
                                    // confFile when present.
                                    sb.AppendFormat("  APPEND {0}/{1} PBHOST={2}:{3}", buildDir, Globals.Build[buildGUID].FileList[0].Name,
                                        Settings.Agent.networkConfig.ipAddress, Settings.PBHostPort);
                                    for (int i = 1; i < Globals.Build[buildGUID].FileList.Length; i++)
                                            sb.AppendFormat(" --- {0}/{1}", buildDir, Globals.Build[buildGUID].FileList[i].Name);
                                    // The config bundle URL, when any, goes last on the APPEND
                                    // line.
                                    sb.Append(confFile);
                                    Str.Write(sb.ToString());
                                    Str.Write("\n");
                                }
                                else
                                {
                                    // For stateful version 4 builds, minor 0 passes only PBHOST on
                                    // DDHostPort, while every other minor version also adds the
                                    // HTTP kickstart URL.
                                    switch (getBuild().MinorVersion)
                                    {
                                        case 1:
                                            sb.AppendFormat("  APPEND {0}/{1} PBHOST={2}:{3} ks=http://{4}:{5}/conf/{6}/ks.cfg", buildDir, Globals.Build[buildGUID].FileList[0].Name,
                                        Settings.Agent.networkConfig.ipAddress, Settings.DDHostPort, Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort, GUID);
                                            break;
                                        case 0:
                                            sb.AppendFormat("  APPEND {0}/{1} PBHOST={2}:{3}", buildDir, Globals.Build[buildGUID].FileList[0].Name,
                Settings.Agent.networkConfig.ipAddress, Settings.DDHostPort);
                                            break;
                                        default:
                                            sb.AppendFormat("  APPEND {0}/{1} PBHOST={2}:{3} ks=http://{4}:{5}/conf/{6}/ks.cfg", buildDir, Globals.Build[buildGUID].FileList[0].Name,
                Settings.Agent.networkConfig.ipAddress, Settings.DDHostPort, Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort, GUID);
                                            break;
                                    }

                                    for (int i = 1; i < Globals.Build[buildGUID].FileList.Length; i++)
                                        if (Globals.Build[buildGUID].FileList[i].Name.Contains(".bz2") || Globals.Build[buildGUID].FileList[i].Name.Contains(".md5"))
                                            continue;
                                        else
                                            sb.AppendFormat(" --- {0}/{1}", buildDir, Globals.Build[buildGUID].FileList[i].Name);
                                    Str.Write(sb.ToString());
                                    Str.Write("\n");
                                }
                                Str.Write("  IPAPPEND 2");
                                Str.Write("\n");
                                Str.Close();
                                break;
                            case 3:
                                Str.Write(string.Format("  KERNEL {0}{1}/mboot.c32\n", linuxVersion, linuxVersion1));
                                if (Globals.Build[buildGUID].stateless)
                                {
                                        // For version 3 stateless builds, confFile and then
                                        // bin/lance-boot.tgz are appended after all build files.
                                        sb.AppendFormat("  APPEND {0}/{1} PBHOST={2}:{3}", buildDir, Globals.Build[buildGUID].FileList[0].Name,
                                        Settings.Agent.networkConfig.ipAddress, Settings.PBHostPort);
                                        for (int i = 1; i < Globals.Build[buildGUID].FileList.Length; i++)
                                            sb.AppendFormat(" --- {0}/{1}", buildDir, Globals.Build[buildGUID].FileList[i].Name);
                                        sb.Append(confFile);
                                        // Version 3 stateless boots also load bin/lance-boot.tgz
                                        // from the agent.
                                        sb.AppendFormat(" --- {0}bin/lance-boot.tgz", linuxVersion);
                                        Str.Write(sb.ToString());
                                        Str.Write("\n");
                                }
                                else
                                {
                                        // Version 3 stateful builds also use PBHostPort, unlike
                                        // version 4 stateful builds, which use DDHostPort.
                                        sb.AppendFormat("  APPEND {0}/{1} PBHOST={2}:{3}", buildDir, Globals.Build[buildGUID].FileList[0].Name,
                                        Settings.Agent.networkConfig.ipAddress, Settings.PBHostPort);
                                    for (int i = 1; i < Globals.Build[buildGUID].FileList.Length; i++)
                                        if (Globals.Build[buildGUID].FileList[i].Name.Contains(".md5"))
                                            continue;
                                        else
                                            sb.AppendFormat(" --- {0}/{1}", buildDir, Globals.Build[buildGUID].FileList[i].Name);
                                    Str.Write(sb.ToString());
                                    Str.Write("\n");
                                }
                                Str.Write("  IPAPPEND 2");
                                Str.Write("\n");
                                Str.Close();
                                break;
                        }
                        break;
                }
                // The full path of the written file is returned. Callers treat an empty string,
                // returned after any exception, as failure.
                return (PXEFile);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return (string.Empty);
            }
        }
        /// <summary>
        /// Delete the configuration bundle files from disk
        /// </summary>
        private void deleteConfigBundlesFile()
        {
            // Only stateless hosts keep an archive, so installer hosts return at once.
            if(this.installationType != pxeInstallationType.stateless)
                return;
            // Version 5 keeps state.tgz, versions 3 and 4 configBundle.tgz; other versions delete
            // nothing.
            clBuild build = getBuild();
            if (build == null)
                return;
            switch (build.MajorVersion)
            {
                case 5:
                    DelFile(Path.Combine(ConfigDir, "state.tgz"));
                    break;
                case 3:
                case 4:
                    DelFile(Path.Combine(ConfigDir, "configBundle.tgz"));
                    break;
            }
        }

        private void DelFile(string lfile)
        {
            try
            {
                // Deleting a missing file is not an error and is only logged at debug level.
                Globals.log.DebugFormat("Check file existence: {0}", lfile);
                if (File.Exists(lfile))
                {
                    Globals.log.DebugFormat("File {0} Exist", lfile);
                    File.Delete(lfile);
                    Globals.log.InfoFormat("Deleted file:  {0}", lfile);
                }
                else
                {
                    Globals.log.DebugFormat("File {0} not Exist", lfile);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers such as Dispose go on with the
                // remaining deletions.
                Globals.log.ErrorFormat("Deleting file {0}", lfile);
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// create a string with full file name
        /// </summary>
        /// <param name="lmac"></param>
        /// <returns></returns>
        private string getPXEFileName(pxeutil.MacAddr lmac)
        {
            // The file name is the MAC with dash separators inside pxelinux.cfg.
            return (Path.Combine(pxelinux_cfg, lmac.ToString(pxeutil.MacAddr.Separator.minus)));
        }
        
        /// <summary>
        /// create the ks.cfg installation script, or delete it when disabled
        /// </summary>
        private void createKSfile()
        {
            try
            {
                // The script lives in ConfigDir, which matches the conf/{GUID}/ks.cfg URL given to
                // the installer by boot.cfg and by the version 4 APPEND line.
                string KS = Path.Combine(this.ConfigDir, "ks.cfg");
                if (Anaconda.enabled)
                {
                    StreamWriter Str = null;
                    try
                    {
                        string MSG = string.Format("########################################################################################\n#  Autogenerated Weasel installation script\n#  Host {0}  Date {1}\n#  Copyright 2011 VMware, Inc.  All rights reserved.\n########################################################################################\n\n",
                            Hostname, DateTime.Now);
                        string mess1 = "# Accept the VMware End User License Agreement\nvmaccepteula\n\n";
                        // The root password comes from Settings.AnacondaDefaultPassword, not from
                        // any value of this host.
                        string mess2 = string.Format("# Set the root password for the DCUI and Tech Support Mode\nrootpw {0}\n\n", Settings.AnacondaDefaultPassword);
                        string mess4 = string.Format("# Set the keyboard type for the system\nkeyboard {0}\n", Anaconda.keyboard);
                        string mess6 = "reboot\n";
                        string mess3 = string.Empty;
                        // Lowercased, so the value default in any case gives a bare --firstdisk.
                        // Any other value such as local gives --firstdisk=local.
                        string bootDisk = Anaconda.BootDisk.ToLower();
                        string mess5 = string.Empty;
                        string mess7 = string.Empty;
                        // Firstboot callback: it downloads pbconnect from the agent's HTTP bin
                        // folder into /tmp and runs it with the agent address and PBHostPort.
                        string mess8 = string.Format("cd /tmp\nsleep 5\nwget http://{0}:{1}/bin/pbconnect >/dev/null\nchmod 755 /tmp/pbconnect >/dev/null\n/tmp/pbconnect {0} {2} >/dev/null\n\n", Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort, Settings.PBHostPort);
                        // The text "device drivers" inside the boot disk value is replaced with
                        // the configured device driver string.
                        bootDisk = bootDisk.Replace("device drivers", Anaconda.DeviceDrivers);
                        // The bootproto value is completed per version. For example, a DHCP host
                        // gives network --bootproto=dhcp --device followed by the MAC0 text.
                        StringBuilder mess9 = new StringBuilder("# Set the network to DHCP on teh first network adapater\nnetwork --bootproto=");
                        switch (getBuild().MajorVersion)
                        {
                            case 4:
                                // Version 4 installs from the agent's HTTP builds/{buildGUID}
                                // folder. Version 5 leaves this section as a blank line.
                                mess3 = string.Format("# The installation media is in the CD-ROM drive\ninstall url http://{0}:{1}/builds/{2}\n\n", 
                                    Settings.Agent.networkConfig.ipAddress, Settings.HTTPPort, this.buildGUID);
                                mess5 = string.Format("# Choose the first discovered disk to install onto\nautopart --firstdisk{0} {1}\n", 
                                    (bootDisk == "default") ? string.Empty : "=" + bootDisk, 
                                    (this.Anaconda.FirstDiskOverwriteVMFS) ? "--overwritevmfs" : string.Empty);
                                if (networkConfig.dhcp)
                                    mess9.AppendFormat("dhcp --device={0}\n", this.MACvmnic0.ToString());
                                else
                                {
                                    mess9.AppendFormat("static --ip={0} --netmask={1} --gateway={2}  --hostname={3} --device={4} ",
                                        this.networkConfig.ipAddress, this.networkConfig.subnetMask, this.networkConfig.defaultGateway,this.Hostname, this.MACvmnic0.ToString());
                                    // A nameserver option is added only for a non-empty server0.
                                    // server1 never appears in the script.
                                    if (this.networkConfig.server0 != string.Empty)
                                        mess9.AppendFormat("--nameserver={0} ", this.networkConfig.server0);
                                    mess9.AppendFormat("--addvmportgroup={0} \n\n", (this.Anaconda.AddDefaultVMPortGroup) ? "1" : "0");
                                }
                                // Version 4 firstboot uses busybox at a fixed level with a 30
                                // second sleep, and version 5 omits both the level and the
                                // unsupported flag.
                                mess7 = string.Format("%firstboot --unsupported --interpreter=busybox --level={0}\nsleep {1}\n",998, 30);

                                break;
                            // Major versions other than 4 and 5 leave the disk, media and
                            // firstboot sections empty and the network line ending at
                            // --bootproto=.
                            case 5:
                                mess3 = "\n";
                                mess5 = string.Format("# Choose the first discovered disk to install onto\ninstall --firstdisk{0} {1}\n",
                                    (bootDisk == "default") ? string.Empty : "=" + bootDisk, 
                                    (this.Anaconda.FirstDiskOverwriteVMFS) ? "--overwritevmfs" : string.Empty);
                                if (networkConfig.dhcp)
                                    mess9.AppendFormat("dhcp --device={0}\n", this.MACvmnic0.ToString());
                                else
                                {
                                    mess9.AppendFormat("static --ip={0} --netmask={1} --gateway={2}  --hostname={3} --device={4} ",
                                        this.networkConfig.ipAddress, this.networkConfig.subnetMask, this.networkConfig.defaultGateway,this.Hostname, this.MACvmnic0.ToString());
                                    if (this.networkConfig.server0 != string.Empty)
                                        mess9.AppendFormat("--nameserver={0} ", this.networkConfig.server0);
                                    mess9.AppendFormat("--addvmportgroup={0}\n\n", (this.Anaconda.AddDefaultVMPortGroup) ? "1" : "0");
                            }
                                mess7 = string.Format("%firstboot --interpreter=busybox \nsleep {0}\n", 30);
                                break;
                        }
                        // ConfigDir is ensured just before CreateText, which overwrites any
                        // existing ks.cfg.
                        Settings.CheckDir(ConfigDir);
                        Str = File.CreateText(KS);
                        // The order of sections is fixed: accept license, disk, keyboard, media,
                        // root password, network, reboot, firstboot, custom post and finally the
                        // pbconnect callback.
                        Str.WriteLine(MSG);
                        Str.WriteLine(mess1);
                        Str.WriteLine(mess5);
                        Str.WriteLine(mess4);
                        Str.WriteLine(mess3);
                        Str.WriteLine(mess2);
                        Str.WriteLine(mess9);
                        Str.WriteLine(mess6);
                        Str.WriteLine(mess7);
                        // Custom post-install text from the host's settings is written as is,
                        // between firstboot and the pbconnect callback.
                        Str.WriteLine(this.Anaconda.post);
                        Str.WriteLine(mess8);
                    }
                    catch (Exception ex)
                    {
                        Globals.LogException(ex);
                    }
                    finally
                    {
                        // The writer is closed in finally, so a failure while writing still
                        // releases the file; the partial script stays on disk.
                        if (Str != null)
                            Str.Close();
                    }
                }
                else
                {
                    // Disabling the unattended install removes any earlier ks.cfg.
                    if (File.Exists(KS))
                        File.Delete(KS);
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }
    }
}
