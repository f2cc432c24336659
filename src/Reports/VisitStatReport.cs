/*
 * Counts the month's visits per client by status. The constructor keeps the month's visits of the
 * listed clients, canceled ones included, and sorts the clients by full name. Table adds a row per
 * client in that order, then a row over all kept visits.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using KDC.DomainModel.Cloud.Common;

namespace Reports
{
    /// <summary>
    /// Per client, the month's planned, visited and canceled visits and their total; then a totals
    /// row.
    /// </summary>
    public class VisitStatReport : Report
    {
        int year_, month_;
        List<ADHClientInfo> clients_;
        List<Visit> visits_;

        public VisitStatReport(int year, int month, List<ADHClientInfo> clients, List<Visit> visits)
        {
            year_ = year;
            month_ = month;
            // A client with no visits in the month still gets a row of zeros. A client listed
            // twice gets two rows, while the totals row counts the shared visits once.
            clients_ = clients.OrderBy(c => c.FullName).ToList();
            visits_ = InMonth(visits, year, month).Where(v => clients.Any(c => c.ClientId == v.ClientId)).ToList();
        }

        public override string Title
        {
            get { return string.Format("Statistics of visits {0:00}/{1}", month_, year_); }
        }

        public override DataTable Table()
        {
            DataTable t = NewTable("Client", "Planned", "Visited", "Canceled", "Total");
            foreach (ADHClientInfo c in clients_) Add(t, c.FullName, visits_.Where(v => v.ClientId == c.ClientId).ToList());
            // The totals row counts every kept visit, not the sum of the client rows.
            Add(t, "Total", visits_);
            return t;
        }

        /// <summary>
        /// The row's values follow the column order given to NewTable. The last column counts the
        /// visits whatever their status.
        /// </summary>
        static void Add(DataTable t, string name, List<Visit> visits)
        {
            t.Rows.Add(name, visits.Count(v => v.Status == Visit.Statuses.Planned), visits.Count(v => v.Status == Visit.Statuses.Visited),
                visits.Count(v => v.Status == Visit.Statuses.Canceled), visits.Count);
        }
    }
}
