namespace UI {
    partial class DayOfVisits {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lvVisits = new System.Windows.Forms.ListView();
            this.chClient = new System.Windows.Forms.ColumnHeader();
            this.chCode = new System.Windows.Forms.ColumnHeader();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvVisits
            // 
            this.lvVisits.CheckBoxes = true;
            this.lvVisits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chClient,
            this.chCode,
            this.chStatus});
            this.lvVisits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvVisits.FullRowSelect = true;
            this.lvVisits.Name = "lvVisits";
            this.lvVisits.TabIndex = 0;
            this.lvVisits.View = System.Windows.Forms.View.Details;
            this.lvVisits.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvVisits_ItemChecked);
            // 
            // chClient
            // 
            this.chClient.Text = "Client";
            this.chClient.Width = 220;
            // 
            // chCode
            // 
            this.chCode.Text = "Code";
            // 
            // chStatus
            // 
            this.chStatus.Text = "Status";
            this.chStatus.Width = 90;
            // 
            // DayOfVisits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.lvVisits);
            this.Name = "DayOfVisits";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sign list";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvVisits;
        private System.Windows.Forms.ColumnHeader chClient;
        private System.Windows.Forms.ColumnHeader chCode;
        private System.Windows.Forms.ColumnHeader chStatus;
    }
}
