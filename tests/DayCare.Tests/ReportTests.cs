/*
 * Checks the report classes against four clients whose program activities the constructor inserts,
 * plus one list of unsaved visits. Each test builds a report and reads columns from the DataTable
 * that Table() returns. Column turns one column into strings, so expected lists compare directly.
 * xUnit creates a new instance for every test, so every test inserts its own four clients.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using KDC.DomainModel.Cloud.Common;
using KDC.DomainModel.Common;
using KDC.Persistence.Facade.Cloud.Common;
using Reports;
using Xunit;

namespace DayCare.Tests
{
    /// <summary>
    /// February 2028 (29 days): A in SOURCE (1), B in CCSP (2), C in Private Pay (3), D in SOURCE
    /// before the month only.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// First day of the test month. The activity dates are offsets from it, and V builds its
        /// visit days inside the same month.
        /// </summary>
        static readonly DateTime feb = new DateTime(2028, 2, 1);
        List<ADHClientInfo> clients_;
        List<Visit> visits_;
        int a_, b_, c_, d_;

        public ReportTests()
        {
            a_ = Ui.Client("Report A", 0); b_ = Ui.Client("Report B", 0); c_ = Ui.Client("Report C", 0); d_ = Ui.Client("Report D", 0);
            // A starts on day 11 and has no end. B ends on day 1 of the month and C starts on day
            // 1. D ends the day before the month, so it has no activity inside the month.
            Ui.Activity(a_, feb.AddDays(10), null, "1", "1", 1);
            Ui.Activity(b_, feb.AddDays(-30), feb, "1", "1", 2);
            Ui.Activity(c_, feb, null, "1", "1", 3);
            Ui.Activity(d_, feb.AddDays(-30), feb.AddDays(-1), "1", "1", 1);
            clients_ = ADHClientInfoFacade.GetSelectedClients(new List<int> { a_, b_, c_, d_ });
            // Attaches the stored activities to these clients, and the reports use them to choose
            // clients by program.
            ADHClientInfoFacade.LoadActivities(clients_, ADHClientActivityFacade.GetAll());
            // Seven visits in all. A has day 1, day 3, day 4 (canceled) and day 5 (visited). B has
            // day 3 (visited) and day 4 (canceled). C has day 29, and D has none.
            visits_ = new List<Visit> { V(a_, 3, "1"), V(a_, 4, "S", Visit.Statuses.Canceled), V(a_, 5, "2", Visit.Statuses.Visited), V(b_, 3, "2", Visit.Statuses.Visited),
                V(b_, 4, "H", Visit.Statuses.Canceled), V(c_, 29, "V"), V(a_, 1, "1") };
        }

        /// <summary>
        /// Builds an unsaved visit on the given day of the test month. Its status is Planned unless
        /// another status is passed.
        /// </summary>
        Visit V(int client, int day, string code, Visit.Statuses status = Visit.Statuses.Planned)
        {
            return new Visit(new DateTime(2028, 2, day), (uint)client, code) { Status = status };
        }

        static IEnumerable<string> Column(Report r, string column)
        {
            // Convert.ToString turns DBNull into an empty string and numbers into text, so every
            // column compares as strings.
            return r.Table().Rows.Cast<DataRow>().Select(x => Convert.ToString(x[column]));
        }

        [Fact]
        public void AttendanceSelectsTheClientsOfThePrograms()
        {
            string[] all = { "Report A, Ann", "Report B, Ann", "Report C, Ann", "Report D, Ann" };
            // A null program keeps every client, D included, even though D's activity ended before
            // the month.
            Assert.Equal(all, Column(new AttendanceReport(null, 2028, 2, clients_, visits_), "Client"));
            // Program 1 keeps only A, because D's program 1 activity ended before the month began.
            Assert.Equal(new[] { "Report A, Ann" }, Column(new AttendanceReport(1, 2028, 2, clients_, visits_), "Client"));
            // With -2 the result is A and B, the clients active in the month in programs 1 and 2.
            // C (program 3) and D drop out.
            Assert.Equal(new[] { "Report A, Ann", "Report B, Ann" }, Column(new AttendanceReport(-2, 2028, 2, clients_, visits_), "Client"));
            // The list overload keeps programs 2 and 3. B counts because its activity ends on day
            // 1, which is inside the month.
            Assert.Equal(new[] { "Report B, Ann", "Report C, Ann" }, Column(new AttendanceReport(2028, 2, clients_, visits_, new List<int> { 2, 3 }), "Client"));
        }

        [Fact]
        public void AttendanceHasADayColumnEachAndTheTotalsAndKitchenRows()
        {
            AttendanceReport r = new AttendanceReport(null, 2028, 2, clients_, visits_);
            DataTable t = r.Table();
            // Client, one column for each of days 1 to 29, and Total make 31 columns. Day 29 sits
            // at index 29 because index 0 is Client.
            Assert.Equal(31, t.Columns.Count);
            Assert.Equal("29", t.Columns[29].ColumnName);
            DataRow a = t.Rows[0];
            // Day cells show the visit code, canceled visits included. A's total of 3 counts days
            // 1, 3 and 5 and leaves out the canceled day 4.
            Assert.Equal(("1", "S", "2", "3"), ((string)a["3"], (string)a["4"], (string)a["5"], (string)a["Total"]));
            // B totals 1 because its day 4 visit is canceled. C totals 1 for day 29, and D totals
            // 0.
            Assert.Equal(new[] { "3", "1", "1", "0" }, Column(r, "Total"));

            // Kitchen mode switches the table to one row per day of the month, each with its count
            // of visits.
            r.ForKitchen = true;
            Assert.Equal(29, r.Table().Rows.Count);
            // Day 1 has A, day 2 has nobody, and day 3 has A and B. Day 4 has only canceled
            // visits, so it counts 0, and day 5 has A.
            Assert.Equal(new[] { "1", "0", "2", "0", "1" }, Column(r, "Visits").Take(5));
            Assert.Equal("02/29/2028", Column(r, "Date").Last());
        }

        [Fact]
        public void CancelListsGiveTheDaysCanceledVisitsWithReasons()
        {
            // Client.GetList loads full Client rows, which CancelReport takes in place of the info
            // list.
            List<Client> clients = Client.GetList(new List<int> { a_, b_ }, false);
            // Only visits canceled on the given day are listed. Day 4 has A's S visit and B's H
            // visit.
            CancelReport r = new CancelReport(clients, visits_, new DateTime(2028, 2, 4));
            Assert.Equal(new[] { "Report A, Ann", "Report B, Ann" }, Column(r, "Client"));
            // Codes are shown as reason text: S becomes Sick and H becomes Hospital.
            Assert.Equal(new[] { "Sick", "Hospital" }, Column(r, "Reason"));
            // The transport variant takes a time of day on the date and receives only the first
            // client, so it lists A's code alone.
            CancelTransportationReport t = new CancelTransportationReport(clients_.Take(1).ToList(), visits_, new DateTime(2028, 2, 4, 10, 0, 0));
            Assert.Equal(new[] { "S" }, Column(t, "Code"));
            // Day 3 has no canceled visit, so the table is empty.
            Assert.Empty(Column(new CancelReport(clients, visits_, new DateTime(2028, 2, 3)), "Client"));
        }

        [Fact]
        public void VisitAndShiftStatistics()
        {
            // Adds a second, visited day 3 visit for A, plus one visit in the next month that the
            // monthly reports must ignore.
            List<Visit> visits = visits_.Concat(new[] { V(a_, 3, "1", Visit.Statuses.Visited) }).ToList();
            visits.Add(new Visit(new DateTime(2028, 3, 3), (uint)a_, "1"));
            DataTable s = new VisitStatReport(2028, 2, clients_, visits).Table();
            // The last column, 5, counts all five of A's visits in the month, so the next-month
            // visit is left out.
            Assert.Equal(new object[] { "Report A, Ann", "2", "2", "1", "5" }, s.Rows[0].ItemArray);
            // Row 4 totals the client rows. Its last column, 8, covers every visit of the month.
            Assert.Equal(new object[] { "Total", "3", "3", "2", "8" }, s.Rows[4].ItemArray);

            DataTable h = new VisitShiftReport(2028, 2, clients_, visits).Table();
            // One row for each day of the month.
            Assert.Equal(29, h.Rows.Count);
            // Row 2 is day 3. It has two shift 1 visits, both A's, and B's shift 2 visit, for a
            // total of 3.
            Assert.Equal(new object[] { "02/03/2028", "2", "1", "0", "0", "0", "3" }, h.Rows[2].ItemArray);
            // Day 4's visits are all canceled, so every count is 0.
            Assert.Equal(new object[] { "02/04/2028", "0", "0", "0", "0", "0", "0" }, h.Rows[3].ItemArray);
            // The V column on the last day counts C's V visit.
            Assert.Equal("1", h.Rows[28]["V"]);

            // Only visited visits of clients in programs 1 and 2 appear, one row each with date,
            // name and code, in date order. A's planned visits on days 1 and 3 drop out.
            DataTable e = new AttendanceSoutheastrans(2028, 2, clients_, visits, new List<int> { 1, 2 }).Table();
            Assert.Equal(new[] { "02/03/2028 Report A, Ann 1", "02/03/2028 Report B, Ann 2", "02/05/2028 Report A, Ann 2" }, e.Rows.Cast<DataRow>().Select(x => string.Join(" ", x.ItemArray)));
        }
    }
}
