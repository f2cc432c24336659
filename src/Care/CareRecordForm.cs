/*
 * Shows one row per visit of the given client in the month of the given date, each with any care
 * note already stored for that date. Save writes every row's note back to care_records in a single
 * transaction. Each row's Tag holds its visit date, which is the date key used when saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using KDC.DomainModel.Common;

namespace Care
{
    /// <summary>
    /// The client's visits of the month, a care note per visit day, kept in care_records.
    /// </summary>
    public partial class CareRecordForm : Form
    {
        Client client_;

        public CareRecordForm(DateTime date, Client client, List<Visit> visits)
        {
            InitializeComponent();
            client_ = client;
            Text = "Care record: " + client.LastName + ", " + client.FirstName;
            // First and last day of the month: for 14 Feb 2026, from is 1 Feb and to is 1 Mar
            // minus one day, 28 Feb.
            DateTime from = new DateTime(date.Year, date.Month, 1), to = from.AddMonths(1).AddDays(-1);
            Dictionary<DateTime, string> notes = new Dictionary<DateTime, string>();
            // A NULL note reads as empty text; notes are keyed by exact DateTime, so a visit finds
            // its note only with the same value.
            using (IDataReader r = SqlMacros.QueryCommand("select date, note from care_records where client_id = @p0 and date >= @p1 and date <= @p2",
                DBUtils.OpenConnection, null, client.Id, from, to).ExecuteReader())
            {
                while (r.Read()) notes[r.GetDateTime(0)] = r.IsDBNull(1) ? "" : r.GetString(1);
            }
            foreach (Visit v in visits.Where(x => x.ClientId == client.Id && x.Date >= from && x.Date <= to).OrderBy(x => x.Date))
            {
                int row = gvNotes.Rows.Add(DTime.ToMMddyyyy(v.Date, "/"), v.Code, notes.ContainsKey(v.Date) ? notes[v.Date] : "");
                gvNotes.Rows[row].Tag = v.Date;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            IDbConnection cn = DBUtils.OpenConnection;
            IDbTransaction tr = DBUtils.BeginTransaction(cn);
            string errmsg = "";
            bool ok = true;
            foreach (DataGridViewRow row in gvNotes.Rows)
            {
                // The && stops running queries after the first failure; Convert.ToString turns an
                // empty cell into empty text.
                ok = ok && Sql.ExecuteOnRow(SqlMacros.QueryCommand("replace into care_records(client_id, date, note) values(@p0, @p1, @p2)",
                    cn, tr, client_.Id, row.Tag, Convert.ToString(row.Cells[colNote.Index].Value)), ref errmsg);
            }
            if (ok)
            {
                tr.Commit();
            }
            else
            {
                // Nothing is kept if any row fails, and the error text is shown.
                tr.Rollback();
                MessageBox.Show(errmsg);
            }
        }
    }
}
