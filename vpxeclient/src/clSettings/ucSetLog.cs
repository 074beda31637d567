/*
 * Lets the user pick a log4net level with four radio buttons and a log folder path, then save both
 * with Accept. The radio handlers are the only code that writes the cached level, and each change
 * enables Accept. Initialize fills the controls from stored settings and then disables Accept, so
 * the button lights up only after a real user edit. Accept writes the level and path to Settings,
 * sends the level to the PXE manager as a pxeLogVerbosity, and disables itself again.
 */
using System;
using System.Windows.Forms;

namespace vpxeclient.clSettings
{
    public partial class ucSetLog : UserControl
    {

        /// <summary>
        /// Set only by the radio CheckedChanged handlers, never directly by the LogLevel setter.
        /// </summary>
        log4net.Core.Level _LogLevel;

        public ucSetLog()
        {
            InitializeComponent();
        }

        public log4net.Core.Level LogLevel
        {
            get
            {
                return _LogLevel;
            }
            // Checks a radio, and the radio's CheckedChanged handler updates _LogLevel. Debug
            // shares the Verbose radio, and any unmatched level falls back to Info.
            set
            {
                if (value == log4net.Core.Level.Error)
                {
                    _rdLogError.Checked = true;
                    return;
                }
                if (value == log4net.Core.Level.Warn)
                {
                    _rdLogWarning.Checked = true;
                    return;
                }
                if (value == log4net.Core.Level.Info)
                {
                    _rdLogInfo.Checked = true;
                    return;
                }
                // Debug shares this radio, so a Debug value is saved back as Verbose. For example,
                // Debug checks Verbose, the handler stores Verbose, and Accept sends
                // pxeLogVerbosity.verbose.
                if (value == log4net.Core.Level.Verbose || value == log4net.Core.Level.Debug)
                {
                    _rdLogVerbose.Checked = true;
                    return;
                }
                _rdLogInfo.Checked = true;   
                
            }
        }
        public string LogsFolder
        {
            get
            {
                return _txtLogsFolder.Text;
            }
            set
            {
                _txtLogsFolder.Text = value;
            }
        }
        public void Initialize()
        {
            try
            {
                // Any exception from reading settings is logged and the controls keep their
                // current values.
                Initialize(Settings.LogPath, Settings.LogVerbosity);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }
        public void Initialize(string lLogPath, log4net.Core.Level lLogLevel)
        {
            this.LogsFolder = lLogPath;
            this.LogLevel = lLogLevel;

            // Must come after both assignments, because setting them fires the change handlers
            // that enable Accept.
            _btnAccept.Enabled = false;
        }
        /// <summary>
        /// Maps each pxeLogVerbosity to the log4net level of the same name. Any other value gives
        /// Info.
        /// </summary>
        private log4net.Core.Level tologLevel(vimPXE.pxeLogVerbosity logVerbosity)
        {
            switch (logVerbosity)
            {
                case vimPXE.pxeLogVerbosity.error:
                    return log4net.Core.Level.Error;
                case vimPXE.pxeLogVerbosity.warn:
                    return log4net.Core.Level.Warn;
                case vimPXE.pxeLogVerbosity.info:
                    return log4net.Core.Level.Info;
                case vimPXE.pxeLogVerbosity.verbose:
                    return log4net.Core.Level.Verbose;
                case vimPXE.pxeLogVerbosity.debug:
                    return log4net.Core.Level.Debug;
                default:
                    return  log4net.Core.Level.Info;
            }
            
        }
        /// <summary>
        /// Reverse of tologLevel. Any level not matched, such as Fatal, is sent as info.
        /// </summary>
        private vimPXE.pxeLogVerbosity topxeLogVerbosity(log4net.Core.Level logLevel)
        {
            if (logLevel ==log4net.Core.Level.Error)
                return vimPXE.pxeLogVerbosity.error;
            if (logLevel == log4net.Core.Level.Warn)
                return vimPXE.pxeLogVerbosity.warn;
            if (logLevel == log4net.Core.Level.Info)
                return vimPXE.pxeLogVerbosity.info;
            if (logLevel == log4net.Core.Level.Verbose)
                return vimPXE.pxeLogVerbosity.verbose;
            if (logLevel == log4net.Core.Level.Debug)
                return vimPXE.pxeLogVerbosity.debug;
            return vimPXE.pxeLogVerbosity.info;   
        }
        private void _btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                Settings.LogVerbosity = this.LogLevel;
                Globals.PXEManager.setLogVerbosity(topxeLogVerbosity(this.LogLevel));

                Settings.LogPath = this.LogsFolder;
                // Reached only if every write above succeeded. If one throws, Accept stays enabled
                // so the user can retry.
                _btnAccept.Enabled = false;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }



        }

        private void _btnLogFolder_Click(object sender, EventArgs e)
        {
            // Opens the dialog at the current path. Cancelling leaves the path unchanged, while OK
            // goes through LogsFolder and so fires TextChanged, which enables Accept.
            _fbdLog.SelectedPath = this.LogsFolder;
            System.Windows.Forms.DialogResult res = _fbdLog.ShowDialog();
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                this.LogsFolder = _fbdLog.SelectedPath;
            }
        }

        private void _chkAuto_CheckedChanged(object sender, EventArgs e)
        {
            _btnAccept.Enabled = true;
        }

        private void _grpTFTPSetting_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires for both the radio being cleared and the one being checked, so the Checked test
        /// keeps only the new choice. Accept is enabled in either case.
        /// </summary>
        private void _rdLogError_CheckedChanged(object sender, EventArgs e)
        {
            if (_rdLogError.Checked)
            {
                _LogLevel = log4net.Core.Level.Error;
            }
            _btnAccept.Enabled = true; 
        }

        private void _rdLogInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (_rdLogInfo.Checked)
            {
                _LogLevel = log4net.Core.Level.Info;
            }
            _btnAccept.Enabled = true; 
        }

        private void _rdLogVerbose_CheckedChanged(object sender, EventArgs e)
        {
            if (_rdLogVerbose.Checked)
            {
                _LogLevel = log4net.Core.Level.Verbose;
            }
            _btnAccept.Enabled = true; 

        }

        private void _rdLogWarning_CheckedChanged(object sender, EventArgs e)
        {
            if (_rdLogWarning.Checked)
            {
                _LogLevel = log4net.Core.Level.Warn;
            }
            _btnAccept.Enabled = true; 
        }

        private void _txtLogsFolder_TextChanged(object sender, EventArgs e)
        {
            _btnAccept.Enabled = true;
        }
    }
}
