namespace UI {
    partial class AttendanceForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttendanceForm));
            this.gvFooter = new System.Windows.Forms.DataGridView();
            this.gvTable = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button9 = new System.Windows.Forms.Button();
            this.lblGroups = new System.Windows.Forms.Label();
            this.cobGroups = new System.Windows.Forms.ComboBox();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.chkPrintCurrent = new System.Windows.Forms.CheckBox();
            this.button8 = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.lblStateDesc = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.chkAllClients = new System.Windows.Forms.CheckBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cobProgram = new System.Windows.Forms.ComboBox();
            this.cobCancel = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.gvWeekStat = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.visitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateSumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceForCurrentCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsOfVisitsOnWeekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceForSoutheastransToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceForTheKitchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftStatisticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousMonthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextMonthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gvFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTable)).BeginInit();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvWeekStat)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvFooter
            // 
            this.gvFooter.AllowUserToAddRows = false;
            this.gvFooter.AllowUserToDeleteRows = false;
            this.gvFooter.AllowUserToResizeColumns = false;
            this.gvFooter.AllowUserToResizeRows = false;
            this.gvFooter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gvFooter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvFooter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvFooter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvFooter.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvFooter.Location = new System.Drawing.Point(5, 514);
            this.gvFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gvFooter.MultiSelect = false;
            this.gvFooter.Name = "gvFooter";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvFooter.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvFooter.RowHeadersWidth = 51;
            this.gvFooter.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gvFooter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvFooter.Size = new System.Drawing.Size(1361, 66);
            this.gvFooter.TabIndex = 12;
            this.gvFooter.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvFooter_ColumnHeaderMouseDoubleClick);
            // 
            // gvTable
            // 
            this.gvTable.AllowUserToAddRows = false;
            this.gvTable.AllowUserToDeleteRows = false;
            this.gvTable.AllowUserToResizeColumns = false;
            this.gvTable.AllowUserToResizeRows = false;
            this.gvTable.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gvTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvTable.DefaultCellStyle = dataGridViewCellStyle5;
            this.gvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvTable.Location = new System.Drawing.Point(5, 5);
            this.gvTable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gvTable.MultiSelect = false;
            this.gvTable.Name = "gvTable";
            this.gvTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gvTable.RowHeadersWidth = 51;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.gvTable.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gvTable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvTable.Size = new System.Drawing.Size(1361, 500);
            this.gvTable.TabIndex = 3;
            this.gvTable.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTable_CellEnter);
            this.gvTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvTable_CellFormatting);
            this.gvTable.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvTable_CellMouseDoubleClick);
            this.gvTable.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gvTable_CellPainting);
            this.gvTable.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvTable_ColumnHeaderMouseDoubleClick);
            this.gvTable.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTable_RowEnter);
            this.gvTable.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTable_RowLeave);
            this.gvTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvTable_KeyPress);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.lblGroups);
            this.panel1.Controls.Add(this.cobGroups);
            this.panel1.Controls.Add(this.radioButton8);
            this.panel1.Controls.Add(this.chkPrintCurrent);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button10);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.chkAllClients);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cobProgram);
            this.panel1.Controls.Add(this.cobCancel);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.radioButton7);
            this.panel1.Controls.Add(this.radioButton6);
            this.panel1.Controls.Add(this.radioButton5);
            this.panel1.Controls.Add(this.radioButton4);
            this.panel1.Controls.Add(this.radioButton3);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1371, 114);
            this.panel1.TabIndex = 14;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(721, 37);
            this.button9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(81, 25);
            this.button9.TabIndex = 30;
            this.button9.Text = "SOF";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // lblGroups
            // 
            this.lblGroups.AutoSize = true;
            this.lblGroups.Location = new System.Drawing.Point(319, 43);
            this.lblGroups.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(54, 16);
            this.lblGroups.TabIndex = 29;
            this.lblGroups.Text = "Groups:";
            // 
            // cobGroups
            // 
            this.cobGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobGroups.FormattingEnabled = true;
            this.cobGroups.Location = new System.Drawing.Point(379, 38);
            this.cobGroups.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cobGroups.Name = "cobGroups";
            this.cobGroups.Size = new System.Drawing.Size(119, 24);
            this.cobGroups.TabIndex = 28;
            this.cobGroups.SelectedIndexChanged += new System.EventHandler(this.cobGroups_SelectedIndexChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(197, 9);
            this.radioButton8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(24, 26);
            this.radioButton8.TabIndex = 27;
            this.radioButton8.Tag = "4";
            this.radioButton8.Text = "4";
            this.radioButton8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.ActionType_Changed);
            // 
            // chkPrintCurrent
            // 
            this.chkPrintCurrent.AutoSize = true;
            this.chkPrintCurrent.Location = new System.Drawing.Point(479, 14);
            this.chkPrintCurrent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkPrintCurrent.Name = "chkPrintCurrent";
            this.chkPrintCurrent.Size = new System.Drawing.Size(18, 17);
            this.chkPrintCurrent.TabIndex = 25;
            this.chkPrintCurrent.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button8.Location = new System.Drawing.Point(721, 5);
            this.button8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(81, 28);
            this.button8.TabIndex = 26;
            this.button8.Text = "Transport";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblSchedule);
            this.flowLayoutPanel1.Controls.Add(this.lblStateDesc);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(811, 1);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(28, 74);
            this.flowLayoutPanel1.TabIndex = 24;
            // 
            // lblSchedule
            // 
            this.lblSchedule.AutoSize = true;
            this.lblSchedule.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSchedule.Location = new System.Drawing.Point(7, 6);
            this.lblSchedule.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblSchedule.MinimumSize = new System.Drawing.Size(0, 62);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(0, 62);
            this.lblSchedule.TabIndex = 11;
            // 
            // lblStateDesc
            // 
            this.lblStateDesc.AutoSize = true;
            this.lblStateDesc.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStateDesc.Location = new System.Drawing.Point(21, 6);
            this.lblStateDesc.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblStateDesc.Name = "lblStateDesc";
            this.lblStateDesc.Size = new System.Drawing.Size(0, 17);
            this.lblStateDesc.TabIndex = 0;
            // 
            // button4
            // 
            this.button4.Image = global::DayCare.Properties.Resources.print;
            this.button4.Location = new System.Drawing.Point(5, 38);
            this.button4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(35, 32);
            this.button4.TabIndex = 14;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button10
            // 
            this.button10.Image = global::DayCare.Properties.Resources.print;
            this.button10.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button10.Location = new System.Drawing.Point(44, 10);
            this.button10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(35, 28);
            this.button10.TabIndex = 16;
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button7
            // 
            this.button7.Image = global::DayCare.Properties.Resources.print;
            this.button7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button7.Location = new System.Drawing.Point(44, 37);
            this.button7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(35, 32);
            this.button7.TabIndex = 15;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // chkAllClients
            // 
            this.chkAllClients.AutoSize = true;
            this.chkAllClients.Location = new System.Drawing.Point(379, 12);
            this.chkAllClients.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAllClients.Name = "chkAllClients";
            this.chkAllClients.Size = new System.Drawing.Size(84, 20);
            this.chkAllClients.TabIndex = 15;
            this.chkAllClients.Text = "AllClients";
            this.chkAllClients.UseVisualStyleBackColor = true;
            this.chkAllClients.CheckedChanged += new System.EventHandler(this.chkAllClients_CheckedChanged);
            // 
            // button6
            // 
            this.button6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button6.Location = new System.Drawing.Point(577, 5);
            this.button6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(136, 26);
            this.button6.TabIndex = 23;
            this.button6.Text = "Absent MIF/CCNF";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.Location = new System.Drawing.Point(577, 31);
            this.button5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(136, 28);
            this.button5.TabIndex = 22;
            this.button5.Text = "Sign List";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(507, 36);
            this.button2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(63, 28);
            this.button2.TabIndex = 18;
            this.button2.Text = "MSRF";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(507, 2);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(63, 28);
            this.button1.TabIndex = 17;
            this.button1.Text = "SV";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // cobProgram
            // 
            this.cobProgram.FormattingEnabled = true;
            this.cobProgram.Location = new System.Drawing.Point(125, 82);
            this.cobProgram.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cobProgram.Name = "cobProgram";
            this.cobProgram.Size = new System.Drawing.Size(705, 24);
            this.cobProgram.TabIndex = 20;
            this.cobProgram.SelectedIndexChanged += new System.EventHandler(this.cobProgram_SelectedIndexChanged);
            // 
            // cobCancel
            // 
            this.cobCancel.FormattingEnabled = true;
            this.cobCancel.Location = new System.Drawing.Point(189, 39);
            this.cobCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cobCancel.MaxDropDownItems = 20;
            this.cobCancel.Name = "cobCancel";
            this.cobCancel.Size = new System.Drawing.Size(107, 24);
            this.cobCancel.TabIndex = 12;
            this.cobCancel.Visible = false;
            // 
            // button3
            // 
            this.button3.Image = global::DayCare.Properties.Resources.print;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(7, 78);
            this.button3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(111, 32);
            this.button3.TabIndex = 19;
            this.button3.Text = "Attendance";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // radioButton7
            // 
            this.radioButton7.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton7.AutoSize = true;
            this.radioButton7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.radioButton7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.radioButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Teal;
            this.radioButton7.Location = new System.Drawing.Point(87, 38);
            this.radioButton7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(91, 26);
            this.radioButton7.TabIndex = 11;
            this.radioButton7.Tag = "CANCEL";
            this.radioButton7.Text = "Cancellation";
            this.radioButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton7.UseVisualStyleBackColor = false;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.ActionType_Changed);
            // 
            // radioButton6
            // 
            this.radioButton6.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(267, 9);
            this.radioButton6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(43, 26);
            this.radioButton6.TabIndex = 10;
            this.radioButton6.Tag = "DEL";
            this.radioButton6.Text = "DEL";
            this.radioButton6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.ActionType_Changed);
            // 
            // radioButton5
            // 
            this.radioButton5.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton5.AutoSize = true;
            this.radioButton5.BackColor = System.Drawing.Color.Teal;
            this.radioButton5.Checked = true;
            this.radioButton5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.radioButton5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.radioButton5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Teal;
            this.radioButton5.ForeColor = System.Drawing.Color.White;
            this.radioButton5.Location = new System.Drawing.Point(319, 9);
            this.radioButton5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(45, 26);
            this.radioButton5.TabIndex = 8;
            this.radioButton5.TabStop = true;
            this.radioButton5.Tag = "APR";
            this.radioButton5.Text = "APR";
            this.radioButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton5.UseVisualStyleBackColor = false;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.ActionType_Changed);
            // 
            // radioButton4
            // 
            this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(229, 9);
            this.radioButton4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(26, 26);
            this.radioButton4.TabIndex = 7;
            this.radioButton4.Tag = "V";
            this.radioButton4.Text = "V";
            this.radioButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.ActionType_Changed);
            // 
            // radioButton3
            // 
            this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(164, 9);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(24, 26);
            this.radioButton3.TabIndex = 6;
            this.radioButton3.Tag = "3";
            this.radioButton3.Text = "3";
            this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.ActionType_Changed);
            // 
            // radioButton2
            // 
            this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(125, 9);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(24, 26);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.Tag = "2";
            this.radioButton2.Text = "2";
            this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.ActionType_Changed);
            // 
            // radioButton1
            // 
            this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton1.AutoSize = true;
            this.radioButton1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.radioButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.radioButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Teal;
            this.radioButton1.Location = new System.Drawing.Point(87, 9);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(24, 26);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.Tag = "1";
            this.radioButton1.Text = "1";
            this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.ActionType_Changed);
            // 
            // gvWeekStat
            // 
            this.gvWeekStat.AllowUserToAddRows = false;
            this.gvWeekStat.AllowUserToDeleteRows = false;
            this.gvWeekStat.AllowUserToResizeColumns = false;
            this.gvWeekStat.AllowUserToResizeRows = false;
            this.gvWeekStat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gvWeekStat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvWeekStat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gvWeekStat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvWeekStat.DefaultCellStyle = dataGridViewCellStyle9;
            this.gvWeekStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvWeekStat.Location = new System.Drawing.Point(5, 589);
            this.gvWeekStat.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gvWeekStat.MultiSelect = false;
            this.gvWeekStat.Name = "gvWeekStat";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvWeekStat.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.gvWeekStat.RowHeadersWidth = 51;
            this.gvWeekStat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gvWeekStat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvWeekStat.Size = new System.Drawing.Size(1361, 66);
            this.gvWeekStat.TabIndex = 13;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visitsToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.previousMonthToolStripMenuItem,
            this.nextMonthToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1371, 28);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // visitsToolStripMenuItem
            // 
            this.visitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateSumToolStripMenuItem});
            this.visitsToolStripMenuItem.Name = "visitsToolStripMenuItem";
            this.visitsToolStripMenuItem.Size = new System.Drawing.Size(57, 24);
            this.visitsToolStripMenuItem.Text = "Visits";
            this.visitsToolStripMenuItem.Click += new System.EventHandler(this.visitsToolStripMenuItem_Click);
            // 
            // calculateSumToolStripMenuItem
            // 
            this.calculateSumToolStripMenuItem.Name = "calculateSumToolStripMenuItem";
            this.calculateSumToolStripMenuItem.Size = new System.Drawing.Size(141, 26);
            this.calculateSumToolStripMenuItem.Text = "Refresh";
            this.calculateSumToolStripMenuItem.Click += new System.EventHandler(this.calculateSumToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attendanceToolStripMenuItem,
            this.attendanceForCurrentCustomerToolStripMenuItem,
            this.statisticsOfVisitsOnWeekToolStripMenuItem,
            this.attendanceToolStripMenuItem1,
            this.attendanceForSoutheastransToolStripMenuItem,
            this.attendanceForTheKitchenToolStripMenuItem,
            this.shiftStatisticToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(74, 24);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // attendanceToolStripMenuItem
            // 
            this.attendanceToolStripMenuItem.Name = "attendanceToolStripMenuItem";
            this.attendanceToolStripMenuItem.Size = new System.Drawing.Size(341, 26);
            this.attendanceToolStripMenuItem.Text = "Attendance for all customers";
            this.attendanceToolStripMenuItem.Click += new System.EventHandler(this.attendanceToolStripMenuItem_Click);
            // 
            // attendanceForCurrentCustomerToolStripMenuItem
            // 
            this.attendanceForCurrentCustomerToolStripMenuItem.Name = "attendanceForCurrentCustomerToolStripMenuItem";
            this.attendanceForCurrentCustomerToolStripMenuItem.Size = new System.Drawing.Size(341, 26);
            this.attendanceForCurrentCustomerToolStripMenuItem.Text = "Attendance for current customer";
            this.attendanceForCurrentCustomerToolStripMenuItem.Click += new System.EventHandler(this.attendanceForCurrentCustomerToolStripMenuItem_Click);
            // 
            // statisticsOfVisitsOnWeekToolStripMenuItem
            // 
            this.statisticsOfVisitsOnWeekToolStripMenuItem.Name = "statisticsOfVisitsOnWeekToolStripMenuItem";
            this.statisticsOfVisitsOnWeekToolStripMenuItem.Size = new System.Drawing.Size(341, 26);
            this.statisticsOfVisitsOnWeekToolStripMenuItem.Text = "Statistics of visits on month";
            this.statisticsOfVisitsOnWeekToolStripMenuItem.Click += new System.EventHandler(this.statisticsOfVisitsOnWeekToolStripMenuItem_Click);
            // 
            // attendanceToolStripMenuItem1
            // 
            this.attendanceToolStripMenuItem1.Name = "attendanceToolStripMenuItem1";
            this.attendanceToolStripMenuItem1.Size = new System.Drawing.Size(341, 26);
            this.attendanceToolStripMenuItem1.Text = "Attendance by Group \\ Program Filter";
            this.attendanceToolStripMenuItem1.Click += new System.EventHandler(this.attendanceByGroupProgramFilterToolStripMenuItem_Click);
            // 
            // attendanceForSoutheastransToolStripMenuItem
            // 
            this.attendanceForSoutheastransToolStripMenuItem.Name = "attendanceForSoutheastransToolStripMenuItem";
            this.attendanceForSoutheastransToolStripMenuItem.Size = new System.Drawing.Size(341, 26);
            this.attendanceForSoutheastransToolStripMenuItem.Text = "Attendance for Southeastrans";
            this.attendanceForSoutheastransToolStripMenuItem.Click += new System.EventHandler(this.attendanceForSoutheastransToolStripMenuItem_Click);
            // 
            // attendanceForTheKitchenToolStripMenuItem
            // 
            this.attendanceForTheKitchenToolStripMenuItem.Name = "attendanceForTheKitchenToolStripMenuItem";
            this.attendanceForTheKitchenToolStripMenuItem.Size = new System.Drawing.Size(341, 26);
            this.attendanceForTheKitchenToolStripMenuItem.Text = "Attendance for the Kitchen";
            this.attendanceForTheKitchenToolStripMenuItem.Click += new System.EventHandler(this.attendanceForTheKitchenToolStripMenuItem_Click);
            // 
            // shiftStatisticToolStripMenuItem
            // 
            this.shiftStatisticToolStripMenuItem.Name = "shiftStatisticToolStripMenuItem";
            this.shiftStatisticToolStripMenuItem.Size = new System.Drawing.Size(341, 26);
            this.shiftStatisticToolStripMenuItem.Text = "Shift Statistic";
            this.shiftStatisticToolStripMenuItem.Click += new System.EventHandler(this.shiftStatisticToolStripMenuItem_Click);
            // 
            // previousMonthToolStripMenuItem
            // 
            this.previousMonthToolStripMenuItem.Name = "previousMonthToolStripMenuItem";
            this.previousMonthToolStripMenuItem.Size = new System.Drawing.Size(125, 24);
            this.previousMonthToolStripMenuItem.Text = "Previous Month";
            this.previousMonthToolStripMenuItem.Click += new System.EventHandler(this.previousMonthToolStripMenuItem_Click);
            // 
            // nextMonthToolStripMenuItem
            // 
            this.nextMonthToolStripMenuItem.Name = "nextMonthToolStripMenuItem";
            this.nextMonthToolStripMenuItem.Size = new System.Drawing.Size(101, 24);
            this.nextMonthToolStripMenuItem.Text = "Next Month";
            this.nextMonthToolStripMenuItem.Click += new System.EventHandler(this.nextMonthToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvWeekStat, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gvTable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gvFooter, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 142);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1371, 660);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // AttendanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1371, 802);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "AttendanceForm";
            this.Text = "AttendanceForm1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AttendanceForm1_Load);
            this.Resize += new System.EventHandler(this.AttendanceForm1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gvFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTable)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvWeekStat)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gvTable;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem visitsToolStripMenuItem;
        private System.Windows.Forms.DataGridView gvFooter;
        private System.Windows.Forms.ToolStripMenuItem calculateSumToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.ComboBox cobCancel;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView gvWeekStat;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ComboBox cobProgram;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.CheckBox chkAllClients;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox chkPrintCurrent;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblSchedule;
        private System.Windows.Forms.Label lblStateDesc;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceForCurrentCustomerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticsOfVisitsOnWeekToolStripMenuItem;
        private System.Windows.Forms.ComboBox cobGroups;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.ToolStripMenuItem attendanceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem previousMonthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextMonthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceForSoutheastransToolStripMenuItem;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.ToolStripMenuItem attendanceForTheKitchenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftStatisticToolStripMenuItem;
    }
}
