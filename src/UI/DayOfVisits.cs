using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using KDC.DomainModel.Cloud.Common;

namespace UI {
    public delegate void ChangeVisitEvent(Visit v);

    /// <summary>
    /// The day's sign list: the clients of the group selection with a visit that day not canceled.
    /// Ticking a client signs the visit in (Visited), clearing it sets it back to Planned.
    /// </summary>
    public partial class DayOfVisits : Form {
        public event ChangeVisitEvent ChangeVisit;
        private bool loading_ = true;

        /// <summary>
        /// groupId &gt; 0 keeps that group, &lt; 0 every group but it, 0 every client.
        /// </summary>
        public DayOfVisits(DateTime day, List<ADHClientInfo> clients, int groupId) {
            InitializeComponent();
            Text = "Sign list " + DTime.ToMMddyyyy(day, "/");
            List<ADHClientInfo> list = clients.Where(c => groupId == 0 || (groupId > 0 ? c.GroupId == groupId : c.GroupId != -groupId)).OrderBy(c => c.FullName).ToList();
            List<Visit> visits = Visit.LoadList(day, day, DBUtils.OpenConnection, list.Select(c => c.ClientId).ToList());
            foreach (var c in list) {
                foreach (var v in visits.Where(x => x.ClientId == c.ClientId && x.Status != Visit.Statuses.Canceled)) {
                    ListViewItem item = new ListViewItem(new[] { c.FullName, v.Code, v.Status.ToString() });
                    item.Tag = v;
                    item.Checked = v.Status == Visit.Statuses.Visited;
                    lvVisits.Items.Add(item);
                }
            }
            loading_ = false;
        }

        private void lvVisits_ItemChecked(object sender, ItemCheckedEventArgs e) {
            if (loading_) return;
            Visit v = (Visit)e.Item.Tag;
            Visit.Statuses status = e.Item.Checked ? Visit.Statuses.Visited : Visit.Statuses.Planned;
            if (v.Status == status) return;
            IDbConnection cn = DBUtils.OpenConnection;
            IDbTransaction tr = DBUtils.BeginTransaction(cn);
            string errmsg = "";
            if (v.UpdateStatus(v.Code, status, cn, tr, ref errmsg)) {
                tr.Commit();
                e.Item.SubItems[2].Text = status.ToString();
                if (ChangeVisit != null) ChangeVisit(v);
            } else {
                tr.Rollback();
                MessageBox.Show(errmsg);
            }
        }
    }
}
