/*
 * Builds a month grid of visit counts by shift code. The constructor keeps the month's visits that
 * are not canceled and belong to a listed client. Table then turns them into one row per day of
 * the month, with a count for each shift code and a day total. The visits are fixed when the
 * report is built, so Table only counts them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using KDC.DomainModel.Cloud.Common;

namespace Reports
{
    /// <summary>
    /// Per day of the month, the visits not canceled of each shift code and their total.
    /// </summary>
    public class VisitShiftReport : Report
    {
        /// <summary>
        /// These give the shift columns in order, between Date and Total. A visit whose Code is
        /// none of them adds only to Total.
        /// </summary>
        static readonly string[] shifts_ = { "1", "2", "3", "4", "V" };
        int year_, month_;
        List<Visit> visits_;

        public VisitShiftReport(int year, int month, List<ADHClientInfo> clients, List<Visit> visits)
        {
            year_ = year;
            month_ = month;
            // A visit stays only when its ClientId matches a client in the list, which is scanned
            // once per visit.
            visits_ = InMonth(visits, year, month).Where(v => v.Status != Visit.Statuses.Canceled && clients.Any(c => c.ClientId == v.ClientId)).ToList();
        }

        public override string Title
        {
            get { return string.Format("Shift statistics {0:00}/{1}", month_, year_); }
        }

        public override DataTable Table()
        {
            DataTable t = NewTable(new[] { "Date" }.Concat(shifts_).Concat(new[] { "Total" }).ToArray());
            // Every day gets a row, so a day with no visits shows zeros; a 30-day month gives 30
            // rows.
            for (int d = 1; d <= DateTime.DaysInMonth(year_, month_); d++)
            {
                // Only the day number is matched, since visits_ already holds a single month.
                List<Visit> day = visits_.Where(v => v.Date.Day == d).ToList();
                t.Rows.Add(new object[] { DTime.ToMMddyyyy(new DateTime(year_, month_, d), "/") }.Concat(shifts_.Select(s => (object)day.Count(v => v.Code == s))).Concat(new object[] { day.Count }).ToArray());
            }
            return t;
        }
    }
}
