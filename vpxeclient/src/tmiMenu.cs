/*
 * Defines the plugin's client menu entries: two separators, an About item and a host power-on
 * item, each built from an Extension whose Context.Object carries the selected inventory objects.
 * The About and power-on items call ParentPlugin.Initialize() first and act only when it returns
 * true. The power-on item matches the ids of the selected ManagedObjectReference entries against
 * the shared Globals.Hosts list. It does this when clicked, to call PowerON, and on every paint,
 * to relabel itself and enable or disable itself from that host's state.
 */
using log4net;
using log4net.Config;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VMware.VIClient.Plugins2;
using vimPXE;
using System.Collections.Generic;
using VirtualInfrastructure;

namespace vpxeclient {
 public class ExtensionImportSeparatorTMI : ToolStripSeparator {
  private System.ComponentModel.IContainer components = null;
  /// <summary>
  /// Static, so one value is shared by all instances; the new modifier hides any inherited member
  /// of the same name rather than overriding it.
  /// </summary>
  public new static VIApp VI_APP = null;
  private Extension _associatedExtension = null;

  protected override void Dispose(bool disposing) {
   if (disposing && components != null) {
    components.Dispose();
   }
   base.Dispose(disposing);
  }
  /// <summary>
  /// Left empty, so components stays null and Dispose only disposes the base.
  /// </summary>
  private void InitializeComponent() {

  }

  public ExtensionImportSeparatorTMI() {
   InitializeComponent();
  }

  public ExtensionImportSeparatorTMI(IContainer container) {
   container.Add(this);
   InitializeComponent();
  }

  /// <summary>
  /// Init accepts a null extension, but the Name read that follows means this constructor needs a
  /// non-null one.
  /// </summary>
  public ExtensionImportSeparatorTMI(Extension extension) {
   InitializeComponent();
   Init(extension);
   this.Name = extension.Name;
   this.Text = this.Name;
  }

  private void Init(Extension extension) {
   if (extension != null) {
    _associatedExtension = extension;
   }
   this.Visible = true;
  }
 }
 public class ExtensionAboutTMI : ToolStripMenuItem {
  private const string BASE_NAME = "Plugin MI : {0}";
  private System.ComponentModel.IContainer components = null;
  public new static VIApp VI_APP = null;
  vimPXEPlugin ParentPlugin ;
  private Extension _associatedExtension = null;

  protected override void Dispose(bool disposing) {
   if (disposing && components != null) {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  private void InitializeComponent() {
   components = new System.ComponentModel.Container();
  }

  public ExtensionAboutTMI() {
   InitializeComponent();
  }

  public ExtensionAboutTMI(IContainer container) {
   container.Add(this);
   InitializeComponent();
  }

  public ExtensionAboutTMI(Extension extension, vimPXEPlugin lplugin) {
   InitializeComponent();
   ParentPlugin = lplugin;
   Init(extension);
   this.Name = "About VMware PXE";
   this.Text = this.Name;
  }

  /// <summary>
  /// Initialize() is called on every click. When it returns false the plugin is treated as still
  /// starting and only a warning is shown; otherwise the About form opens modally. ParentPlugin is
  /// set only by the two-argument constructor.
  /// </summary>
  protected override void OnClick(EventArgs e) {
   base.OnClick(e);
   if (ParentPlugin.Initialize()) {
       FormAbout Fa = new FormAbout();
       Fa.ShowDialog();
   } else {
       VpxClientCommon.Util.Dialogs.ShowWarning("PXE Manager Plugin is starting","Wait");
   }
  }

  /// <summary>
  /// A list whose first element is a reference yields "Data: " plus each entry's inventory name, or
  /// the reference's own string when VI_APP is null, each followed by a space. Refs named A and B
  /// give "Data: A B ". A single reference gives "Data: " and its name, and any other object gives
  /// an empty string.
  /// </summary>
  private string GetDisplayString() {
   if (_associatedExtension == null || _associatedExtension.Context == null || _associatedExtension.Context.Object == null) {
    return "No Data";
   } else {
    string name = string.Empty;

    if (_associatedExtension.Context.Object is IList) {
     name = "Data: ";
     IList list = (IList)_associatedExtension.Context.Object;
     // Only the first element is tested; foreach then casts every element, so a list mixing in
     // other types throws.
     if (list[0] is ManagedObjectReference) {
      foreach (ManagedObjectReference mor in list) {
       if (VI_APP != null) {
        name += VI_APP.Inventory.GetName(mor) + " ";
       } else {
        name += mor + " ";

       }
      }
     }
    } else if (_associatedExtension.Context.Object is ManagedObjectReference) {
     ManagedObjectReference mor = _associatedExtension.Context.Object as ManagedObjectReference;
     if (VI_APP != null) {
      name = "Data: " + VI_APP.Inventory.GetName(mor);
     } else {
      name = "Data: " + mor;

     }
    }
    return name;
   }
  }

  private void Init(Extension extension) {
   if (extension != null) {
    _associatedExtension = extension;
   }
  }
 }


 public class ExtensionhostWOLTMI : ToolStripMenuItem  {
     private const string BASE_NAME = "Plugin MI : {0}";
     private System.ComponentModel.IContainer components = null;
     public new static VIApp VI_APP = null;
     vimPXEPlugin ParentPlugin;
     private Extension _associatedExtension = null;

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
         this.Image = global::vpxeclient.Properties.Resources.hostPowerOn; 
     }

     public ExtensionhostWOLTMI()
     {
         InitializeComponent();
     }

     public ExtensionhostWOLTMI(IContainer container)
     {
         container.Add(this);
         InitializeComponent();
     }

     public ExtensionhostWOLTMI(Extension extension, vimPXEPlugin lplugin)
     {
         InitializeComponent();
         ParentPlugin = lplugin;
         Init(extension);
         this.Name = extension.Name;
         this.Text = this.Name;
     }

     /// <summary>
     /// Returns after the first host whose HostSystem id matches a selected reference, so with two
     /// known hosts selected only the first in selection order is powered on. A missing context is
     /// only logged.
     /// </summary>
     protected override void OnClick(EventArgs e)
     {
         base.OnClick(e);
         if (ParentPlugin.Initialize())
         {
             if (_associatedExtension == null || _associatedExtension.Context == null || _associatedExtension.Context.Object == null)
             {
                 Globals.log.ErrorFormat("no associated extension on menu {0}", this.Name);
                 return;
             }
             else
             {
                 if (_associatedExtension.Context.Object is IList)
                 {
                     IList list = (IList)_associatedExtension.Context.Object;
                     if (list[0] is ManagedObjectReference)
                     {
                         foreach (ManagedObjectReference mor in list)
                         {
                             for (int i = 0; i < Globals.Hosts.Count; i++)
                             {
                                 if ((Globals.Hosts[i].HostSystem != null) && (Globals.Hosts[i].HostSystem.Id == mor.Id))
                                 {
                                     //Wol
                                     Globals.Hosts[i].PowerON(); 
                                     return;
                                 }
                             }
                         }
                     }
                 }
             }
         }
     }

     /// <summary>
     /// Label and enabled state are recomputed on every paint from the live host entry, so they
     /// follow host status changes.
     /// </summary>
     protected override void OnPaint(PaintEventArgs e)
     {
         base.OnPaint(e);
         try
         {
             if (_associatedExtension.Context.Object is IList)
             {
                 IList list = (IList)_associatedExtension.Context.Object;
                 // Initialize() is evaluated only when the first element is a reference, because
                 // && stops early.
                 if (list[0] is ManagedObjectReference && ParentPlugin.Initialize())
                 {
                     foreach (ManagedObjectReference mor in list)
                     {
                         for (int i = 0; i < Globals.Hosts.Count; i++)
                         {
                             if ((Globals.Hosts[i].HostSystem != null) && (Globals.Hosts[i].HostSystem.Id == mor.Id))
                             {
                                 // An empty blade GUID selects the Wake On Lan label; any other
                                 // GUID selects Power ON.
                                 this.Text =  (Globals.Hosts[i].blade.GUID == Guid.Empty)?"Wake On Lan":"Power ON";
                                 // Enabling needs all three conditions: a network state other than
                                 // unknown, a connection state other than disconnected, and an
                                 // operative agent.
                                 this.Enabled = (Globals.Hosts[i].hostStatus.networkState != pxeHostNetworkState.unknown) && (Globals.Hosts[i].hostStatus.connectionState != HostSystemConnectionState.disconnected) && Globals.Hosts[i].getAgent().Operative;
                                 return;
                             }
                         }
                     }
                 }
             }
             // Reached when the context is not a list or when no selected reference matches a
             // host.
             this.Enabled = false;
         }
         catch
         {
             // Any exception, such as a null extension from the parameterless constructor, leaves
             // the item disabled instead of breaking the paint.
             this.Enabled = false;
         }
     }

     private void Init(Extension extension)
     {
         if (extension != null)
         {
             _associatedExtension = extension;
         }
     }
 }
 
 public class ExtensionHostSeparatorTMI : ToolStripSeparator {
  private System.ComponentModel.IContainer components = null;
  public new static VIApp VI_APP = null;
  private Extension _associatedExtension = null;

  public ExtensionHostSeparatorTMI() {
   InitializeComponent();
  }

  public ExtensionHostSeparatorTMI(IContainer container) {
   container.Add(this);
   InitializeComponent();
  }
  /// <summary>
  /// As with the import separator, extension must be non-null because its Name is read after Init;
  /// unlike that class, Visible is not set here.
  /// </summary>
  public ExtensionHostSeparatorTMI(Extension extension) {
   InitializeComponent();
   Init(extension);
   this.Name = extension.Name;
   this.Text = this.Name;
  }

  private void Init(Extension extension) {
   if (extension != null) {
    _associatedExtension = extension;
   }
  }

  protected override void Dispose(bool disposing) {
   if (disposing && components != null) {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  private void InitializeComponent() {
   components = new System.ComponentModel.Container();
  }
 }
}
