using System.Collections.Generic;
using System.Data;
using System.Linq;
using KDC.DomainModel.Cloud.Common;

namespace Reports
{
    /// <summary>
    /// For the transportation company: each visited visit of the month of the clients of the chosen
    /// programs (an empty list: every client), with date, client and shift.
    /// </summary>
    public class AttendanceSoutheastrans : Report
    {
        int year_, month_;
        List<ADHClientInfo> clients_;
        List<Visit> visits_;

        public AttendanceSoutheastrans(int year, int month, List<ADHClientInfo> clients, List<Visit> visits, List<int> programIds)
        {
            year_ = year;
            month_ = month;
            clients_ = InPrograms(clients, year, month, programIds);
            visits_ = InMonth(visits, year, month);
        }

        public override string Title
        {
            get { return string.Format("Attendance for Southeastrans {0:00}/{1}", month_, year_); }
        }

        public override DataTable Table()
        {
            DataTable t = NewTable("Date", "Client", "Shift");
            foreach (var row in visits_.Where(v => v.Status == Visit.Statuses.Visited)
                .Join(clients_, v => (int)v.ClientId, c => c.ClientId, (v, c) => new { v.Date, c.FullName, v.Code }).OrderBy(r => r.Date).ThenBy(r => r.FullName))
            {
                t.Rows.Add(DTime.ToMMddyyyy(row.Date, "/"), row.FullName, row.Code);
            }
            return t;
        }
    }
}
