/*
 * Lists one day's canceled visits as client name, visit code and the reason looked up by that
 * code, sorted by name. Both report classes key names by client id. The transportation variant
 * only builds that dictionary from ADH clients' full names and changes the title.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using KDC.DomainModel.Cloud.Common;
using KDC.DomainModel.Common;

namespace Reports
{
    /// <summary>
    /// The day's canceled visits: client and reason.
    /// </summary>
    public class CancelReport : Report
    {
        Dictionary<uint, string> names_;
        List<Visit> visits_;
        protected DateTime date_;

        /// <summary>
        /// Names are "last, first". Duplicate client ids would make ToDictionary throw.
        /// </summary>
        public CancelReport(List<Client> clients, List<Visit> visits, DateTime date)
            : this(clients.ToDictionary(c => c.Id, c => c.LastName + ", " + c.FirstName), visits, date)
        {
        }

        protected CancelReport(Dictionary<uint, string> names, List<Visit> visits, DateTime date)
        {
            names_ = names;
            visits_ = visits;
            // Only the calendar date is kept, both for the title and for matching visit dates.
            date_ = date.Date;
        }

        public override string Title
        {
            get { return "Canceled visits " + DTime.ToMMddyyyy(date_, "/"); }
        }

        public override DataTable Table()
        {
            DataTable t = NewTable("Client", "Code", "Reason");
            // Visits whose client is not in the dictionary are skipped, so the names_ lookup below
            // always finds a key.
            foreach (var row in visits_.Where(v => v.Date == date_ && v.Status == Visit.Statuses.Canceled && names_.ContainsKey(v.ClientId))
                .Select(v => new { Name = names_[v.ClientId], v.Code, Reason = CancelReason.Find(v.Code) }).OrderBy(r => r.Name))
            {
                // A code with no matching reason leaves the Reason cell empty.
                t.Rows.Add(row.Name, row.Code, row.Reason == null ? "" : row.Reason.Name);
            }
            return t;
        }
    }

    /// <summary>
    /// The day's canceled visits for transportation: client and reason.
    /// </summary>
    public class CancelTransportationReport : CancelReport
    {
        public CancelTransportationReport(List<ADHClientInfo> clients, List<Visit> visits, DateTime date)
            : base(clients.ToDictionary(c => (uint)c.ClientId, c => c.FullName), visits, date)
        {
        }

        public override string Title
        {
            get { return "Canceled transportation " + DTime.ToMMddyyyy(date_, "/"); }
        }
    }
}
