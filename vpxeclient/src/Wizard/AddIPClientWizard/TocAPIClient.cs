/*
 * A wizard page that shows one API client's GUID code, name, IP address and enabled flag, loaded
 * from the owning FormAddAPIClientWizard's apiClient each time the page is activated. The four
 * public properties wrap the page's controls, the copy button puts the GUID text on the clipboard,
 * and ValidateData accepts the page as it stands.
 */
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AddIPClientWizard
{
	public class TocAPIClient : TocWzPage
	{
		#region Controles
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox _txtName;
		private System.Windows.Forms.TextBox _txtGuidCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox _chkEnabled;
		private System.Windows.Forms.Button _btnCopy;
		private IPAddressEdit _ipAddress;
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Source generado por el Diseñador de Windows Forms
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TocAPIClient));
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._txtGuidCode = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this._chkEnabled = new System.Windows.Forms.CheckBox();
			this._txtName = new System.Windows.Forms.TextBox();
			this._ipAddress = new IPAddressEdit();
			this._btnCopy = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
            
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Address:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._btnCopy);
			this.groupBox1.Controls.Add(this._ipAddress);
			this.groupBox1.Controls.Add(this._txtGuidCode);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this._chkEnabled);
			this.groupBox1.Controls.Add(this._txtName);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new System.Drawing.Point(8, 17);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(477, 134);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// txtGuidCode
			// 
			this._txtGuidCode.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this._txtGuidCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtGuidCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._txtGuidCode.Location = new System.Drawing.Point(95, 17);
			this._txtGuidCode.Name = "_txtGuidCode";
			this._txtGuidCode.Size = new System.Drawing.Size(282, 14);
			this._txtGuidCode.TabIndex = 0;
			this._txtGuidCode.Text = "-----------------------------";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "GUID Code:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 60);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(38, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Name:";
			// 
			// chkEnabled
			// 
			this._chkEnabled.AutoSize = true;
			this._chkEnabled.Checked = true;
			this._chkEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this._chkEnabled.Location = new System.Drawing.Point(361, 84);
			this._chkEnabled.Name = "_chkEnabled";
			this._chkEnabled.Size = new System.Drawing.Size(64, 17);
			this._chkEnabled.TabIndex = 3;
			this._chkEnabled.Text = "Enabled";
			this._chkEnabled.UseVisualStyleBackColor = true;
			// 
			// txtName
			// 
			this._txtName.Location = new System.Drawing.Point(95, 52);
			this._txtName.Name = "_txtName";
			this._txtName.Size = new System.Drawing.Size(213, 21);
			this._txtName.TabIndex = 1;
			// 
			// ipAddress
			// 
			this._ipAddress.BackColor = System.Drawing.Color.White;
			this._ipAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._ipAddress.ErrorColor = System.Drawing.Color.Red;
			this._ipAddress.ipAddress = ((System.Net.IPAddress)(resources.GetObject("_ipAddress.ipAddress")));
			this._ipAddress.Location = new System.Drawing.Point(95, 84);
			this._ipAddress.Name = "_ipAddress";
			this._ipAddress.Size = new System.Drawing.Size(148, 24);
			this._ipAddress.TabIndex = 2;
			// 
			// btnCopy
			// 
			this._btnCopy.Location = new System.Drawing.Point(383, 12);
			this._btnCopy.Name = "_btnCopy";
			this._btnCopy.Size = new System.Drawing.Size(75, 41);
			this._btnCopy.TabIndex = 4;
			this._btnCopy.Text = "Copy To Clipboard";
			this._btnCopy.UseVisualStyleBackColor = true;
			this._btnCopy.Click += new System.EventHandler(this.button1_Click);
			// 
			// TocIPClient
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "TocIPClient";
			this.Size = new System.Drawing.Size(573, 400);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public TocAPIClient()
		{
			//
			// Requerido para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
		}
		/// <summary>
		/// OnActivate casts mWizard to FormAddAPIClientWizard, so myBoss must be that wizard type
		/// for activation to load data.
		/// </summary>
		public TocAPIClient(TocWizard myBoss)
		{
			//
			// Requerido para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			mTitle    = "Create IP Client";
			mSubtitle = "Create IP Client";
			mTocEntry = "Create";
			mWizard   = myBoss;
		}
			
		/// <summary>
		/// Reads through the edit control's IPAddress object but writes through its AddressString
		/// text.
		/// </summary>
		public string ipAddress
		{
			get { return _ipAddress.ipAddress.ToString(); }
			set { _ipAddress.AddressString =   value; }
		}
		public string GuidCode
		{
			get { return _txtGuidCode.Text; }
			set { _txtGuidCode.Text =   value; }
		}
		
		public string ClientName
		{
			get { return _txtName.Text; }
			set { _txtName.Text =   value; }
		}
		
		public bool enabled
		{
			get { return this._chkEnabled.Checked; }
			set { this._chkEnabled.Checked = value;     }
		}

		// Esto es llamado cuando la página es activada.
		public override void OnActivate( ) 
		{
			// All four fields are overwritten from the wizard's apiClient on every activation, so
			// edits made on this page are replaced when it is shown again.
			this.enabled = ((FormAddAPIClientWizard)this.mWizard).apiClient.enabled;
			this.GuidCode = ((FormAddAPIClientWizard)this.mWizard).apiClient.Guid.ToString();
			this.ipAddress = ((FormAddAPIClientWizard)this.mWizard).apiClient.ipAddress;
			this.ClientName = ((FormAddAPIClientWizard)this.mWizard).apiClient.name;;
		}

		public override PageValidationResult ValidateData( )
		{
			// No checks are made here; this page reports Valid whatever the fields contain.
			return PageValidationResult.Valid;
		}

		private void button1_Click( object sender, System.EventArgs e )
		{
			// Copies whatever the GUID box holds, which is the dashed placeholder from
			// InitializeComponent until OnActivate has filled it.
			System.Windows.Forms.Clipboard.SetText(GuidCode);
		}
	}
}
