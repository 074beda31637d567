namespace vpxeclient.Wizard.HostWizard
{
    partial class TocAddMode
    {
        private System.ComponentModel.IContainer components = null;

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
            this._radioSingle = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._radioMulti = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _radioSingle
            // 
            this._radioSingle.AutoSize = true;
            this._radioSingle.Checked = true;
            this._radioSingle.Location = new System.Drawing.Point(166, 158);
            this._radioSingle.Name = "_radioSingle";
            this._radioSingle.Size = new System.Drawing.Size(79, 17);
            this._radioSingle.TabIndex = 0;
            this._radioSingle.TabStop = true;
            this._radioSingle.Text = "Single Host";
            this._radioSingle.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._radioMulti);
            this.groupBox1.Controls.Add(this._radioSingle);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(872, 408);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add Mode";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Choose if you want add a single host or different hosts with the same characteristic.\r\n";
            // 
            // _radioMulti
            // 
            this._radioMulti.AutoSize = true;
            this._radioMulti.Location = new System.Drawing.Point(166, 190);
            this._radioMulti.Name = "_radioMulti";
            this._radioMulti.Size = new System.Drawing.Size(77, 17);
            this._radioMulti.TabIndex = 1;
            this._radioMulti.Text = "Multi Hosts";
            this._radioMulti.UseVisualStyleBackColor = true;
            // 
            // TocAddMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocAddMode";
            this.Size = new System.Drawing.Size(872, 408);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RadioButton _radioSingle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton _radioMulti;
    }
}
