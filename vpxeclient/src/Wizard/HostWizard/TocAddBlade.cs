/*
 * Lists the blade systems in Globals.Blades as a flat grid and lets the user pick where the host
 * goes: one blade, or the "<None>" row, in single and edit mode, and several blades in multi mode.
 * drawTree rebuilds the rows on each activation and stores a BladeObjects in each row's _colSystem
 * Tag. The selection properties and ValidateData read the check column (cell 0) together with
 * those tags. The two check handlers keep the selection rules, and they rely on row order: each
 * blade row follows its chassis row, which follows its system row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VMware.CustomControls.GridViewEx.Columns;
using VMware.CustomControls.GridViewEx;
using VpxClientCommon.WizardFramework;
using vimPXE;
using pxeutil;
using GridViewExImageCell = vpxeclient.Controls.GridView.GridViewExImageCell;

namespace vpxeclient.Wizard.HostWizard
{
   public partial class TocAddBlade : TocWzPage
   {
      /// <summary>
      /// The mode decides whether a "&lt;None&gt;" row is shown, whether more than one row may stay
      /// ticked, and (edit only) whether the host's own blade is added when no tree lists it.
      /// </summary>
      public enum AddBladeFormMode
      {
         multi = 0,
         single,
         edit
      }

      /// <summary>
      /// Set only by the three-argument constructor; the parameterless one leaves it at its
      /// default, multi (0).
      /// </summary>
      AddBladeFormMode formMode;
      /// <summary>
      /// The host being placed: blade rows whose HostGuid equals its GUID start ticked, and only
      /// they may be ticked while assigned. It stays null after the parameterless constructor.
      /// </summary>
      private ESXHost Host;
      public TocAddBlade()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Despite its name, the last parameter may be any mode, not only multi.
      /// </summary>
      public TocAddBlade( TocWizard myBoss, ESXHost lhost, AddBladeFormMode Multi)
         : base()
      {
         InitializeComponent();
         mTitle = "Enclosure";
         mSubtitle = "Select where locate ESXi";
         mTocEntry = "Blade selection";
        
         mWizard = myBoss;
         formMode = Multi;
         // The header checkbox handler is attached here rather than in InitializeComponent.
         _ColCheck.HeaderCheckBoxStateChanging
            += new EventHandler<CheckBoxStateChangingEventArgs>( this._ColCheck_HeaderCheckBoxStateChanging );
         Host = lhost;
      }

      /// <summary>
      /// Returns the tag of the first ticked row with a non-null tag, which may be a system or
      /// chassis row and not only a blade. Null means nothing is ticked, the "&lt;None&gt;" row
      /// (tag null) is ticked, or an exception was thrown.
      /// </summary>
      public BladeObjects selectedBlade
      {
         get
         {
            try
            {
               for( int i = 0; i < _gridBlades.Rows.Count; i++ )
               {
                  // The null check must come before the bool cast, because a check cell that was
                  // never set holds null. Cells[0] and "_ColCheck" are the same column, since
                  // _ColCheck is added first.
                  if( _gridBlades.Rows[i].Cells[0].Value != null
                     && (bool)_gridBlades.Rows[i].Cells[ "_ColCheck" ].Value
                     && _gridBlades.Rows[i].Cells[ "_colSystem" ].Tag != null )
                  {
                     return (BladeObjects)( _gridBlades.Rows[ i ].Cells[ "_colSystem" ].Tag );
                  }
               }
               return null;
            }
            catch
            { return null;}
         }
      }

      /// <summary>
      /// Collects every ticked row whose tag is a blade, dropping system and chassis rows that a
      /// multi-mode cascade ticked. It yields an empty list when no blade is ticked and null if an
      /// exception is thrown.
      /// </summary>
      public List<BladeObjects> selectedBlades
      {
         get
         {
            try
            {
               List<BladeObjects> ret = new List<BladeObjects>();
               for( int i = 0; i < _gridBlades.Rows.Count; i++ )
               {
                  if( _gridBlades.Rows[ i ].Cells[ 0 ].Value != null
                     && (bool)_gridBlades.Rows[ i ].Cells[ 0 ].Value
                     && _gridBlades.Rows[ i ].Cells[ "_colSystem" ].Tag != null )
                  {
                     BladeObjects blade = (BladeObjects)( _gridBlades.Rows[ i ].Cells[ "_colSystem" ].Tag );
                     if( blade.element == pxeUCSelement.blade )
                     {
                        ret.Add( blade );
                     }
                  }
               }
               return ret;
            }
            catch
            { return null; }
         }
      }

      /// <summary>
      /// drawTree runs on every activation, so ticks from an earlier visit give way to the initial
      /// state it computes.
      /// </summary>
      public override void OnActivate()
      {
         try
         {
            drawTree();
         }
         catch( Exception ex )
         {
            Globals.LogException( ex );
         }
      }

      /// <summary>
      /// Accepts on the first ticked row that is either the "&lt;None&gt;" row or a blade row. A
      /// ticked system or chassis row alone is not enough: in single mode a click on such a row is
      /// undone, so the warning below is shown.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         try
         {
            for( int i = 0; i < _gridBlades.Rows.Count; i++ )
            {
               if( _gridBlades.Rows[ i ].Cells[ 0 ].Value != null
                  && (bool)_gridBlades.Rows[ i ].Cells[ 0 ].Value)
               {
                  // The text test comes before the Tag cast because the "<None>" row has a null
                  // Tag.
                  if( _gridBlades.Rows[i].Cells["_colSystem"].Value != null 
                     && _gridBlades.Rows[i].Cells["_colSystem"].Value.ToString() == "<None>")
                     return PageValidationResult.Valid;

                  if ( ((BladeObjects)(_gridBlades.Rows[i].Cells["_colSystem"].Tag)).element == pxeUCSelement.blade )
                  {
                     return PageValidationResult.Valid;
                  }
               }
            }
            // Reached when no ticked row qualifies, including when the grid has no rows at all.
            VpxClientCommon.Util.Dialogs.ShowWarning( "You have to choose a blade or None", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1 );
            return PageValidationResult.Invalid;
         }
         catch
         {
            // Any exception while reading the rows rejects the page without a warning.
            return PageValidationResult.Invalid;
         }
      }

      /// <summary>
      /// Row layout: "&lt;None&gt;" (single and edit only), then for each system one system row,
      /// and under it each chassis row followed by its blades. For example: None, system A, chassis
      /// 1, slot 1, slot 2, chassis 2, slot 1. Blade and chassis tags copy their tree element, with
      /// bladeGuid set to the owning system's GUID.
      /// </summary>
      private void drawTree()
      {
         BladeObjects NoneBlade = null;
         bool HostFound = false;
         try
         {
            _gridBlades.Rows.Clear();
            int n = 0;

            // The "<None>" row is always row 0 and keeps a null Tag, which the click handler uses
            // to recognise it.
            if( formMode != AddBladeFormMode.multi )
            {
               NoneBlade = new BladeObjects();
               NoneBlade.element = pxeUCSelement.system;
               NoneBlade.dn = "<None>";
               NoneBlade.bladeGuid = Guid.Empty;
               n = _gridBlades.Rows.Add( );
               _gridBlades.Rows[ n ].Cells[ "_colSystem" ].Value = NoneBlade.dn;
               _gridBlades.Rows[ n ].Cells[ "_colSystem" ].Tag = null;
            }

            for( int i = 0; i < Globals.Blades.Count; i++ )
            {
               // A system without a BladeTree gets no row at all.
               if( Globals.Blades[i].BladeTree != null )
               {
                  n = _gridBlades.Rows.Add();
                  BladeObjects myObj = new BladeObjects();
                  myObj.element = pxeUCSelement.system;
                  myObj.dn = Globals.Blades[ i ].connectSpec.hostName;
                  myObj.bladeGuid = Globals.Blades[i].GUID;
                  _gridBlades.Rows[n].Cells["_colSystem"].Value = myObj.dn;
                  // Globals.Blades is read here by GUID and above by index. Only TelvoVia systems
                  // get an icon, chosen by connection state.
                  if( Globals.Blades[ myObj.bladeGuid ].product == pxeBladeEnclosureProducts.TelvoVia )
                  {
                     ((GridViewExImageCell)_gridBlades.Rows[n].Cells[ "_colSystem" ]).Image = 
                        ( Globals.Blades[ myObj.bladeGuid].ConnectionState == HostSystemConnectionState.connected ) 
                        ? Properties.Resources.cisco_management : Properties.Resources.cisco_management_disconnected;
                  }
                  _gridBlades.Rows[ n ].Cells[ "_colSystem" ].Tag = myObj;

                  if( Globals.Blades[ i ].BladeTree.treeElements != null )
                  {
                     foreach( pxeBladeObjects treeObj in Globals.Blades[ i ].BladeTree.treeElements )
                     {
                        // For each chassis, the whole element list is scanned again for blades
                        // with the same chassisId. Blades therefore sit under their chassis
                        // whatever order treeElements uses.
                        if( treeObj.element == pxeUCSelement.chassis )
                        {
                           n = _gridBlades.Rows.Add();
                           _gridBlades.Rows[ n ].Cells[ "_colChassis" ].Value = treeObj.chassisId;
                           ((GridViewExImageCell)_gridBlades.Rows[ n ].Cells[ "_colChassis" ]).Image = Properties.Resources.ciscoChassis;

                           BladeObjects ch = new BladeObjects();
                           ch.bladeGuid = myObj.bladeGuid;
                           ch.chassisId = treeObj.chassisId;
                           ch.dn = treeObj.dn;
                           ch.element = treeObj.element;
                           ch.HostGuid = treeObj.HostGuid;
                           ch.MAC1 = treeObj.MAC1;
                           ch.MAC0 = treeObj.MAC0;
                           ch.slotId = treeObj.slotId;
                           ch.serviceProfileDn = treeObj.serviceProfileDn;
                           ch.UUID = treeObj.UUID;
                           ch.vendor = treeObj.vendor;

                           _gridBlades.Rows[n].Cells["_colSystem"].Tag = ch;
                           foreach( pxeBladeObjects bl in Globals.Blades[ i ].BladeTree.treeElements )
                           {
                              // Blades with an empty MAC0 are never listed.
                              if( bl.element == pxeUCSelement.blade
                                 && bl.chassisId == treeObj.chassisId
                                 && bl.MAC0 != String.Empty)
                              {
                                 n = _gridBlades.Rows.Add();
                                 ((GridViewExImageCell)_gridBlades.Rows[ n ].Cells[ "_colBlade" ]).Image = Properties.Resources.ciscoBlade;
                                 _gridBlades.Rows[ n ].Cells[ "_colBlade" ].Value = bl.slotId;
                                 if( bl.MAC0 != String.Empty )
                                 {
                                    ((GridViewExImageCell)_gridBlades.Rows[ n ].Cells[ "_colEth0" ]).Image = Properties.Resources.ciscoInterfaceCard;
                                    _gridBlades.Rows[ n ].Cells[ "_colEth0" ].Value = bl.MAC0.ToString();
                                 }
                                 if( bl.MAC1 != String.Empty )
                                 {
                                    ((GridViewExImageCell)_gridBlades.Rows[ n ].Cells[ "_colEth1" ]).Image = Properties.Resources.ciscoInterfaceCard;
                                    _gridBlades.Rows[ n ].Cells[ "_colEth1" ].Value = bl.MAC1.ToString();
                                 }
                                 // An exception in the host lookup is swallowed, leaving the Host
                                 // cell empty and the row unticked.
                                 try
                                 {
                                    if( bl.HostGuid != Guid.Empty )
                                    {
                                       _gridBlades.Rows[ n ].Cells[ "_colHost" ].Value = Globals.Hosts[ bl.HostGuid ].hostName;
                                       // A blade already assigned to this host starts ticked, and
                                       // HostFound prevents the edit-mode fallback below.
                                       if( bl.HostGuid == Host.GUID )
                                       {
                                          _gridBlades.Rows[ n ].Cells[ 0 ].Value = true;
                                          HostFound = true;
                                       }
                                    }
                                 }
                                 catch
                                 {}
                                 BladeObjects bo = new BladeObjects();
                                 bo.bladeGuid = myObj.bladeGuid;
                                 bo.chassisId = bl.chassisId;
                                 bo.dn = bl.dn;
                                 bo.element = bl.element;
                                 bo.HostGuid = bl.HostGuid;
                                 bo.MAC1 = bl.MAC1;
                                 bo.MAC0 = bl.MAC0;
                                 bo.slotId = bl.slotId;
                                 bo.serviceProfileDn = bl.serviceProfileDn;
                                 bo.UUID = bl.UUID;
                                 bo.vendor = bl.vendor;

                                 _gridBlades.Rows[ n ].Cells[ "_colSystem" ].Tag = bo;
                              }
                           }
                        }
                     }
                  }
               }
            }

            // In edit mode, when no tree lists the host's blade, a chassis row and a blade row are
            // built from Host.blade.DN. The DN must split into exactly three parts on '/'. The
            // digits after the first '-' in parts two and three become chassis and slot:
            // "sys/chassis-2/blade-5" gives chassis 2, slot 5, and chassis dn "sys/chassis-2".
            if( !HostFound && formMode == AddBladeFormMode.edit )
            {
               string[] dnParsing = Host.blade.DN.Split( '/' );
               if( dnParsing.Length == 3 )
               {
                  n = _gridBlades.Rows.Add();
                  // Without a '-', IndexOf gives -1 and Substring(0) keeps the whole part, so
                  // non-numeric text throws and is logged by the outer catch.
                  uint chass = (uint)Convert.ToUInt32( dnParsing[ 1 ].Substring( dnParsing[ 1 ].IndexOf( "-" ) + 1 ) );
                  uint blad = (uint)Convert.ToUInt32( dnParsing[ 2 ].Substring( dnParsing[ 2 ].IndexOf( "-" ) + 1 ) );
                  _gridBlades.Rows[ n ].Cells[ "_colChassis" ].Value = chass;
                  ((GridViewExImageCell)_gridBlades.Rows[ n ].Cells[ "_colChassis" ]).Image = Properties.Resources.ciscoChassis;

                  BladeObjects ch = new BladeObjects();
                  ch.bladeGuid = Host.blade.GUID;
                  ch.chassisId = chass;
                  ch.dn = String.Format("{0}/{1}", dnParsing[0], dnParsing[1]);
                  ch.element = pxeUCSelement.chassis;
                  ch.HostGuid = Guid.Empty;
                  ch.MAC1 = String.Empty;
                  ch.MAC0 = String.Empty;
                  ch.slotId = 0;
                  ch.serviceProfileDn = String.Empty;
                  ch.UUID = chass.ToString();
                  ch.vendor = Host.blade.vendor;
                  _gridBlades.Rows[n].Cells["_colSystem"].Tag = ch;

                  // The blade row is pre-ticked, shows the host's name, and carries the host's own
                  // GUID, so the click handler lets it stay ticked.
                  n = _gridBlades.Rows.Add();
                  if( (MacAddr)Host.MACvmnic0.ToString() != MacAddr.Empty )
                  {
                     ((GridViewExImageCell)_gridBlades.Rows[ n ].Cells[ "_colEth0" ]).Image = Properties.Resources.ciscoInterfaceCard;
                     _gridBlades.Rows[ n ].Cells[ "_colEth0" ].Value = Host.MACvmnic0.ToString();
                  }
                  if( Host.MACvmnic1 != MacAddr.Empty )
                  {
                     ((GridViewExImageCell)_gridBlades.Rows[ n ].Cells[ "_colEth1" ]).Image = Properties.Resources.ciscoInterfaceCard;
                     _gridBlades.Rows[ n ].Cells[ "_colEth1" ].Value = Host.MACvmnic1.ToString();
                  }
                  _gridBlades.Rows[n].Cells["_colBlade"].Value = blad;

                  BladeObjects bo = new BladeObjects();
                  bo.bladeGuid = Host.blade.GUID;
                  bo.chassisId = chass;
                  bo.dn = Host.blade.DN;
                  bo.element = pxeUCSelement.blade;
                  bo.HostGuid = Host.GUID;
                  bo.MAC1 = Host.MACvmnic1.ToString();
                  bo.MAC0 = Host.MACvmnic0.ToString();
                  bo.slotId = blad;
                  bo.serviceProfileDn = Host.blade.serviceProfileDn;
                  bo.UUID = Host.blade.UUID;
                  bo.vendor = Host.blade.vendor;

                  _gridBlades.Rows[ n ].Cells[ "_colSystem" ].Tag = bo;
                  _gridBlades.Rows[n].Cells[ 0 ].Value = true;
                  _gridBlades.Rows[n].Cells[ "_colHost" ].Value = Host.hostName;
               }
               else if( NoneBlade != null )
               {
                  _gridBlades.Rows[0].Cells[ 0 ].Value = true;
               }
            }
         }
         catch( Exception ex )
         {
            Globals.LogException( ex );
         }
      }

      /// <summary>
      /// Works only in multi mode. Checking the header ticks every row from index 1 whose tag has
      /// an empty HostGuid and unticks assigned ones, so system and chassis rows are ticked too.
      /// Unchecking clears those rows. Row 0 is left untouched either way.
      /// </summary>
      void _ColCheck_HeaderCheckBoxStateChanging( object sender, CheckBoxStateChangingEventArgs e )
      {
         if( formMode != AddBladeFormMode.multi )
            return;

         if( e.NewState == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal )
         {
            for( int i = 1; i < _gridBlades.Rows.Count; i++ )
            {
               if( ( (pxeBladeObjects)_gridBlades.Rows[ i ].Cells[ "_colSystem" ].Tag ).HostGuid != Guid.Empty )
                  _gridBlades.Rows[ i ].Cells[ 0 ].Value = false;
               else
                  _gridBlades.Rows[ i ].Cells[ 0 ].Value = true;
            }
         }
         else
         {
            for( int i = 1; i < _gridBlades.Rows.Count; i++ )
               _gridBlades.Rows[ i ].Cells[ 0 ].Value = false;

         }
      }

      /// <summary>
      /// Runs for both single and double clicks on content, and acts only on the check column. The
      /// rules below are applied after the click, overriding the tick the click produced.
      /// </summary>
      private void _gridBlades_CellContentClick( object sender, DataGridViewCellEventArgs e )
      {
         if( e.ColumnIndex == 0 )
         {
            // A ticked "<None>" row clears every other row.
            if( _gridBlades.Rows[ e.RowIndex ].Cells[ "_colSystem" ].Tag == null )
            {
               if( (bool)_gridBlades.Rows[ e.RowIndex ].Cells[ e.ColumnIndex ].Value )
               {
                  for( int j = 1; j < _gridBlades.Rows.Count; j++ )
                  {
                     _gridBlades.Rows[ j ].Cells[ e.ColumnIndex ].Value = false;
                  }
               }
            }
            else
            {
               // The tick is forced off for system and chassis rows outside multi mode, and for
               // blades assigned to a different host.
               if( ( formMode != AddBladeFormMode.multi
                  && ( ( (pxeBladeObjects)_gridBlades.Rows[ e.RowIndex ].Cells[ "_colSystem" ].Tag ).element == pxeUCSelement.chassis
                     || ( (pxeBladeObjects)_gridBlades.Rows[ e.RowIndex ].Cells[ "_colSystem" ].Tag ).element == pxeUCSelement.system ) )
                  || ( (pxeBladeObjects)_gridBlades.Rows[ e.RowIndex ].Cells[ "_colSystem" ].Tag ).HostGuid != Guid.Empty
                  && ( ( (pxeBladeObjects)_gridBlades.Rows[ e.RowIndex ].Cells[ "_colSystem" ].Tag ).HostGuid != Host.GUID ) )
                  _gridBlades.Rows[ e.RowIndex ].Cells[ e.ColumnIndex ].Value = false;

               if( (bool)( (VMware.CustomControls.GridViewEx.Columns.GridViewExCheckBoxCell)_gridBlades.Rows[ e.RowIndex ]
                  .Cells[ e.ColumnIndex ] ).Value )
               {
                  // In single and edit mode, a ticked row clears every other row, so at most one
                  // row stays ticked.
                  if( formMode != AddBladeFormMode.multi )
                  {
                     for( int i = 0; i < _gridBlades.Rows.Count; i++ )
                     {
                        if( i != e.RowIndex )
                           _gridBlades.Rows[ i ].Cells[ e.ColumnIndex ].Value = false;
                     }
                  }
                  else
                  {
                     if( ( (pxeBladeObjects)_gridBlades.Rows[ e.RowIndex ].Cells[ "_colSystem" ].Tag ).element
                        == pxeUCSelement.chassis )
                     {
                        // A ticked chassis ticks the blade rows that follow, up to the next
                        // non-blade row, skipping any whose Host cell is filled.
                        for( int i = e.RowIndex + 1; i < _gridBlades.Rows.Count; i++ )
                        {
                           if( ( (pxeBladeObjects)_gridBlades.Rows[ i ].Cells[ "_colSystem" ].Tag ).element
                              != pxeUCSelement.blade )
                              break;
                           if( _gridBlades.Rows[ i ].Cells[ "_colHost" ].Value == null )
                              _gridBlades.Rows[ i ].Cells[ e.ColumnIndex ].Value = true;
                        }
                     }

                     if( ( (pxeBladeObjects)_gridBlades.Rows[ e.RowIndex ].Cells[ "_colSystem" ].Tag ).element
                        == pxeUCSelement.system )
                     {
                        // A ticked system ticks the rows that follow up to the next system row,
                        // including its chassis rows, again skipping rows whose Host cell is
                        // filled.
                        for( int i = e.RowIndex + 1; i < _gridBlades.Rows.Count; i++ )
                        {
                           if( ( (pxeBladeObjects)_gridBlades.Rows[ i ].Cells[ "_colSystem" ].Tag ).element
                              == pxeUCSelement.system )
                              break;
                           if( _gridBlades.Rows[ i ].Cells[ "_colHost" ].Value == null )
                              _gridBlades.Rows[ i ].Cells[ e.ColumnIndex ].Value = true;
                        }
                     }

                     // After a multi-mode cascade, row 0 is unticked.
                     _gridBlades.Rows[ 0 ].Cells[ e.ColumnIndex ].Value = false;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Having a handler stops the grid from showing its default data error dialog, and the empty
      /// body ignores the error.
      /// </summary>
      private void _gridBlades_DataError( object sender, DataGridViewDataErrorEventArgs e )
      {

      }

   }

}
