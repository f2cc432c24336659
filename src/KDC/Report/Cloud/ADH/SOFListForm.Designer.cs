namespace KDC.Report.Cloud.ADH
{
    partial class SOFListForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gvSOF = new System.Windows.Forms.DataGridView();
            this.colClient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSigned = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpires = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpired = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvSOF)).BeginInit();
            this.SuspendLayout();
            // 
            // gvSOF
            // 
            this.gvSOF.AllowUserToAddRows = false;
            this.gvSOF.AllowUserToDeleteRows = false;
            this.gvSOF.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colClient,
            this.colSigned,
            this.colExpires,
            this.colExpired});
            this.gvSOF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSOF.Name = "gvSOF";
            this.gvSOF.ReadOnly = true;
            this.gvSOF.RowHeadersVisible = false;
            this.gvSOF.TabIndex = 0;
            // 
            // colClient
            // 
            this.colClient.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colClient.HeaderText = "Client";
            this.colClient.Name = "colClient";
            // 
            // colSigned
            // 
            this.colSigned.HeaderText = "Signed";
            this.colSigned.Name = "colSigned";
            // 
            // colExpires
            // 
            this.colExpires.HeaderText = "Expires";
            this.colExpires.Name = "colExpires";
            // 
            // colExpired
            // 
            this.colExpired.HeaderText = "";
            this.colExpired.Name = "colExpired";
            // 
            // SOFListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 480);
            this.Controls.Add(this.gvSOF);
            this.Name = "SOFListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Signature on File";
            ((System.ComponentModel.ISupportInitialize)(this.gvSOF)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gvSOF;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSigned;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpires;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpired;
    }
}
