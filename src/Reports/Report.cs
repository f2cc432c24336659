using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using KDC.DomainModel.Cloud.Common;

namespace Reports
{
    /// <summary>
    /// A report: a title and a table, previewed in a modal report window.
    /// </summary>
    public abstract class Report
    {
        public abstract string Title { get; }

        public abstract DataTable Table();

        public void Preview()
        {
            using (ReportForm f = new ReportForm(Title, Table()))
            {
                f.ShowDialog();
            }
        }

        protected static DataTable NewTable(params string[] columns)
        {
            DataTable t = new DataTable();
            foreach (string c in columns) t.Columns.Add(c);
            return t;
        }

        /// <summary>
        /// The clients with an activity in the month of one of the programs; an empty list keeps
        /// every client. Sorted by name.
        /// </summary>
        protected static List<ADHClientInfo> InPrograms(List<ADHClientInfo> clients, int year, int month, List<int> programIds)
        {
            DateTime from = new DateTime(year, month, 1), to = from.AddMonths(1).AddDays(-1);
            return clients.Where(c => programIds.Count == 0 || c.Activities.Any(a => a.StartDate <= to && (a.EndDate == null || a.EndDate >= from) && programIds.Contains(a.ProgramId)))
                .OrderBy(c => c.FullName).ToList();
        }

        protected static List<Visit> InMonth(List<Visit> visits, int year, int month)
        {
            return visits.Where(v => v.Date.Year == year && v.Date.Month == month).ToList();
        }
    }
}
