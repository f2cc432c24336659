using System;
using System.Data;
using System.Windows.Forms;

namespace Reports
{
    /// <summary>
    /// The report window: the title over a read-only grid.
    /// </summary>
    public partial class ReportForm : Form
    {
        public ReportForm(string title, DataTable table)
        {
            InitializeComponent();
            Text = title;
            lblTitle.Text = title;
            gvReport.DataSource = table;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            gvReport.AutoResizeColumns();
        }
    }
}
