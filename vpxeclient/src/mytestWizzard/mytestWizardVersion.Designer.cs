namespace vpxeclient.mytestWizzard
{
    partial class mytestWizardVersion
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonAutoInst = new System.Windows.Forms.RadioButton();
            this.radioButtonRestore = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonDiskless = new System.Windows.Forms.RadioButton();
            this.radioButtonManualInst = new System.Windows.Forms.RadioButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.listBoxBuild = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonAutoInst
            // 
            this.radioButtonAutoInst.AutoSize = true;
            this.radioButtonAutoInst.Location = new System.Drawing.Point(6, 69);
            this.radioButtonAutoInst.Name = "radioButtonAutoInst";
            this.radioButtonAutoInst.Size = new System.Drawing.Size(125, 17);
            this.radioButtonAutoInst.TabIndex = 13;
            this.radioButtonAutoInst.Text = "Automatic Installation";
            this.radioButtonAutoInst.UseVisualStyleBackColor = true;
            // 
            // radioButtonRestore
            // 
            this.radioButtonRestore.AutoSize = true;
            this.radioButtonRestore.Location = new System.Drawing.Point(6, 44);
            this.radioButtonRestore.Name = "radioButtonRestore";
            this.radioButtonRestore.Size = new System.Drawing.Size(62, 17);
            this.radioButtonRestore.TabIndex = 13;
            this.radioButtonRestore.Text = "Restore";
            this.radioButtonRestore.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonAutoInst);
            this.groupBox2.Controls.Add(this.radioButtonRestore);
            this.groupBox2.Controls.Add(this.radioButtonDiskless);
            this.groupBox2.Controls.Add(this.radioButtonManualInst);
            this.groupBox2.Location = new System.Drawing.Point(271, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(135, 125);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Installation mode";
            // 
            // radioButtonDiskless
            // 
            this.radioButtonDiskless.AutoSize = true;
            this.radioButtonDiskless.Checked = true;
            this.radioButtonDiskless.Location = new System.Drawing.Point(6, 23);
            this.radioButtonDiskless.Name = "radioButtonDiskless";
            this.radioButtonDiskless.Size = new System.Drawing.Size(64, 17);
            this.radioButtonDiskless.TabIndex = 13;
            this.radioButtonDiskless.TabStop = true;
            this.radioButtonDiskless.Text = "Diskless";
            this.radioButtonDiskless.UseVisualStyleBackColor = true;
            // 
            // radioButtonManualInst
            // 
            this.radioButtonManualInst.AutoSize = true;
            this.radioButtonManualInst.Location = new System.Drawing.Point(6, 90);
            this.radioButtonManualInst.Name = "radioButtonManualInst";
            this.radioButtonManualInst.Size = new System.Drawing.Size(113, 17);
            this.radioButtonManualInst.TabIndex = 13;
            this.radioButtonManualInst.Text = "Manual Installation";
            this.radioButtonManualInst.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(73, 78);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(351, 39);
            this.textBox2.TabIndex = 9;
            this.textBox2.Text = "Configure your VMware ESX Server to create and provide automated installation ser" +
                "vices";
            // 
            // listBoxBuild
            // 
            this.listBoxBuild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxBuild.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxBuild.FormattingEnabled = true;
            this.listBoxBuild.ItemHeight = 14;
            this.listBoxBuild.Location = new System.Drawing.Point(3, 16);
            this.listBoxBuild.Name = "listBoxBuild";
            this.listBoxBuild.Size = new System.Drawing.Size(194, 172);
            this.listBoxBuild.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(603, 384);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Welcome";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listBoxBuild);
            this.groupBox3.Location = new System.Drawing.Point(54, 122);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 195);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "VMware Version";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::vpxeclient.Properties.Resources.anaconda;
            this.pictureBox1.Location = new System.Drawing.Point(6, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 43);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // mytestWizardVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "mytestWizardVersion";
            this.Size = new System.Drawing.Size(603, 384);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        private System.Windows.Forms.RadioButton radioButtonAutoInst;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton radioButtonRestore;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonDiskless;
        private System.Windows.Forms.RadioButton radioButtonManualInst;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ListBox listBoxBuild;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;

    }
}
