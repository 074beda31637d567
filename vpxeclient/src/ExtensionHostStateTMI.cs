/*
 * Menu items that act on the host selected in the inventory. A shared base class maps the
 * selection to a known host, decides whether the item is enabled and runs the action; subclasses
 * supply save state, restore state and patch scan. Painting and clicking both call
 * ParentPlugin.Initialize first, then match the selected ManagedObjectReference ids against
 * Globals.Hosts. Restore and scan narrow the base rule that the host must be connected, and each
 * subclass's Run passes the host on to the plug-in's form or panel code.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using VMware.VIClient.Plugins2;
using vimPXE;

namespace vpxeclient
{
    /// <summary>
    /// Host entry that saves the state of the selected host. Enabled while the host is connected.
    /// </summary>
    public class ExtensionHostSaveStateTMI : ExtensionHostTMI
    {
        /// <summary>
        /// No parent form is given, so MainForm falls back to the plug-in view's form or the first
        /// open form.
        /// </summary>
        public ExtensionHostSaveStateTMI(Extension extension, vimPXEPlugin lplugin)
            : base(extension, lplugin, null)
        {
        }

        protected override void Run(ESXHost host)
        {
            formUtility.stateSave(MainForm, host);
        }
    }

    /// <summary>
    /// Host entry that restores a saved state onto the selected host.
    /// </summary>
    public class ExtensionhostRestoreStateTMI : ExtensionHostTMI
    {
        public ExtensionhostRestoreStateTMI(Extension extension, vimPXEPlugin lplugin, Form mParentForm)
            : base(extension, lplugin, mParentForm)
        {
        }

        protected override bool CanRun(ESXHost host)
        {
            // Restore also needs at least one saved state file in the host's backup list.
            return base.CanRun(host) && host.BckFileList.Count > 0;
        }

        protected override void Run(ESXHost host)
        {
            formUtility.stateRestore(MainForm, host);
        }
    }

    /// <summary>
    /// Host entry that scans an installed (stateful) host for patches.
    /// </summary>
    public class ExtensionhostScanPatchesTMI : ExtensionHostTMI
    {
        public ExtensionhostScanPatchesTMI(Extension extension, vimPXEPlugin lplugin)
            : base(extension, lplugin, null)
        {
            this.Image = global::vpxeclient.Properties.Resources.scan;
        }

        protected override bool CanRun(ESXHost host)
        {
            // Scanning is offered only for stateful installations.
            return base.CanRun(host) && host.installationType == pxeInstallationType.stateful;
        }

        protected override void Run(ESXHost host)
        {
            ParentPlugin.hostPanelDetails.scanHost(host);
        }
    }

    /// <summary>
    /// Host menu entry working on the first selected host the plug-in knows, as ExtensionhostWOLTMI
    /// does; its enabled state is refreshed on every paint.
    /// </summary>
    public abstract class ExtensionHostTMI : ToolStripMenuItem
    {
        protected vimPXEPlugin ParentPlugin;
        private Form ParentForm;
        private Extension _associatedExtension;

        protected ExtensionHostTMI(Extension extension, vimPXEPlugin lplugin, Form mParentForm)
        {
            ParentPlugin = lplugin;
            ParentForm = mParentForm;
            _associatedExtension = extension;
            this.Name = extension.Name;
            this.Text = this.Name;
        }

        protected Form MainForm
        {
            // The form dialogs are shown over: the one given at construction, else the plug-in
            // view's parent form, else the application's first open form.
            get { return ParentForm ?? ParentPlugin.myPropViewPXE.ParentForm ?? Application.OpenForms[0]; }
        }

        protected abstract void Run(ESXHost host);

        protected virtual bool CanRun(ESXHost host)
        {
            return host.hostStatus.connectionState == HostSystemConnectionState.connected;
        }

        /// <summary>
        /// The known host behind the selected inventory object, or null.
        /// </summary>
        private ESXHost SelectedHost()
        {
            // The extension context carries the selected inventory objects as a list; any other
            // kind of context means no selection.
            IList list = _associatedExtension.Context.Object as IList;
            if (list == null)
                return null;
            // The first selected reference that matches a known host wins; any further selected
            // hosts are ignored.
            foreach (object o in list)
            {
                ManagedObjectReference mor = o as ManagedObjectReference;
                if (mor == null)
                    continue;
                for (int i = 0; i < Globals.Hosts.Count; i++)
                {
                    // Hosts not yet bound to a HostSystem cannot match and are skipped.
                    if ((Globals.Hosts[i].HostSystem != null) && (Globals.Hosts[i].HostSystem.Id == mor.Id))
                        return Globals.Hosts[i];
                }
            }
            return null;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // If Initialize returns false, the click ends quietly and nothing is logged.
            if (!ParentPlugin.Initialize())
                return;
            try
            {
                // The selection is looked up again at click time, not taken from the last paint,
                // so a selection changed since then is honoured.
                ESXHost host = SelectedHost();
                if (host == null)
                {
                    Globals.log.ErrorFormat("no PXE host selected on menu {0}", this.Name);
                    return;
                }
                Run(host);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Enabled is recomputed on every paint, so it follows the selection and host
                // status without a separate update event.
                ESXHost host = ParentPlugin.Initialize() ? SelectedHost() : null;
                this.Enabled = host != null && CanRun(host);
            }
            catch
            {
                // Any exception from Initialize, the lookup or CanRun disables the item instead of
                // breaking the menu paint.
                this.Enabled = false;
            }
        }
    }
}
