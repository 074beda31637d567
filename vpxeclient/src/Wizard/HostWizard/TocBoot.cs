/*
 * A wizard page for a host's Anaconda settings: keyboard layout, boot disk order, device driver
 * text, VMFS overwrite and default VM port group. OnActivate fills the controls from the host's
 * Anaconda object when the build supports Anaconda, and otherwise disables them. The public
 * properties read and write the controls. The BootDisk setter and the combo's user-pick handler
 * share one rule: the driver box is enabled only when the chosen order contains "Device Driver".
 * ValidateData applies that rule again when the page is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
   public class TocBoot : TocWzPage
   {
      public TocBoot()
      {
         InitializeComponent();
      }
      #region TocBoot Init
      /// <summary>
      /// The call to this() runs InitializeComponent first, so every control exists before these
      /// fields are set and before any activation reads them.
      /// </summary>
      public TocBoot(TocWizard myBoss, ESXHost lhost, bool lEditEnabled = true)
         : this()
      {
         mTitle = "Kickstart";
         mSubtitle = "Set Anaconda parameters";
         mTocEntry = "Kickstart";
         Host = lhost;
         mWizard = myBoss;
         EditEnabled = lEditEnabled;

      }
      #endregion

      #region Wizard page Event Handlers
      private void _combobootDisk_SelectionChangeCommitted(object sender, EventArgs e)
      {
         // Runs only on a user pick; programmatic changes go through the BootDisk setter, which
         // applies the same enable rule.
         _txtDeviceDriver.Enabled = _combobootDisk.Text.Contains("Device Driver");
      }
      #endregion

      #region Wizard Page Implementation
      /// <summary>
      /// This array is reloaded into the keyboard combo on each Anaconda-enabled activation. Its
      /// first entry matches the "Default" fallback used by the Keyboard setter.
      /// </summary>
      string[] KeyboardType = { "Default", "French", "German", "Japanese", "Russian" };

      public bool chkAddDefaultVMPortGroup {
         get { return _chkAddDefaultVMPortGroup.Checked; }
         set { _chkAddDefaultVMPortGroup.Checked = value; } }
      public string DeviceDrivers {
         get { return _txtDeviceDriver.Text; }
         set { _txtDeviceDriver.Text = value; } }
      public bool FirstDiskOverwriteVMFS {
         get { return _chkFirstDiskOverwriteVMFS.Checked; }
         set { _chkFirstDiskOverwriteVMFS.Checked = value; } }
      /// <summary>
      /// The keyboard combo keeps the default DropDown style, so the getter can return typed text
      /// that is not in KeyboardType.
      /// </summary>
      public string Keyboard
      {
         get {
            return _cmbKeyboard.Text; }
         set {
            // Null and empty both become "Default", so the combo never shows a blank layout.
            if (value == null || value == string.Empty) {
            _cmbKeyboard.Text = "Default";} else {
            _cmbKeyboard.Text = value; } }
      }

      /// <summary>
      /// Example: assigning "Local,Device Drivers" enables the driver box, while assigning "Remote"
      /// leaves it disabled from the first step.
      /// </summary>
      public string BootDisk
      {
         get {
            return _combobootDisk.Text; }
         set {
            // The driver box starts disabled on every assignment and is re-enabled only when the
            // new order names device drivers.
            _txtDeviceDriver.Enabled = false;            
            // A null order falls back to "Default" and clears the driver text, since that order
            // loads no drivers.
            if (value == null) {
               //set Default disk defaults
               _combobootDisk.Text = "Default";
               DeviceDrivers = string.Empty;
            
            } else {
               _combobootDisk.Text = value;
               // The "Device Driver" substring also matches every "Device Drivers" entry, so both
               // spellings in the list enable the box.
               if (value.Contains("Device Driver")) {
                  _txtDeviceDriver.Enabled = true; } } }
      }

      /// <summary>
      /// Both Build and Host are dereferenced without a null check, so both must be set before the
      /// page is activated.
      /// </summary>
      public override void OnActivate()
      {
         if (Build.AnacondaSupport)
         {
            groupBox1.Enabled = true;
            _chkAddDefaultVMPortGroup.Enabled = true;
            _cmbKeyboard.Enabled = true;
            // The keyboard list is cleared before it is filled, so activating the page again does
            // not add duplicate entries.
            _cmbKeyboard.Items.Clear();
            _cmbKeyboard.Items.AddRange(KeyboardType);
            // Creates the Anaconda settings on first visit so the reads below always have an
            // object.
            if (Host.Anaconda == null) Host.Anaconda = new vimPXE.pxeAnaconda();
            Keyboard = Host.Anaconda.keyboard;
            if (Keyboard == string.Empty) Keyboard = "Default";
                        
            // BootDisk is set before DeviceDrivers because a null BootDisk clears the driver text;
            // the assignment below restores the stored value.
            BootDisk =  Host.Anaconda.BootDisk;
            if (BootDisk == string.Empty) BootDisk = "Default";
            DeviceDrivers = Host.Anaconda.DeviceDrivers;
            FirstDiskOverwriteVMFS = Host.Anaconda.FirstDiskOverwriteVMFS;
            chkAddDefaultVMPortGroup = Host.Anaconda.AddDefaultVMPortGroup;
         }
         else
         {
            // Without Anaconda support, nothing is loaded from the host, and the disabled controls
            // keep whatever values they already held.
            groupBox1.Enabled = false;
            _chkAddDefaultVMPortGroup.Enabled = false;
            _cmbKeyboard.Enabled = false;
         }
      }

      /// <summary>
      /// Example: the order "Device Drivers,Local" with an empty driver box returns Invalid. The
      /// order "Local" with driver text "x" clears the text and returns Valid. Validation therefore
      /// changes DeviceDrivers as a side effect.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         // A boot order that includes "Device Drivers" needs a driver entry, so an empty text box
         // fails the page.
         if (_combobootDisk.Text.Contains("Device Driver") && _txtDeviceDriver.Text == string.Empty)
         {
            return PageValidationResult.Invalid;
         }
         else
         {
            // When drivers are not in the boot order, any leftover text is cleared so it is not
            // kept for the host.
            if (!_combobootDisk.Text.Contains("Device Driver"))
            {
               DeviceDrivers = string.Empty;
            }
         }
         return PageValidationResult.Valid;
      }
      #endregion
      #region Private Variables
      private bool EditEnabled; //enable page entry if addnew
      private ESXHost Host;
      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }


      /// <summary>
      /// Layout is suspended while the controls are created and positioned, so it is applied once
      /// when ResumeLayout and PerformLayout run at the end. This method also wires the boot
      /// combo's SelectionChangeCommitted event, which links user picks to the driver box.
      /// </summary>
      private void InitializeComponent()
      {
         label1 = new System.Windows.Forms.Label();
         _chkAddDefaultVMPortGroup = new System.Windows.Forms.CheckBox();
         _cmbKeyboard = new System.Windows.Forms.ComboBox();
         groupBox1 = new System.Windows.Forms.GroupBox();
         label2 = new System.Windows.Forms.Label();
         _combobootDisk = new System.Windows.Forms.ComboBox();
         _txtDeviceDriver = new System.Windows.Forms.TextBox();
         _chkFirstDiskOverwriteVMFS = new System.Windows.Forms.CheckBox();
         groupBox1.SuspendLayout();
         SuspendLayout();
         // 
         // label1
         // 
         label1.AutoSize = true;
         label1.Location = new System.Drawing.Point(12, 147);
         label1.Name = "label1";
         label1.Size = new System.Drawing.Size(60, 13);
         label1.TabIndex = 8;
         label1.Text = "Keyboard :";
         // 
         // _chkAddDefaultVMPortGroup
         // 
         _chkAddDefaultVMPortGroup.AutoSize = true;
         _chkAddDefaultVMPortGroup.Location = new System.Drawing.Point(12, 179);
         _chkAddDefaultVMPortGroup.Name = "_chkAddDefaultVMPortGroup";
         _chkAddDefaultVMPortGroup.Size = new System.Drawing.Size(151, 17);
         _chkAddDefaultVMPortGroup.TabIndex = 5;
         _chkAddDefaultVMPortGroup.Text = "Add default VM PortGroup";
         _chkAddDefaultVMPortGroup.UseVisualStyleBackColor = true;
         // 
         // _cmbKeyboard
         // 
         _cmbKeyboard.FormattingEnabled = true;
         _cmbKeyboard.Location = new System.Drawing.Point(96, 143);
         _cmbKeyboard.Name = "_cmbKeyboard";
         _cmbKeyboard.Size = new System.Drawing.Size(121, 21);
         _cmbKeyboard.TabIndex = 0;
         _cmbKeyboard.Text = "Default";
         // 
         // groupBox1
         // 
         groupBox1.Controls.Add(label2);
         groupBox1.Controls.Add(_combobootDisk);
         groupBox1.Controls.Add(_txtDeviceDriver);
         groupBox1.Controls.Add(_chkFirstDiskOverwriteVMFS);
         groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
         groupBox1.Location = new System.Drawing.Point(0, 0);
         groupBox1.Name = "groupBox1";
         groupBox1.Size = new System.Drawing.Size(603, 126);
         groupBox1.TabIndex = 7;
         groupBox1.TabStop = false;
         groupBox1.Text = "Boot Disk";
         // 
         // label2
         // 
         label2.AutoSize = true;
         label2.Location = new System.Drawing.Point(9, 57);
         label2.Name = "label2";
         label2.Size = new System.Drawing.Size(83, 13);
         label2.TabIndex = 8;
         label2.Text = "Device Drivers :";
         // 
         // _combobootDisk
         // 
         _combobootDisk.DisplayMember = "d";
         _combobootDisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         _combobootDisk.FormattingEnabled = true;
         _combobootDisk.Items.AddRange(new object[] { "Default", "Local", "Remote", "Device Drivers", "Local,Remote", "Remote,Local", "Remote,Device Drivers", "Device Driver,Remote", "Local,Device Drivers", "Device Drivers,Local", "Device Drivers,Local,Remote", "Device Drivers,Remote,Local", "Local,Device Drivers,Remote", "Local,Remote,Device Drivers", "Remote,Local,Device Drivers", "Remote,Device Drivers,Local" });
         _combobootDisk.Location = new System.Drawing.Point(12, 20);
         _combobootDisk.Name = "_combobootDisk";
         _combobootDisk.Size = new System.Drawing.Size(323, 21);
         _combobootDisk.TabIndex = 8;
         _combobootDisk.SelectionChangeCommitted += new System.EventHandler(this._combobootDisk_SelectionChangeCommitted);
         // 
         // _txtDeviceDriver
         // 
         _txtDeviceDriver.Location = new System.Drawing.Point(96, 54);
         _txtDeviceDriver.Name = "_txtDeviceDriver";
         _txtDeviceDriver.Size = new System.Drawing.Size(239, 21);
         _txtDeviceDriver.TabIndex = 7;
         // 
         // _chkFirstDiskOverwriteVMFS
         // 
         _chkFirstDiskOverwriteVMFS.AutoSize = true;
         _chkFirstDiskOverwriteVMFS.Location = new System.Drawing.Point(12, 90);
         _chkFirstDiskOverwriteVMFS.Name = "_chkFirstDiskOverwriteVMFS";
         _chkFirstDiskOverwriteVMFS.Size = new System.Drawing.Size(103, 17);
         _chkFirstDiskOverwriteVMFS.TabIndex = 5;
         _chkFirstDiskOverwriteVMFS.Text = "Overwrite VMFS";
         _chkFirstDiskOverwriteVMFS.UseVisualStyleBackColor = true;
         // 
         // TocBoot
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(label1);
         Controls.Add(_chkAddDefaultVMPortGroup);
         Controls.Add(_cmbKeyboard);
         Controls.Add(groupBox1);
         Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         Name = "TocBoot";
         Size = new System.Drawing.Size(603, 408);
         groupBox1.ResumeLayout(false);
         groupBox1.PerformLayout();
         ResumeLayout(false);
         PerformLayout();

      }

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.CheckBox _chkFirstDiskOverwriteVMFS;
      private System.Windows.Forms.TextBox _txtDeviceDriver;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.CheckBox _chkAddDefaultVMPortGroup;
      private System.Windows.Forms.ComboBox _cmbKeyboard;
      private System.Windows.Forms.ComboBox _combobootDisk;
      private System.Windows.Forms.Label label2;
      /// <summary>
      /// This is a public field that OnActivate reads. Its AnacondaSupport value decides whether
      /// the page's settings are loaded and editable or disabled.
      /// </summary>
      public vpxeclient.Builds.clBuild Build;
   }
}
