using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VMware.VIClient.Plugins2;
using System.Security.Cryptography.X509Certificates;
namespace vpxeclient
{
    /// <summary>
    /// Menu item that starts the conversion of legacy ESX hosts
    /// </summary>
    public class ExtensionConvertESXTMI : ToolStripMenuItem
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Left null here; display text falls back to raw references while it is unset.
        /// </summary>
        public static VIApp VI_APP;

        private Form ParentForm;
        private vimPXEPlugin ParentPlugin;
        private Extension _associatedExtension;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public ExtensionConvertESXTMI() 
        {
            InitializeComponent();
        }

        public ExtensionConvertESXTMI(System.ComponentModel.IContainer container)
        {
        container.Add(this);
        InitializeComponent();
        }

        /// <summary>
        /// Creates the menu item for the given extension, owning plugin and parent form.
        /// </summary>
        public ExtensionConvertESXTMI(Extension extension, vimPXEPlugin lplugin, Form mParentForm)
        {
            InitializeComponent();
            ParentPlugin = lplugin;
            ParentForm = mParentForm;
            Init(extension);

            this.Name = "Convert legacy ESX Hosts";
            this.Text = this.Name;
        }

        /// <summary>
        ///  This member overrides ToolStripMenuItem.OnClick.
        ///  It raises the ToolStripItem.Click event, and
        ///  if the ToolStripMenuItem is in a ToolStrip, it
        ///  causes the ToolStrip to raise the
        ///  ToolStrip.ItemClicked event. Called when the
        ///  item is clicked. When overriding OnClick in a
        ///  derived class, be sure to call the base class's
        ///  OnClick method in order to ensure that registered
        ///  delegates receive the event.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // Initialize() also acts as the readiness check: while it returns false the wizard is
            // not opened and the user only gets a warning, so a click during plugin startup does
            // nothing else.
            if (ParentPlugin.Initialize())
            {
                formUtility.importESXFormWizard(ParentPlugin.myPropViewPXE);
            }
            else
            {
                VpxClientCommon.Util.Dialogs.ShowWarning("PXE Manager Plugin is starting", "Wait");
            }

        }

        /// <summary>
        /// Get the display text for the context of the associated extension
        /// </summary>
        /// <returns>The text representation of the Extension</returns>
        private string GetDisplayString()
        {
            if (_associatedExtension == null || _associatedExtension.Context == null || _associatedExtension.Context.Object == null)
            {
                return "No Data";
            }

            // build the display string based on the current context
            // lists are displayed as the objects in the list
            // managed object reference types are displayed as the name, or the managed object reference value without an inventory
            // other types give an empty string
            string displayString = string.Empty;

            // The list check comes before the single-reference check, so a context holding several
            // objects lists them all with a trailing space, e.g. "Data: host1 host2 ".
            if (_associatedExtension.Context.Object is IList)
            {
                displayString = "Data: ";
                IList list = (IList)_associatedExtension.Context.Object;

                // Only the first element is type-checked; a list whose first item is not a
                // ManagedObjectReference yields just "Data: ", and a later item of another type
                // would make the foreach cast throw.
                if (list.Count > 0 && list[0] is ManagedObjectReference)
                {
                    foreach (ManagedObjectReference mor in list)
                    {
                        // VI_APP is a static shared by every instance; until it is set, names
                        // cannot be looked up, so the reference's own string form is shown
                        // instead.
                        if (VI_APP != null)
                        {
                            displayString += VI_APP.Inventory.GetName(mor) + " ";
                        }
                        else
                        {
                            displayString += mor + " ";
                        }
                    }
                }
            }
            else if (_associatedExtension.Context.Object is ManagedObjectReference)
            {
                ManagedObjectReference mor = _associatedExtension.Context.Object as ManagedObjectReference;
                if (VI_APP != null)
                {
                    displayString = "Data: " + VI_APP.Inventory.GetName(mor);
                }
                else
                {
                    displayString = "Data: " + mor;
                }
            }

            // Contexts that are neither a list nor a ManagedObjectReference return an empty
            // string, unlike the "No Data" returned when there is no context at all.
            return displayString;
        }

        private void Init(Extension extension)
        {
            // A null extension leaves _associatedExtension unset, which GetDisplayString then
            // reports as "No Data".
            if (extension != null)
            {
                _associatedExtension = extension;
            }
        }
    }
}
