/*
 * Lists the given day's visits that are not canceled, grouped by visit code in ascending order.
 * Each shift gets a count line followed by its clients' names in sorted order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KDC.DomainModel.Common;

namespace DayCare
{
    /// <summary>
    /// The day's visits not canceled, by shift: a line with each shift's count, then its clients.
    /// </summary>
    public partial class TransportReportForm : Form
    {
        public TransportReportForm(DateTime date, List<Visit> visits)
        {
            InitializeComponent();
            Text = "Transport " + DTime.ToMMddyyyy(date, "/");
            List<Visit> day = visits.Where(v => v.Date == date.Date && v.Status != Visit.Statuses.Canceled).ToList();
            // One client lookup covers the whole day; a visit whose client GetList does not return
            // throws KeyNotFoundException below.
            Dictionary<uint, Client> clients = Client.GetList(day.Select(v => (int)v.ClientId).Distinct().ToList(), false).ToDictionary(c => c.Id);
            foreach (var shift in day.GroupBy(v => v.Code).OrderBy(g => g.Key))
            {
                // The count is of visits, so a client with two visits in one shift is counted and
                // listed twice.
                lstTransport.Items.Add(string.Format("Shift {0}: {1}", shift.Key, shift.Count()));
                foreach (string name in shift.Select(v => clients[v.ClientId]).Select(c => c.LastName + ", " + c.FirstName).OrderBy(n => n))
                {
                    lstTransport.Items.Add("    " + name);
                }
            }
        }
    }
}
