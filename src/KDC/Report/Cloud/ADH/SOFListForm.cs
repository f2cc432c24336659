/*
 * Fills the read-only grid once, at construction, with one row per signature-on-file record, in
 * the order the service returns them.
 */
using System.Drawing;
using System.Windows.Forms;
using KDC.DomainModel.Cloud.ADH;

namespace KDC.Report.Cloud.ADH
{
    /// <summary>
    /// The signature-on-file records; expired ones are marked in red.
    /// </summary>
    public partial class SOFListForm : Form
    {
        public SOFListForm(SOFService service)
        {
            InitializeComponent();
            foreach (SOFRecord r in service.GetRecords())
            {
                // A missing expiry leaves an empty cell. Rows.Add returns the new row's index,
                // which the next line uses to colour that row.
                int row = gvSOF.Rows.Add(r.ClientName, DTime.ToMMddyyyy(r.Signed, "/"), r.Expires == null ? "" : DTime.ToMMddyyyy(r.Expires.Value, "/"), r.Expired ? "expired" : "");
                if (r.Expired) gvSOF.Rows[row].DefaultCellStyle.ForeColor = Color.Red;
            }
        }
    }
}
