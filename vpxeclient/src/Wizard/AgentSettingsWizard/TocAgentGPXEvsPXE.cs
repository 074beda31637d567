/*
 * Provides the agent settings wizard page that chooses between PXE and GPXE and holds the HTTP, PB
 * and DD port numbers. On its first activation it copies these values from the owning
 * FormAgentSettingsWizard's AgentSettings into the controls; later activations return at once,
 * keeping the user's edits. The HTTP port box is enabled only while GPXE is selected, kept in step
 * by the GPXE setter and the PXE radio's change handler. Validation always accepts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using System.ComponentModel;

namespace vpxeclient.Wizard.AgentSettingsWizard
{
	public class TocAgentGPXEvsPXE: TocWzPage
	{
        private System.ComponentModel.IContainer components;


        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox _txtHTTPPort;
        private System.Windows.Forms.TextBox _txtPBPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox _grpTFTPSetting;
        private System.Windows.Forms.RadioButton _rbGPXE;
        private System.Windows.Forms.RadioButton _rbPXE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _txtDDPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        /// False until the first OnActivate has loaded the settings, which keeps re-activation from
        /// overwriting edits.
        /// </summary>
        bool initDone;

        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._txtDDPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtHTTPPort = new System.Windows.Forms.TextBox();
            this._txtPBPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._grpTFTPSetting = new System.Windows.Forms.GroupBox();
            this._rbGPXE = new System.Windows.Forms.RadioButton();
            this._rbPXE = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1.SuspendLayout();
            this._grpTFTPSetting.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._txtDDPort);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this._txtHTTPPort);
            this.groupBox1.Controls.Add(this._txtPBPort);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 112);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ports";
            // 
            // _txtDDPort
            // 
            this._txtDDPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._txtDDPort.Location = new System.Drawing.Point(48, 77);
            this._txtDDPort.Name = "_txtDDPort";
            this._txtDDPort.Size = new System.Drawing.Size(98, 21);
            this._txtDDPort.TabIndex = 25;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label4.Location = new System.Drawing.Point(14, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "DD";
            // 
            // _txtHTTPPort
            // 
            this._txtHTTPPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._txtHTTPPort.Location = new System.Drawing.Point(48, 23);
            this._txtHTTPPort.Name = "_txtHTTPPort";
            this._txtHTTPPort.Size = new System.Drawing.Size(98, 21);
            this._txtHTTPPort.TabIndex = 10;
            // 
            // _txtPBPort
            // 
            this._txtPBPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._txtPBPort.Location = new System.Drawing.Point(48, 49);
            this._txtPBPort.Name = "_txtPBPort";
            this._txtPBPort.Size = new System.Drawing.Size(98, 21);
            this._txtPBPort.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.Location = new System.Drawing.Point(13, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Http:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(14, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "PB";
            // 
            // _grpTFTPSetting
            // 
            this._grpTFTPSetting.Controls.Add(this._rbGPXE);
            this._grpTFTPSetting.Controls.Add(this._rbPXE);
            this._grpTFTPSetting.Controls.Add(this.label3);
            this._grpTFTPSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grpTFTPSetting.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._grpTFTPSetting.Location = new System.Drawing.Point(0, 0);
            this._grpTFTPSetting.Name = "_grpTFTPSetting";
            this._grpTFTPSetting.Size = new System.Drawing.Size(500, 130);
            this._grpTFTPSetting.TabIndex = 19;
            this._grpTFTPSetting.TabStop = false;
            this._grpTFTPSetting.Text = "GPXE/PXE";
            // 
            // _rbGPXE
            // 
            this._rbGPXE.AutoSize = true;
            this._rbGPXE.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._rbGPXE.Location = new System.Drawing.Point(16, 87);
            this._rbGPXE.Name = "_rbGPXE";
            this._rbGPXE.Size = new System.Drawing.Size(202, 17);
            this._rbGPXE.TabIndex = 9;
            this._rbGPXE.Text = "Use GPXE    (BOOTP + TFTP + HTTP)";
            this._rbGPXE.UseVisualStyleBackColor = true;
            // 
            // _rbPXE
            // 
            this._rbPXE.AutoSize = true;
            this._rbPXE.Checked = true;
            this._rbPXE.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._rbPXE.Location = new System.Drawing.Point(16, 48);
            this._rbPXE.Name = "_rbPXE";
            this._rbPXE.Size = new System.Drawing.Size(165, 17);
            this._rbPXE.TabIndex = 9;
            this._rbPXE.TabStop = true;
            this._rbPXE.Text = "Use PXE       (BOOTP + TFTP)";
            this._rbPXE.UseVisualStyleBackColor = true;
            this._rbPXE.CheckedChanged += new System.EventHandler(this._rbPXE_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label3.Location = new System.Drawing.Point(13, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(326, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "To deploy use PXE (BOOTP+ TFTP) or GPXE (BOOTP+TFTP+HTTP)";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._grpTFTPSetting);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(500, 400);
            this.splitContainer1.SplitterDistance = 130;
            this.splitContainer1.TabIndex = 21;
            // 
            // TocAgentGPXEvsPXE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocAgentGPXEvsPXE";
            this.Size = new System.Drawing.Size(500, 400);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._grpTFTPSetting.ResumeLayout(false);
            this._grpTFTPSetting.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Leaves mTitle, mSubtitle, mTocEntry and mWizard at their defaults; OnActivate casts
		/// mWizard and needs the other constructor.
		/// </summary>
		public TocAgentGPXEvsPXE()
		{
            InitializeComponent();
		}

        public TocAgentGPXEvsPXE(TocWizard myBoss)
        {

            InitializeComponent();

            mTitle = "Change Agent Settings";
            mSubtitle = "GPXE vs PXE";
            mTocEntry = "GPXE/PXE";
            mWizard = myBoss;


        }

        #region Properties
        /// <summary>
        /// Convert.ToInt32 throws a FormatException on empty or non-numeric text, and ValidateData
        /// does not check the boxes, so a bad entry only surfaces when a port getter is read.
        /// </summary>
        public int DDHostPort
        {
            get { return Convert.ToInt32(_txtDDPort.Text); }
            set { _txtDDPort.Text = value.ToString(); }
        }
        public bool GPXE
        {
            get { return _rbGPXE.Checked; }
            set
            {
                _rbGPXE.Checked = value;
                _txtHTTPPort.Enabled = value;
            }
        }
        public int HTTPPort
        {
            get { return Convert.ToInt32(_txtHTTPPort.Text); }
            set { _txtHTTPPort.Text = value.ToString(); }
        }
        public int PBHostPort
        {
            get { return Convert.ToInt32(_txtPBPort.Text); }
            set { _txtPBPort.Text = value.ToString(); }
        }

        #endregion

        #region methods
        public override void OnActivate()
        {

            if (initDone) return;

            // mWizard must be a FormAgentSettingsWizard; otherwise the cast throws an
            // InvalidCastException.
            HTTPPort = ((FormAgentSettingsWizard)mWizard).AgentSettings.HTTPPort;
            PBHostPort = ((FormAgentSettingsWizard)mWizard).AgentSettings.PBHostPort;
            GPXE = ((FormAgentSettingsWizard)mWizard).AgentSettings.GPXEvsPXE;
            DDHostPort = ((FormAgentSettingsWizard)mWizard).AgentSettings.DDHostPort;

            initDone = true;

        }

        public override PageValidationResult ValidateData()
        {
            return PageValidationResult.Valid;
        }


        /// <summary>
        /// Wired only to the PXE radio; selecting either radio changes PXE's checked state, so this
        /// one handler covers both directions.
        /// </summary>
        private void _rbPXE_CheckedChanged(object sender, EventArgs e)
        {
            _txtHTTPPort.Enabled = GPXE;
        }
        #endregion
    }
}
