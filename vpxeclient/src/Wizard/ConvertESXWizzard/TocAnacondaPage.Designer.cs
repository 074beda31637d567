namespace vpxeclient.Wizard.ConvertESXWizzard
{
    partial class TocAnacondaPage
    {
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._AnacondaEditor = new vpxeclient.Editor.AdvancedTextEditorControl.AdvancedTextEditor();
            this.SuspendLayout();
            // 
            // _AnacondaEditor
            // 
            this._AnacondaEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._AnacondaEditor.Location = new System.Drawing.Point(0, 0);
            this._AnacondaEditor.Name = "_AnacondaEditor";
            this._AnacondaEditor.SaveCloseVisible = false;
            this._AnacondaEditor.Size = new System.Drawing.Size(535, 437);
            this._AnacondaEditor.TabIndex = 3;
            // 
            // TocAnacondaPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._AnacondaEditor);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocAnacondaPage";
            this.Size = new System.Drawing.Size(535, 437);
            this.ResumeLayout(false);

        }

        #endregion
        private vpxeclient.Editor.AdvancedTextEditorControl.AdvancedTextEditor _AnacondaEditor;





    }
}
