/*
 * Builds one MultiIp row per selected blade and fills each with a hostname and IP address derived
 * from a common pattern. Draw must run first: it creates the rows, stacks them 115 pixels apart
 * and sets up the scroll bar. ip, mask, HostNameGenerator and startNumber must also be set before
 * the page is activated. OnActivate then turns them into addresses and names that increase with
 * the blade index, and rebuilds Hosts. The scroll handler shows a window of three rows at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using System.Net;
using pxeutil;
namespace vpxeclient.Wizard.HostWizard
{
    public class TocMultiHosts : TocWzPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.VScrollBar _vScroll;

        #region Declarations
        /// <summary>
        /// Used as a String.Format pattern whose {0} becomes startNumber plus the blade index.
        /// </summary>
        public string HostNameGenerator;
        /// <summary>
        /// Rebuilt on each activation, with one entry per blade whose addresses parsed.
        /// </summary>
        public List<multiHostsClassTransfer> Hosts;
        public string ip;
        public string mask;
        public uint startNumber;
        ESXHost Host;
        MultiIp[] multiIp1;
        List<BladeObjects> selectedBlades;
        #endregion
        #region Const
        #endregion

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
            this._vScroll = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // _vScroll
            // 
            this._vScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this._vScroll.LargeChange = 1;
            this._vScroll.Location = new System.Drawing.Point(555, 0);
            this._vScroll.Maximum = 10;
            this._vScroll.Name = "_vScroll";
            this._vScroll.Size = new System.Drawing.Size(17, 408);
            this._vScroll.TabIndex = 1;
            this._vScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this._vScroll_Scroll);
            // 
            // TocMultiHosts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.Controls.Add(this._vScroll);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocMultiHosts";
            this.Size = new System.Drawing.Size(572, 408);
            this.ResumeLayout(false);

        }

        public TocMultiHosts()
            : base()
        {
            InitializeComponent();
        }
        public TocMultiHosts(TocWizard myBoss, ESXHost lhost)
            : this()
        {
            mTitle = "Hostnames and IP address";
            mSubtitle = "Hostnames";
            mTocEntry = "Hostname";
            Host = lhost;
            mWizard = myBoss;
        }

        public void Draw(List<BladeObjects> lselectedBlades)
        {
            // Three rows fit on the page, so scrolling is needed only beyond three. For example, 5
            // blades give a Maximum of 2, and with LargeChange 1 the positions 0 to 2 each show
            // three rows.
            if (lselectedBlades.Count > 3)
            {
                _vScroll.Minimum = 0;
                _vScroll.Maximum = lselectedBlades.Count - 3;
                _vScroll.Value = 0;
            }
            else _vScroll.Enabled = false;
            selectedBlades = lselectedBlades;
            multiIp1 = new MultiIp[selectedBlades.Count];
            this.SuspendLayout();
            
            for (int i = 0; i < selectedBlades.Count; i++)
            {
            
                this.multiIp1[i] = new MultiIp();
                // Rows start at y = 3 and each is 115 pixels tall, so row 2 is placed at y = 233.
                this.multiIp1[i].Location = new System.Drawing.Point(3, 3 + 115 * i);
                this.multiIp1[i].Name = String.Format("multiIp{0}", i);
                this.multiIp1[i].Size = new System.Drawing.Size(537, 115);
                this.multiIp1[i].TabIndex = i;
                this.Controls.Add(this.multiIp1[i]);
                }
            
            this.ResumeLayout(false);
        }
        public override void OnActivate()
        {

            // Get IP address partion
            // http://stackoverflow.com/questions/3653009/c-ip-adress-validation
            var subnets = ip.Split(".".ToCharArray(), 4);
            // Get the last chunk of the IP address & move it to an int value
            byte ip3 = 0;
            String singleFirstIPChunks = String.Empty;
            // The first three parts are kept as a prefix only when there are exactly four parts
            // and the last one fits in a byte. Otherwise the prefix stays empty and ip3 stays 0.
            if (subnets.Length == 4 && byte.TryParse(subnets[3], out ip3))
            {
                singleFirstIPChunks = string.Format("{0}.{1}.{2}", subnets[0], subnets[1], subnets[2]);
            }
            Hosts = new List<multiHostsClassTransfer>();
            for (int i = 0; i < multiIp1.Length; i++)
            {
                multiHostsClassTransfer curr = new multiHostsClassTransfer();
                curr.macEth0 = selectedBlades[i].MAC0;
                curr.macEth1 = selectedBlades[i].MAC1;

                curr.blade = new vimPXE.pxeBlade();
                curr.blade.DN = selectedBlades[i].dn;
                curr.blade.GUID = selectedBlades[i].bladeGuid;
                curr.blade.serviceProfileDn = selectedBlades[i].serviceProfileDn;
                curr.blade.UUID = selectedBlades[i].UUID;
                curr.blade.vendor = selectedBlades[i].vendor;

                curr.ipAddress = String.Format("{0}.{1}", singleFirstIPChunks, (ip3 + i));
                curr.subnetMask = mask;

                // For example, a pattern of "esx{0}" with startNumber 5 gives "esx6" for blade 1.
                curr.hostname = String.Format(HostNameGenerator, startNumber + i);
                this.multiIp1[i].macEth0 = selectedBlades[i].MAC0;
                this.multiIp1[i].macEth1 = selectedBlades[i].MAC1;
                this.multiIp1[i].title = selectedBlades[i].dn;

                // If either address fails to parse, the error is logged and the loop stops. Hosts
                // then holds only the blades before the failing one, and the later rows keep their
                // old values.
                try
                {
                    multiIp1[i].ip = System.Net.IPAddress.Parse(curr.ipAddress);
                    multiIp1[i].mask = System.Net.IPAddress.Parse(curr.subnetMask);
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    break; 
                }

                multiIp1[i].hostname = curr.hostname;
                Hosts.Add(curr);
            }
        }

        public override PageValidationResult ValidateData()
        {
            // No check is done here, so leaving the page is never blocked.
            return PageValidationResult.Valid;
        }


        private void _chkMaintenanceMode_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void _vScroll_Scroll(object sender, ScrollEventArgs e)
        {
            int count = 0;
            for (int i = 0; i < multiIp1.Length; i++)
            {
                // Only the three rows from NewValue on are shown, and they are stacked again from
                // the top. For example, NewValue 2 with 5 blades shows rows 2, 3 and 4 at y = 3,
                // 118 and 233.
                if ((i >= e.NewValue) && (i < e.NewValue+3))
                {
                    multiIp1[i].Visible = true;
                    multiIp1[i].Location = new System.Drawing.Point(3, 3 + 115 * count);
                    count++;
                }
                else
                {
                    multiIp1[i].Visible = false;
                }
            }

        }

       
    }
}
