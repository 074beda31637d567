/*
 * Adds a menu item that runs the PXE host import wizard and then bulk-adds the chosen hosts on the
 * PXE server. On click it first has the parent plugin initialize, which can stop the flow. If the
 * user confirmed an import, it submits one bulk-add task with the wizard's host list and password,
 * waits for it, and reports the counts in a dialog and in the log. It also keeps the extension it
 * was created with, so the extension's context object can be rendered as a text line naming the
 * referenced inventory objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using vpxeclient.Wizard.ImportHostsWizard;

using VMware.VIClient.Plugins2;

using Extension = VMware.VIClient.Plugins2.Extension;
using ManagedObjectReference = VMware.VIClient.Plugins2.ManagedObjectReference;
using vimPXE;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace vpxeclient
{
	public class ExtensionImportTMI : ToolStripMenuItem
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared by every instance; when it is null, GetDisplayString falls back to each
		/// reference's own string form instead of an inventory name.
		/// </summary>
		public static VIApp VI_APP = null;
		private Form ParentForm = null;
		private vimPXEPlugin ParentPlugin = null;
		private Extension _associatedExtension = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		public ExtensionImportTMI()
		{
			InitializeComponent();
		}

		public ExtensionImportTMI(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();
		}

		/// <summary>
		/// Constructor used when the plugin builds its menu: it keeps the plugin and form, stores
		/// the extension if one is given, and uses the same label for Name and Text.
		/// </summary>
		public ExtensionImportTMI(Extension extension, vimPXEPlugin lplugin, Form mParentForm)
		{
			InitializeComponent();
			ParentPlugin = lplugin;
			ParentForm = mParentForm;
			Init(extension);
			this.Name = "Import/Export PXE Hosts";
			this.Text = this.Name;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// When plugin initialization fails, the wizard is never shown and nothing is sent to
			// the server.
			if (ParentPlugin.Initialize() == false)
				return;

			FormImportHostsWizzard wizard = new FormImportHostsWizzard();
			wizard.Run(ParentPlugin.myPropViewPXE.ParentForm);

			//Here Add Host.
			if (wizard.DialogResult == DialogResult.OK && wizard.import)
			{
				// The whole host list goes in one server task, and waitTask blocks until that task
				// returns a result, which is cast to the bulk-add result type.
				vimPXE.pxeTask pxeTask = Globals.PXEManager.hostsAddBulk_task(wizard.lhost,wizard.Password);
				vimPXE.pxeHostsBulkAddResult results = (pxeHostsBulkAddResult)formUtility.waitTask(Globals.PXEManager, pxeTask);
				if (results != null)
				{
					// For example, a result of total 5, success 4 and failed 1 gives "Total Hosts
					// 5", a line break, then "Success 4 Failed 1 ".
					string Text = string.Format("Total Hosts {0}\nSuccess {1} Failed {2} ", results.total, results.success, results.failed);
					Dialogs.ShowInfo(Text);
					Globals.log.Info(Text);
				}
				else
				{
					Dialogs.ShowError("Multi add failed to import hosts");
					Globals.log.Error("Multi add failed to import hosts");
				}

			}

		}



		/// <summary>
		/// Returns "No Data" when the extension, its context or its object is missing; a list whose
		/// first item is a managed object reference gives "Data: " followed by each name and a
		/// space; a single reference gives "Data: " and its name; any other object gives an empty
		/// string.
		/// </summary>
		private string GetDisplayString()
		{
			if (_associatedExtension == null || _associatedExtension.Context == null || _associatedExtension.Context.Object == null)
				return "No Data";

			string DisplayStr = String.Empty;

			// VIEW_CONTEXT case: ContextObject is a list of objects referenced in the view
			if (_associatedExtension.Context.Object is IList)
			{
				DisplayStr = "Data: ";
				IList ObjList = (IList)_associatedExtension.Context.Object;
				if (ObjList[0] is ManagedObjectReference)
				{
					foreach (ManagedObjectReference o in ObjList)
						if (VI_APP != null)
							DisplayStr += VI_APP.Inventory.GetName(o) + " ";
						else
							DisplayStr += o + " ";
				}
			}
			// OBJECT_CONTEXT case: ContextObject is a ManagedObjectReference
			else if (_associatedExtension.Context.Object is ManagedObjectReference)
			{
				ManagedObjectReference mor = _associatedExtension.Context.Object as ManagedObjectReference;
				if (VI_APP != null)
					DisplayStr = "Data: " + VI_APP.Inventory.GetName(mor);
				else
					DisplayStr = "Data: " + mor as string;
			}
			return DisplayStr;
		}
		/// <summary>
		/// Only a non-null extension is stored, so a null argument leaves the field as it was.
		/// </summary>
		void Init(Extension extension)
		{
			if (extension != null)
				_associatedExtension = extension;
			else
				return;
		}
	}
}
