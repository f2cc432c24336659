using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using KDC.DomainModel.Billing;
using KDC.DomainModel.Cloud.Common;

namespace Reports
{
    /// <summary>
    /// The month's attendance: a row per client with the visit code of each day and the visits not
    /// canceled; for the kitchen, a row per day with its visits not canceled.
    /// </summary>
    public class AttendanceReport : Report
    {
        int year_, month_;
        List<ADHClientInfo> clients_;
        List<Visit> visits_;

        public bool ForKitchen { get; set; }

        /// <summary>
        /// Program null or 0: every client; &gt; 0 that program; &lt; 0 the SOURCE and CCSP programs.
        /// </summary>
        public AttendanceReport(int? programId, int year, int month, List<ADHClientInfo> clients, List<Visit> visits)
            : this(year, month, clients, visits, (programId ?? 0) == 0 ? new List<int>() : programId > 0 ? new List<int> { programId.Value }
                : Billing.MedicaidProvider.All.Where(p => p.ProviderType == MedicaidProviderType.SOURCEProvider || p.ProviderType == MedicaidProviderType.CCSPProvider).Select(p => (int)p.DBId).ToList())
        {
        }

        /// <summary>
        /// The clients of those programs; an empty list: every client.
        /// </summary>
        public AttendanceReport(int year, int month, List<ADHClientInfo> clients, List<Visit> visits, List<int> programIds)
        {
            year_ = year;
            month_ = month;
            clients_ = InPrograms(clients, year, month, programIds);
            visits_ = InMonth(visits, year, month).Where(v => clients_.Any(c => c.ClientId == v.ClientId)).ToList();
        }

        public override string Title
        {
            get { return string.Format(ForKitchen ? "Attendance for the kitchen {0:00}/{1}" : "Attendance {0:00}/{1}", month_, year_); }
        }

        public override DataTable Table()
        {
            int days = DateTime.DaysInMonth(year_, month_);
            List<Visit> attended = visits_.Where(v => v.Status != Visit.Statuses.Canceled).ToList();
            DataTable t;
            if (ForKitchen)
            {
                t = NewTable("Date", "Visits");
                for (int d = 1; d <= days; d++) t.Rows.Add(DTime.ToMMddyyyy(new DateTime(year_, month_, d), "/"), attended.Count(v => v.Date.Day == d));
                return t;
            }
            t = NewTable(new[] { "Client" }.Concat(Enumerable.Range(1, days).Select(d => d.ToString())).Concat(new[] { "Total" }).ToArray());
            foreach (ADHClientInfo c in clients_)
            {
                List<object> row = new List<object> { c.FullName };
                for (int d = 1; d <= days; d++) row.Add(string.Join(" ", visits_.Where(v => v.ClientId == c.ClientId && v.Date.Day == d).Select(v => v.Code)));
                row.Add(attended.Count(v => v.ClientId == c.ClientId));
                t.Rows.Add(row.ToArray());
            }
            return t;
        }
    }
}
