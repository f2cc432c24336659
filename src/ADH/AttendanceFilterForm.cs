/*
 * Lets the user tick groups and programs, starting from the ids the given ClientSetFilter already
 * holds. OK writes the ticked ids back into that same filter object, while Cancel leaves it
 * unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DBMapper;
using KDC.DomainModel.Common;

namespace ADH
{
    /// <summary>
    /// Groups and programs to tick; OK fills the filter with the ticked ones.
    /// </summary>
    public partial class AttendanceFilterForm : Form
    {
        ClientSetFilter filter_;

        public AttendanceFilterForm(ClientSetFilter filter)
        {
            InitializeComponent();
            filter_ = filter;
            foreach (var g in Group.Items) clbGroups.Items.Add(new KeyItem(g.Id, g.Name), filter.GroupIds.Contains(g.Id));
            foreach (var p in Billing.MedicaidProvider.All) clbPrograms.Items.Add(new KeyItem(p.DBId, p.FullName), filter.ProgramIds.Contains((int)p.DBId));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // KeyItem keeps ids as int, so group ids are cast back to uint.
            filter_.GroupIds = clbGroups.CheckedItems.Cast<KeyItem>().Select(k => (uint)k.Id).ToList();
            filter_.ProgramIds = clbPrograms.CheckedItems.Cast<KeyItem>().Select(k => k.Id).ToList();
        }
    }
}
