/*
 * Shows a wizard page that lists blade enclosure systems, their chassis and blades in a check-box
 * grid, so the user can pick a blade (or None) for a host. getBlades starts a blade-tree task on
 * the PXE manager and polls it on a thread-pool thread, storing the result in BladeTree and
 * clearing taskRunning when done. OnActivate waits for that flag while pumping messages, then
 * drawTree rebuilds the grid. Each row's _colSystem cell Tag holds a BladeObjects for that row
 * (null for the None row), and the click handler, selectedBlade, selectedBlades and ValidateData
 * all work from those tags and the check column. getBlades should run before activation; otherwise
 * BladeTree stays null and drawTree's exception is only logged.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using vpxeclient.Controls.GridView;
using VMware.CustomControls.GridViewEx.Columns;
using vimPXE;
using pxeutil;
using vpxeclient.Properties;
namespace vpxeclient.Wizard.CloneHost
{
   /// <summary>
   /// Wizard page whose rows follow the order None, system, then each chassis followed by its
   /// blades; the click handler's downward scans depend on that order.
   /// </summary>
   public class TocAddBlade : TocWzPage
   {         
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Single grid of the page; the first column is the check column, so Cells[0] and
      /// Cells["_ColCheck"] address the same cell.
      /// </summary>
      private VMware.CustomControls.GridViewEx.GridViewEx _gridBlades;
      private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
      private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn2;
      private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn3;
      
      /// <summary>
      /// Filled by the getBlades worker only when the task reports success; drawTree iterates it on
      /// every activation.
      /// </summary>
      vimPXE.pxeBladeClassObjects[] BladeTree;
      private GridViewExCheckBoxColumn _ColCheck;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colSystem;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colChassis;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colBlade; 
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colEth0;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colEth1;
      private vpxeclient.Controls.GridView.GridViewExImageColumn _colHost;
      /// <summary>
      /// Decides whether a None row is drawn, whether checks are exclusive or cascade, and whether
      /// the host's own blade is rebuilt in edit mode.
      /// </summary>
      private AddBladeFormMode formMode;
      /// <summary>
      /// Host being placed; a blade whose HostGuid equals its GUID is pre-checked, and in edit mode
      /// its blade DN and MACs rebuild a missing row.
      /// </summary>
      private ESXHost Host;

      /// <summary>
      /// multi allows several checks with chassis/system cascades and no None row; single and edit
      /// keep at most one check and draw a None row.
      /// </summary>
      public enum AddBladeFormMode
      {
         multi,
         single,
         edit
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if( components != null )
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      
      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
         this._gridBlades = new VMware.CustomControls.GridViewEx.GridViewEx();
         this._ColCheck = new VMware.CustomControls.GridViewEx.Columns.GridViewExCheckBoxColumn();
         this._colSystem = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colChassis = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colBlade = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colEth0 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colEth1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._colHost = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this.gridViewExImageColumn2 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this.gridViewExImageColumn3 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         ((System.ComponentModel.ISupportInitialize)(this._gridBlades)).BeginInit();
         this.SuspendLayout();
         // 
         // _gridBlades
         // 
         this._gridBlades.AllowColumnReorder = false;
         this._gridBlades.AllowUserToAddRows = false;
         this._gridBlades.AllowUserToDeleteRows = false;
         this._gridBlades.AllowUserToResizeRows = false;
         this._gridBlades.BackgroundColor = System.Drawing.Color.White;
         this._gridBlades.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._gridBlades.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this._gridBlades.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this._gridBlades.ColumnHeadersHeight = 17;
         this._gridBlades.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColCheck,
            this._colSystem,
            this._colChassis,
            this._colBlade,
            this._colEth0,
            this._colEth1,
            this._colHost});
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this._gridBlades.DefaultCellStyle = dataGridViewCellStyle2;
         this._gridBlades.Dock = System.Windows.Forms.DockStyle.Fill;
         this._gridBlades.GridColor = System.Drawing.SystemColors.Window;
         this._gridBlades.Location = new System.Drawing.Point(0, 0);
         this._gridBlades.MultiSelect = false;
         this._gridBlades.Name = "_gridBlades";
         this._gridBlades.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
         this._gridBlades.RowBackgroundColorDisabled = System.Drawing.SystemColors.Window;
         this._gridBlades.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
         this._gridBlades.RowHeadersVisible = false;
         this._gridBlades.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
         this._gridBlades.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
         this._gridBlades.RowTemplate.Height = 17;
         this._gridBlades.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
         this._gridBlades.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
         this._gridBlades.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
         this._gridBlades.Size = new System.Drawing.Size(512, 399);
         this._gridBlades.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
         this._gridBlades.TabIndex = 28;
         this._gridBlades.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._gridBlades_CellContentClick);
         this._gridBlades.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._gridBlades_CellContentClick);
         this._gridBlades.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._gridBlades_DataError);
         // 
         // _ColCheck
         // 
         this._ColCheck.AllowHide = false;
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle3.NullValue = false;
         this._ColCheck.DefaultCellStyle = dataGridViewCellStyle3;
         this._ColCheck.HeaderText = "";
         this._ColCheck.Name = "_ColCheck";
         this._ColCheck.ResizableEx = false;
         this._ColCheck.Sortable = false;
         this._ColCheck.Width = 20;
         // 
         // _colSystem
         // 
         this._colSystem.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         this._colSystem.HeaderText = "System";
         this._colSystem.Image = null;
         this._colSystem.Name = "_colSystem";
         this._colSystem.ReadOnly = true;
         this._colSystem.Sortable = false;
         // 
         // _colChassis
         // 
         this._colChassis.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         this._colChassis.HeaderText = "Chassis";
         this._colChassis.Image = null;
         this._colChassis.Name = "_colChassis";
         this._colChassis.ReadOnly = true;
         this._colChassis.Sortable = false;
         this._colChassis.Width = 50;
         // 
         // _colBlade
         // 
         this._colBlade.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
         this._colBlade.DefaultCellStyle = dataGridViewCellStyle4;
         this._colBlade.HeaderText = "Blade";
         this._colBlade.Image = null;
         this._colBlade.Name = "_colBlade";
         this._colBlade.ReadOnly = true;
         this._colBlade.Width = 50;
         // 
         // _colEth0
         // 
         this._colEth0.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         this._colEth0.HeaderText = "eth0";
         this._colEth0.Image = null;
         this._colEth0.Name = "_colEth0";
         this._colEth0.ReadOnly = true;
         this._colEth0.Width = 120;
         // 
         // _colEth1
         // 
         this._colEth1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         this._colEth1.HeaderText = "eth1";
         this._colEth1.Image = null;
         this._colEth1.Name = "_colEth1";
         this._colEth1.ReadOnly = true;
         this._colEth1.Width = 120;
         // 
         // _colHost
         // 
         this._colHost.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         this._colHost.HeaderText = "Host";
         this._colHost.Image = null;
         this._colHost.Name = "_colHost";
         this._colHost.ReadOnly = true;
         this._colHost.Width = 140;
         // 
         // gridViewExImageColumn1
         // 
         this.gridViewExImageColumn1.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         this.gridViewExImageColumn1.HeaderText = "System";
         this.gridViewExImageColumn1.Image = null;
         this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
         this.gridViewExImageColumn1.ReadOnly = true;
         this.gridViewExImageColumn1.Sortable = false;
         this.gridViewExImageColumn1.Width = 70;
         // 
         // gridViewExImageColumn2
         // 
         this.gridViewExImageColumn2.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         this.gridViewExImageColumn2.HeaderImage = ((System.Drawing.Image)(Resources.calranexChassis));
         this.gridViewExImageColumn2.HeaderText = "Chassis";
         this.gridViewExImageColumn2.Image = null;
         this.gridViewExImageColumn2.Name = "gridViewExImageColumn2";
         this.gridViewExImageColumn2.ReadOnly = true;
         this.gridViewExImageColumn2.Sortable = false;
         this.gridViewExImageColumn2.Width = 70;
         // 
         // gridViewExImageColumn3
         // 
         this.gridViewExImageColumn3.CellImagePosition = VMware.CustomControls.GridViewEx.Painters.PaintPosition.noImage;
         dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
         this.gridViewExImageColumn3.DefaultCellStyle = dataGridViewCellStyle5;
         this.gridViewExImageColumn3.HeaderImage = ((System.Drawing.Image)(Resources.calranexBlade));
         this.gridViewExImageColumn3.HeaderText = "Blade";
         this.gridViewExImageColumn3.Image = Resources.calranexBlade;
         this.gridViewExImageColumn3.Name = "gridViewExImageColumn3";
         this.gridViewExImageColumn3.ReadOnly = true;
         this.gridViewExImageColumn3.Sortable = false;
         this.gridViewExImageColumn3.Width = 150;
         // 
         // TocAddBlade
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this._gridBlades);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.Name = "TocAddBlade";
         this.Size = new System.Drawing.Size(512, 399);
         ((System.ComponentModel.ISupportInitialize)(this._gridBlades)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Designer constructor: formMode keeps its default multi, the enum's first member, and Host
      /// stays null, so any Host.GUID access in drawTree throws and is logged.
      /// </summary>
      public TocAddBlade()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent(); 
      }

      /// <summary>
      /// Sets the page titles and wizard owner, fixes the mode to single and keeps the host whose
      /// blade is being chosen.
      /// </summary>
      public TocAddBlade( TocWizard myBoss, ESXHost lhost )
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
         // Set Window Title, a small Title in the upper Groupbox with a smaller
         // Fonst and Toc Entry
         mTitle = "Enclosure";
         mSubtitle = "Select where locate ESXi";
         mTocEntry = "Blade selection";
         mWizard = myBoss;
         formMode = AddBladeFormMode.single;
         
         _ColCheck.HeaderCheckBoxStateChanging += new EventHandler<CheckBoxStateChangingEventArgs>(_ColCheck_HeaderCheckBoxStateChanging);
         Host = lhost;
      }

      /// <summary>
      /// Returns the tag of the first checked row that has a tag, which may be a system, chassis or
      /// blade object; the None row has a null tag and is skipped, so checking None yields null, as
      /// does any exception.
      /// </summary>
      public BladeObjects selectedBlade
      {
         get
         {
            try
            {
               for (int rowIdx = 0; rowIdx < _gridBlades.Rows.Count; rowIdx++)
               {
                  // The null test precedes the cast because a check cell the user never touched
                  // holds null rather than false.
                  if (_gridBlades.Rows[rowIdx].Cells[0].Value != null && (bool)_gridBlades.Rows[rowIdx].Cells["_ColCheck"].Value && _gridBlades.Rows[rowIdx].Cells["_colSystem"].Tag != null)
                  {
                     {
                        return _gridBlades.Rows[rowIdx].Cells["_colSystem"].Tag as BladeObjects;
                     }
                  }
               }
               return null;
            }
            catch
            {
               return null;
            }
         }
      }
      
      /// <summary>
      /// Collects every checked row whose tag is a blade, dropping checked system and chassis rows;
      /// an exception returns null rather than an empty list.
      /// </summary>
      public System.Collections.Generic.List<BladeObjects> selectedBlades
      {
         get
         {
            try
            {
               System.Collections.Generic.List<BladeObjects> lstBlades = new System.Collections.Generic.List<BladeObjects>();
               for (int rowIdx = 0; rowIdx < _gridBlades.Rows.Count; rowIdx++)
               {
                  if (_gridBlades.Rows[rowIdx].Cells[0].Value != null && (bool)_gridBlades.Rows[rowIdx].Cells[0].Value && _gridBlades.Rows[rowIdx].Cells["_colSystem"].Tag != null)
                  {
                     BladeObjects pxeBlade = _gridBlades.Rows[rowIdx].Cells["_colSystem"].Tag as BladeObjects;
                     // A checked row is kept only when its element is blade; system and chassis
                     // rows checked by a cascade are left out.
                     if (pxeBlade.element == vimPXE.pxeUCSelement.blade)
                        lstBlades.Add(pxeBlade);
                  }
               }
               return lstBlades;
            }
            catch
            {
               return null;
            }
         }
      }
      
      /// <summary>
      /// Task handle whose id the worker uses both to poll status and to fetch the result.
      /// </summary>
      vimPXE.pxeTask restTask;
      /// <summary>
      /// Written by the worker thread and by getBlades, read on the UI thread by OnActivate to know
      /// when BladeTree is ready.
      /// </summary>
      bool taskRunning = false;

      /// <summary>
      /// Starts the blade-tree task and returns at once; the result arrives asynchronously in
      /// BladeTree.
      /// </summary>
      public void getBlades()
      {
         taskRunning = false;
         restTask = Globals.PXEManager.getBladesTree_task(false);
         // Set before the work item is queued so that OnActivate already waits even if the worker
         // has not started yet.
         taskRunning = true;
         System.Threading.ThreadPool.QueueUserWorkItem(delegate(object a)
         {
            try
            {
               taskRunning = true;
               do {
                  // running sleeps two seconds and polls again; aborted and failed stop and leave
                  // BladeTree as it was; success casts the task result to the tree array and
                  // stops.
                  switch (Globals.PXEManager.getTaskStatus(restTask.id))
                  {
                     case vimPXE.pxeTaskStatus.running:
                        System.Threading.Thread.Sleep(2000);
                        break;
                     case vimPXE.pxeTaskStatus.aborted:
                        taskRunning = false;
                        break;
                     case vimPXE.pxeTaskStatus.success:
                        BladeTree = (vimPXE.pxeBladeClassObjects[])Globals.PXEManager.getTaskResult(restTask.id);
                        taskRunning = false;
                        break;
                     case vimPXE.pxeTaskStatus.failed:
                        taskRunning = false;
                        break;
                  }
               } while (taskRunning) ;
            }
            catch (Exception ex)
            {
               Globals.LogException(ex);
            }
            finally
            {
               // Cleared here as well so that an exception inside the loop cannot leave OnActivate
               // waiting forever.
               taskRunning = false;
            }
         });
      }
      

      /// <summary>
      /// Blocks the UI thread in 200 ms steps while pumping messages until the worker finishes,
      /// then redraws the grid; if getBlades was never called the flag is false and drawing starts
      /// at once.
      /// </summary>
      public override void OnActivate()
      {
         try
         {
            // The double negation equals taskRunning itself.
            while (!(!taskRunning))
            {
               Thread.Sleep(200);
               Application.DoEvents();
            }
            drawTree();
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
         }
      }

      // Validate Data
      public override PageValidationResult ValidateData()
      {
         // Valid as soon as one checked row is either the None row or a blade row; otherwise a
         // warning is shown and Invalid returned, and any exception gives Invalid without a
         // warning.
         try
         {
            for (int rowIdx = 0; rowIdx < _gridBlades.Rows.Count; rowIdx++)
            {
               if (_gridBlades.Rows[rowIdx].Cells[0].Value != null && (bool)_gridBlades.Rows[rowIdx].Cells[0].Value)
               {
                  
                  // The None row is recognised by its displayed text because its tag is null.
                  if (_gridBlades.Rows[rowIdx].Cells["_colSystem"].Value != null && _gridBlades.Rows[rowIdx].Cells["_colSystem"].Value.ToString() == "<None>")
                     return PageValidationResult.Valid;
                  if ((_gridBlades.Rows[rowIdx].Cells["_colSystem"].Tag as BladeObjects).element == vimPXE.pxeUCSelement.blade)
                     return PageValidationResult.Valid;
               }
            }
            Dialogs.ShowWarning("You have to choose a blade or None", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            return PageValidationResult.Invalid;
         }
         catch
         {
            return PageValidationResult.Invalid;
         }
      }

      /// <summary>
      /// Rebuilds all rows from BladeTree. Example: one system S with chassis 1 holding blades in
      /// slots 1 and 2 gives rows None, S, chassis 1, blade 1, blade 2 in single mode. Any
      /// exception is logged and leaves the grid as far as it got.
      /// </summary>
      private void drawTree()
      {
         BladeObjects noneB = null;
         bool bladeExist = false;
         try
         {

            // Clearing resets every check, so selections do not survive a redraw on reactivation.
            _gridBlades.Rows.Clear();
            int iRow = 0;
            // Outside multi mode a None row goes in at index 0 with a null tag, which is how the
            // click handler and selectedBlade recognise it.
            if (formMode != AddBladeFormMode.multi)
            {
               noneB = new BladeObjects();
               noneB.element = vimPXE.pxeUCSelement.system;
               noneB.dn = "<None>";
               noneB.bladeGuid = Guid.Empty;

               iRow = _gridBlades.Rows.Add();
               this._gridBlades.Rows[iRow].Cells["_colSystem"].Value = noneB.dn;
               this._gridBlades.Rows[iRow].Cells["_colSystem"].Tag = null;
            }
            BladeObjects pxeSys;
            BladeObjects pxeChassis;
            BladeObjects pxeBlade;
            foreach (var pxeClass in BladeTree)
            {
               iRow = _gridBlades.Rows.Add();

               pxeSys = new BladeObjects();
               pxeSys.element = vimPXE.pxeUCSelement.system;
               // The system's display name comes from the Globals.Blades entry for the tree's
               // GUID; a missing key throws and stops the drawing.
               pxeSys.dn = Globals.Blades[pxeClass.GUID].connectSpec.hostName;
               pxeSys.bladeGuid = pxeClass.GUID;
               this._gridBlades.Rows[iRow].Cells["_colSystem"].Value = pxeSys.dn;

               // Only for this one enclosure product does the system cell get an image, chosen by
               // whether the enclosure is connected.
               if (Globals.Blades[pxeClass.GUID].product == vimPXE.pxeBladeEnclosureProducts.TelvoVia)
               {
                  (this._gridBlades.Rows[iRow].Cells["_colSystem"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Globals.Blades[pxeClass.GUID].ConnectionState == vimPXE.HostSystemConnectionState.connected ? Resources.calranex_management : Resources.calranex_management_disconnected;                   
               }  

               this._gridBlades.Rows[iRow].Cells["_colSystem"].Tag = pxeSys;

               if (pxeClass.treeElements != null)
               {
                  foreach (vimPXE.pxeBladeObjects pxeObj in pxeClass.treeElements)
                  {

                     if (pxeObj.element == vimPXE.pxeUCSelement.chassis)
                     {
                        iRow = _gridBlades.Rows.Add();
                        this._gridBlades.Rows[iRow].Cells["_colChassis"].Value = pxeObj.chassisId;
                        (this._gridBlades.Rows[iRow].Cells["_colChassis"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Resources.calranexChassis;
                        pxeChassis = new BladeObjects();
                        pxeChassis.bladeGuid = pxeClass.GUID;
                        pxeChassis.chassisId = pxeObj.chassisId;
                        pxeChassis.dn = pxeObj.dn;
                        pxeChassis.element = pxeObj.element;
                        pxeChassis.HostGuid = pxeObj.HostGuid;
                        pxeChassis.MAC1 = pxeObj.MAC1;
                        pxeChassis.MAC0 = pxeObj.MAC0;
                        pxeChassis.slotId = pxeObj.slotId;
                        pxeChassis.serviceProfileDn = pxeObj.serviceProfileDn;
                        pxeChassis.UUID = pxeObj.UUID;
                        pxeChassis.vendor = pxeObj.vendor;
                        this._gridBlades.Rows[iRow].Cells["_colSystem"].Tag = pxeChassis;
                        // The whole element list is scanned again for each chassis, so blades end
                        // up grouped under their chassis whatever their order in the list; blades
                        // with an empty MAC0, or whose chassisId matches no chassis element, get
                        // no row.
                        foreach (vimPXE.pxeBladeObjects pxeB in pxeClass.treeElements)
                        {
                           if (pxeB.element == vimPXE.pxeUCSelement.blade && pxeB.chassisId == pxeObj.chassisId && pxeB.MAC0 != string.Empty)
                           {

                              iRow = _gridBlades.Rows.Add();
                              (this._gridBlades.Rows[iRow].Cells["_colBlade"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Resources.calranexBlade;
                              this._gridBlades.Rows[iRow].Cells["_colBlade"].Value = pxeB.slotId;
                              if (pxeB.MAC0 != string.Empty)
                              {
                                 (this._gridBlades.Rows[iRow].Cells["_colEth0"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Resources.calranexInterfaceCard;
                                 this._gridBlades.Rows[iRow].Cells["_colEth0"].Value = pxeB.MAC0.ToString();
                              }
                              if (pxeB.MAC1 != string.Empty)
                              {
                                 (this._gridBlades.Rows[iRow].Cells["_colEth1"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Resources.calranexInterfaceCard;
                                 this._gridBlades.Rows[iRow].Cells["_colEth1"].Value = pxeB.MAC1.ToString();
                              }
                              // A host GUID unknown to Globals.Hosts throws and is swallowed,
                              // leaving the host cell empty while the blade row is still
                              // completed; a blade already bound to this page's host is
                              // pre-checked and marks bladeExist.
                              try
                              {
                                 if (pxeB.HostGuid != Guid.Empty)
                                 {
                                    this._gridBlades.Rows[iRow].Cells["_colHost"].Value = Globals.Hosts[pxeB.HostGuid].hostName;
                                    if (pxeB.HostGuid == Host.GUID)
                                    {
                                       this._gridBlades.Rows[iRow].Cells[0].Value = true;
                                       bladeExist = true;
                                    }
                                 }
                              }
                              catch { }
                              // The tag gets its own BladeObjects copy of the tree element's
                              // fields rather than the tree element itself.
                              pxeBlade = new BladeObjects();
                              pxeBlade.bladeGuid = pxeClass.GUID;
                              pxeBlade.chassisId = pxeB.chassisId;
                              pxeBlade.dn = pxeB.dn;
                              pxeBlade.element = pxeB.element;
                              pxeBlade.HostGuid = pxeB.HostGuid;
                              pxeBlade.MAC1 = pxeB.MAC1;
                              pxeBlade.MAC0 = pxeB.MAC0;
                              pxeBlade.slotId = pxeB.slotId;
                              pxeBlade.serviceProfileDn = pxeB.serviceProfileDn;
                              pxeBlade.UUID = pxeB.UUID;
                              pxeBlade.vendor = pxeB.vendor;
                              this._gridBlades.Rows[iRow].Cells["_colSystem"].Tag =  pxeBlade;
                           }
                        }
                     }
                  }
               }
            }
            // In edit mode, when the host's own blade was not in the tree, a chassis row and a
            // blade row are rebuilt from Host.blade.DN. Three slash-separated parts are expected,
            // and the numbers after the first '-' in parts two and three become the chassis and
            // blade ids: "sys/chassis-2/blade-5" gives chassis 2 and blade 5.
            if (!bladeExist && formMode == AddBladeFormMode.edit)
            {
               string[] bladeInfo = Host.blade.DN.Split(new Char[] { '/' });
               if (bladeInfo.Length == 3)
               {
                  iRow = _gridBlades.Rows.Add();
                  // Convert.ToUInt32 throws on text that is not a number, ending drawTree through
                  // the outer catch.
                  uint chassisId = Convert.ToUInt32(bladeInfo[1].Substring(bladeInfo[1].IndexOf("-") + 1));
                  uint bladeId = Convert.ToUInt32(bladeInfo[2].Substring(bladeInfo[2].IndexOf("-") + 1));
                  this._gridBlades.Rows[iRow].Cells["_colChassis"].Value =  chassisId;
                  (this._gridBlades.Rows[iRow].Cells["_colChassis"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Resources.calranexChassis;
                  pxeChassis = new BladeObjects();
                  pxeChassis.bladeGuid = Host.blade.GUID;
                  pxeChassis.chassisId = chassisId;
                  // The chassis DN keeps the first two parts, "sys/chassis-2" in the example
                  // above.
                  pxeChassis.dn =  string.Format("{0}/{1}",bladeInfo[0],bladeInfo[1]);
                  pxeChassis.element = vimPXE.pxeUCSelement.chassis;
                  pxeChassis.HostGuid = Guid.Empty;
                  pxeChassis.MAC1 = string.Empty;
                  pxeChassis.MAC0 = string.Empty;
                  pxeChassis.slotId = 0;
                  pxeChassis.serviceProfileDn = string.Empty;
                  pxeChassis.UUID = chassisId.ToString();
                  pxeChassis.vendor = Host.blade.vendor;
                  this._gridBlades.Rows[iRow].Cells["_colSystem"].Tag = pxeChassis;

                  iRow = _gridBlades.Rows.Add();

                  // Interface cells are filled only for MACs that differ from MacAddr.Empty, so a
                  // missing second NIC leaves eth1 blank.
                  if ((MacAddr)Host.MACvmnic0.ToString() != MacAddr.Empty)
                  {
                     (this._gridBlades.Rows[iRow].Cells["_colEth0"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Resources.calranexInterfaceCard;
                     this._gridBlades.Rows[iRow].Cells["_colEth0"].Value = Host.MACvmnic0.ToString();
                  }
                  if (Host.MACvmnic1 != MacAddr.Empty)
                  {
                     (this._gridBlades.Rows[iRow].Cells["_colEth1"] as vpxeclient.Controls.GridView.GridViewExImageCell).Image = Resources.calranexInterfaceCard;
                     this._gridBlades.Rows[iRow].Cells["_colEth1"].Value = Host.MACvmnic1.ToString();
                  }
                  this._gridBlades.Rows[iRow].Cells["_colBlade"].Value = bladeId;
                  pxeBlade = new BladeObjects();
                  pxeBlade.bladeGuid = Host.blade.GUID;
                  pxeBlade.chassisId = chassisId;
                  pxeBlade.dn = Host.blade.DN;
                  pxeBlade.element = vimPXE.pxeUCSelement.blade;
                  pxeBlade.HostGuid = Host.GUID;
                  pxeBlade.MAC1 = Host.MACvmnic1.ToString();
                  pxeBlade.MAC0 = Host.MACvmnic0.ToString();
                  pxeBlade.slotId = bladeId;
                  pxeBlade.serviceProfileDn = Host.blade.serviceProfileDn;
                  pxeBlade.UUID = Host.blade.UUID;
                  pxeBlade.vendor = Host.blade.vendor;
                  this._gridBlades.Rows[iRow].Cells["_colSystem"].Tag = pxeBlade;
                  // The rebuilt blade row is pre-checked so the host's current blade stays
                  // selected.
                  this._gridBlades.Rows[iRow].Cells[0].Value = true;
                  this._gridBlades.Rows[iRow].Cells["_colHost"].Value = Host.hostName;
               }
               else if(noneB != null)
               {
                  // When the DN does not split into three parts, the None row is checked instead;
                  // noneB is non-null only outside multi mode.
                  this._gridBlades.Rows[0].Cells[0].Value = true;
               }
            }
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
         }
      }

      /// <summary>
      /// Subscribed in the constructor but empty, so header check changes have no effect here.
      /// </summary>
      void _ColCheck_HeaderCheckBoxStateChanging(object sender, CheckBoxStateChangingEventArgs e)
      {
      }

      /// <summary>
      /// Handles both single and double clicks on content and acts only on the check column,
      /// keeping the selection consistent with formMode.
      /// </summary>
      private void _gridBlades_CellContentClick(object sender, DataGridViewCellEventArgs e)
      {
         if (e.ColumnIndex == 0)
         {
            // A null tag marks the None row; checking it unchecks every row from index 1 down,
            // since None is row 0.
            if (_gridBlades.Rows[e.RowIndex].Cells["_colSystem"].Tag == null)
            {
               if ((bool)_gridBlades.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
               {
                  for (int rowIdx = 1; rowIdx < _gridBlades.Rows.Count; rowIdx++)
                  {
                     (_gridBlades.Rows[rowIdx].Cells[e.ColumnIndex]).Value = false;
                  }
               }
               return;
            }
            vimPXE.pxeBladeObjects selPxeObj = (_gridBlades.Rows[e.RowIndex].Cells["_colSystem"].Tag as vimPXE.pxeBladeObjects);
            // && binds tighter than ||, so the check is removed when (not in multi mode and the
            // row is a chassis or system) or when the blade belongs to a host other than this one.
            if (formMode != AddBladeFormMode.multi && (selPxeObj.element == vimPXE.pxeUCSelement.chassis || selPxeObj.element == vimPXE.pxeUCSelement.system) || (selPxeObj.HostGuid != Guid.Empty && selPxeObj.HostGuid != Host.GUID))
            {
               _gridBlades.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;

            }

            if ((bool)(_gridBlades.Rows[e.RowIndex].Cells[e.ColumnIndex] as GridViewExCheckBoxCell).Value == true)
            {
               
               
               // Single and edit modes are exclusive: every other row, the None row included, is
               // unchecked.
               if (formMode != AddBladeFormMode.multi)
               {
                  for (int rowIdx = 0; rowIdx < _gridBlades.Rows.Count; rowIdx++)
                  {
                     if (rowIdx != e.RowIndex)
                        (_gridBlades.Rows[rowIdx].Cells[e.ColumnIndex]).Value = false;
                  }
                  return;
               }

               
               // In multi mode, checking a chassis also checks the blade rows below it that show
               // no host, stopping at the first non-blade row.
               if ((_gridBlades.Rows[e.RowIndex].Cells["_colSystem"].Tag as vimPXE.pxeBladeObjects).element == vimPXE.pxeUCSelement.chassis)
               {
                  for (int rowIdx = e.RowIndex + 1; rowIdx < _gridBlades.Rows.Count; rowIdx++)
                  {
                     vimPXE.pxeBladeObjects chBlade = _gridBlades.Rows[rowIdx].Cells["_colSystem"].Tag as vimPXE.pxeBladeObjects;
                     if (chBlade.element != vimPXE.pxeUCSelement.blade)
                        break;
                     if(_gridBlades.Rows[rowIdx].Cells["_colHost"].Value == null)
                     (_gridBlades.Rows[rowIdx].Cells[e.ColumnIndex]).Value = true;
                  }
               }
               // Checking a system checks all following rows without a host, chassis rows
               // included, up to the next system row; row 0 is then unchecked.
               if ((_gridBlades.Rows[e.RowIndex].Cells["_colSystem"].Tag as vimPXE.pxeBladeObjects).element == vimPXE.pxeUCSelement.system)
               {
                  for (int rowIdx = e.RowIndex + 1; rowIdx < _gridBlades.Rows.Count; rowIdx++)
                  {
                     vimPXE.pxeBladeObjects chBlade = _gridBlades.Rows[rowIdx].Cells["_colSystem"].Tag as vimPXE.pxeBladeObjects;
                     if (chBlade.element == vimPXE.pxeUCSelement.system)
                        break;
                     if (_gridBlades.Rows[rowIdx].Cells["_colHost"].Value == null)
                     (_gridBlades.Rows[rowIdx].Cells[e.ColumnIndex]).Value = true;
                  }
               }
               (_gridBlades.Rows[0].Cells[e.ColumnIndex]).Value = false;
            }
         }
      }
      
      /// <summary>
      /// An attached DataError handler suppresses the grid's default error dialog, and this one
      /// does nothing else, so grid data errors are discarded silently.
      /// </summary>
      private void _gridBlades_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
        
      }
   }
}
