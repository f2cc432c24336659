/*
 * Tests the attendance data layer: the sums of Visit.Statistic, the planning of ReprocessVisits
 * against the database, the client facades' active and group filters, a client's state on a day,
 * an attendance row's cells and totals, and deleting a missing visit. The statistic test works
 * only on visits that V builds in memory. The other tests first get a client from Load or from the
 * facades, and the reprocess and delete tests then read and write through DBUtils.OpenConnection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using KDC.DomainModel.Cloud.Common;
using KDC.Persistence.Facade.Cloud.Common;
using Xunit;

namespace DayCare.Tests
{
    public class AttendanceDataTests
    {
        /// <summary>
        /// Builds an unsaved visit on the given day of December 2026 with shift code "1"; the
        /// initializer runs after the constructor, so it replaces the Planned status and the false
        /// Allowed that the constructor sets.
        /// </summary>
        static Visit V(int day, Visit.Statuses status, bool allowed, uint client = 1)
        {
            return new Visit(new DateTime(2026, 12, day), client, "1") { Status = status, Allowed = allowed };
        }

        /// <summary>
        /// Single throws unless exactly one client comes back for the id; its activities and
        /// operations are loaded onto that same object before it is returned.
        /// </summary>
        static ADHClientInfo Load(int clientId)
        {
            ADHClientInfo c = ADHClientInfoFacade.GetSelectedClients(new List<int> { clientId }).Single();
            ADHClientInfoFacade.LoadActivities(c);
            ADHClientInfoFacade.LoadOperations(c);
            return c;
        }

        [Fact]
        public void StatisticSumsDaysAndWeeksOfVisitsNotCanceled()
        {
            // 1 Dec 2026 is a Tuesday: the first week closes on Saturday the 5th.
            List<Visit> visits = new List<Visit> { V(1, Visit.Statuses.Planned, true), V(1, Visit.Statuses.Visited, false, 2),
                V(5, Visit.Statuses.Canceled, true), V(6, Visit.Statuses.Visited, true), V(9, Visit.Statuses.Planned, true), V(12, Visit.Statuses.Planned, true) };
            // Week 1 runs from the 1st to Saturday the 5th and holds the two visits of the 1st,
            // since the 5th's visit is canceled; week 2 holds the 6th and the 9th; the visit of
            // the 12th lies past the range and is counted nowhere.
            Visit.Statistic s = Visit.Statistic.Calculate(new DateTime(2026, 12, 1), new DateTime(2026, 12, 9), visits);
            // Calculate adds one key per day of the range, so empty days and days with only
            // canceled visits appear with 0.
            Assert.Equal(Enumerable.Range(1, 9).Select(d => new DateTime(2026, 12, d)), s.DaySum.Keys);
            Assert.Equal(new[] { 2, 0, 0, 0, 0, 1, 0, 0, 1 }, s.DaySum.Values);
            Assert.Equal(new Dictionary<int, int> { { 1, 2 }, { 2, 2 } }, s.WeekSum);
            Assert.Equal(4, s.Total);
            // Allow counts client 1's visits of the 1st, 6th and 9th; client 2's visit of the 1st
            // is not allowed and the 5th's visit is canceled.
            Assert.Equal(3, s.Allow);
        }

        [Fact]
        public void ReprocessPlansTheScheduledDaysInsideTheActivity()
        {
            int id = Ui.Client("Reprocess", 0);
            Ui.Activity(id, new DateTime(2027, 1, 6), new DateTime(2027, 1, 20), "135", "2");
            ADHClientInfo c = Load(id);
            DateTime from = new DateTime(2027, 1, 1), to = new DateTime(2027, 1, 31);
            string err = "";
            // A visit made by hand on Friday 8 Jan with code "V"; the constructor leaves it not
            // allowed, and ReprocessVisits must skip the day because a visit already exists there.
            Assert.True(new Visit(new DateTime(2027, 1, 8), (uint)id, "V").DBCreate(DBUtils.OpenConnection, null, ref err));
            // A custom visit on Monday 11 Jan, which ReprocessVisits must skip even though no
            // visit exists that day.
            Assert.True(CustomVisit.Update(new DateTime(2027, 1, 11), (uint)id, DBUtils.OpenConnection, null, ref err));

            List<Visit> visits = Visit.LoadList(from, to, DBUtils.OpenConnection, new List<int> { id });
            Visit.ReprocessVisits(from, visits, CustomVisit.LoadList(from, to, DBUtils.OpenConnection), new List<ADHClientInfo> { c });

            List<Visit> stored = Visit.LoadList(from, to, DBUtils.OpenConnection, new List<int> { id });
            // 1 Jan 2027 is a Friday, so the Mondays, Wednesdays and Fridays from 6 to 20 Jan are
            // 6, 8, 11, 13, 15, 18 and 20; the 11th drops out for its custom visit, and the 8th is
            // the hand-made visit.
            Assert.Equal(new[] { 6, 8, 13, 15, 18, 20 }, stored.Select(v => v.Date.Day));
            // ReprocessVisits appends each saved visit after the loaded visit of the 8th, so the
            // days are sorted before they are compared.
            Assert.Equal(new[] { 6, 8, 13, 15, 18, 20 }, visits.Select(v => v.Date.Day).OrderBy(d => d));
            Assert.All(stored.Where(v => v.Date.Day != 8), v => Assert.True(v.Code == "2" && v.Allowed && v.Status == Visit.Statuses.Planned));
            // The visit that existed before keeps its Allowed false, which shows that the 8th was
            // not planned again.
            Assert.False(stored.Single(v => v.Date.Day == 8).Allowed);
        }

        [Fact]
        public void ActiveClientsAndTheFacadesGroupsAndExceptions()
        {
            int g1 = Ui.Group("Facade 1"), g2 = Ui.Group("Facade 2");
            int a = Ui.Client("Facade A", g1), b = Ui.Client("Facade B", g2), c = Ui.Client("Facade C", g1);
            Ui.Activity(a, new DateTime(2027, 2, 10), null, "1", "1");
            Ui.Activity(b, new DateTime(2027, 1, 1), new DateTime(2027, 2, 1), "1", "1");
            Ui.Activity(c, new DateTime(2027, 3, 1), null, "1", "1");
            // b's activity ends on 1 Feb, the first day of the range, and a's starts inside the
            // range, so both count as active; c's starts on 1 Mar, after the range.
            List<int> active = ADHClientActivityFacade.GetActiveClientIds(ADHClientActivityFacade.GetAll(), new DateTime(2027, 2, 1), new DateTime(2027, 2, 28));
            Assert.Contains(a, active);
            Assert.Contains(b, active);
            Assert.DoesNotContain(c, active);

            // Only a is in g1; with no group list both clients come back, and an empty group list
            // gives none.
            Assert.Equal(new[] { a }, ADHClientInfoFacade.GetSelectedClients(new List<int> { a, b }, new List<int> { g1 }).Select(x => x.ClientId));
            Assert.Equal(new[] { a, b }, ADHClientInfoFacade.GetSelectedClients(new List<int> { a, b }).Select(x => x.ClientId));
            Assert.Empty(ADHClientInfoFacade.GetSelectedClients(new List<int> { a, b }, new List<int>()));
            Assert.Equal(new[] { c }, ADHClientInfoFacade.GetAllClientsExcept(new List<int> { a }, new List<int> { g1 }).Select(x => x.ClientId));
            // Ids below a are filtered out, so only b and c, made by this test, are compared.
            Assert.Equal(new[] { b, c }, ADHClientInfoFacade.GetAllClientsExcept(new List<int> { a }).Select(x => x.ClientId).Where(x => x >= a));
        }

        [Fact]
        public void StateOnGivesTheActivityOfTheDay()
        {
            // Sets the process-wide provider list; the Short text expected below names this
            // provider and its level "Level 2".
            ADHProviderInfo.All = new List<ADHProviderInfo> { new ADHProviderInfo { Name = "SOURCE", ProgramId = 1, Type = "SOURCE", LevelOfCares = new Dictionary<int, string> { { 2, "Level 2" } } } };
            int id = Ui.Client("State", 0);
            Ui.Activity(id, new DateTime(2027, 4, 5), new DateTime(2027, 4, 16), "1357", "1");
            ADHClientInfo c = Load(id);
            ADHClientState s = c.StateOn(new DateTime(2027, 4, 16));
            // The 16th is the activity's last day and still counts; "1357" shows as M-W-F-S in
            // Short and as Mon Wed Fri Sun in the description.
            Assert.Equal("SOURCE,Level 2,M-W-F-S", s.Short);
            Assert.Equal("Mon Wed Fri Sun", s.Schedule.Description());
            // The 17th lies after the activity and the 4th before it; the 4th has no schedule at
            // all.
            Assert.Equal("not active", c.StateOn(new DateTime(2027, 4, 17)).Short);
            Assert.Null(c.StateOn(new DateTime(2027, 4, 4)).Schedule);
        }

        [Fact]
        public void AttendanceRowCellsAndTotals()
        {
            int id = Ui.Client("Row", 0);
            Ui.Activity(id, new DateTime(2027, 5, 3), new DateTime(2027, 5, 5), "12345", "1");
            // An operation on 20 May makes the May row report a follow-up; a June row for the same
            // client, checked at the end, does not.
            Ui.Insert("insert into client_operations(client_id, date) values(@p0, @p1)", id, new DateTime(2027, 5, 20));
            ADHClientInfo c = Load(id);
            // 1 May 2027 is a Saturday.
            List<Visit> visits = new List<Visit> { new Visit(new DateTime(2027, 5, 3), (uint)id, "2") { Allowed = true },
                new Visit(new DateTime(2027, 5, 4), (uint)id, "1") { Status = Visit.Statuses.Visited },
                new Visit(new DateTime(2027, 5, 5), (uint)id, "S") { Status = Visit.Statuses.Canceled, Allowed = true } };
            ADHAttendanceRow row = new ADHAttendanceRow(c, new DateTime(2027, 5, 1), visits);
            Assert.True(row.HasFollowUp);
            // Total leaves out the canceled visit of the 5th; Allow counts only the 3rd, because
            // the 4th is not allowed and the 5th is canceled.
            Assert.Equal(2, row.Total);
            Assert.Equal(1, row.Allow);

            // GetCell takes the day of the month: with 1 May on a Saturday, days 3 to 6 are Monday
            // to Thursday.
            ADHAttendanceRow.CellInfo sat = row.GetCell(1), mon = row.GetCell(3), tue = row.GetCell(4), wed = row.GetCell(5), thu = row.GetCell(6);
            Assert.Equal(("", Color.Pink), (sat.Value, sat.BackColor));
            // Monday the 3rd opens the activity, so it has a left line but no right line;
            // Wednesday the 5th closes the activity with a right line, and Thursday lies outside
            // it on white.
            Assert.Equal(("2", true, false), (mon.Value, mon.LeftLine, mon.RightLine));
            // The planned visit of the 3rd and the visited one of the 4th are expected to differ
            // in background.
            Assert.NotEqual(mon.BackColor, tue.BackColor);
            Assert.Equal(("S", Color.Red, true), (wed.Value, wed.ForeColor, wed.RightLine));
            Assert.Equal(("", Color.White, false), (thu.Value, thu.BackColor, thu.LeftLine));

            // After the refresh only the 3rd's visit is left, so the 4th is empty; Allow stays 1
            // because the 3rd was the only allowed visit.
            row.Refresh(visits.Take(1).ToList());
            Assert.Equal("", row.GetCell(4).Value);
            Assert.Equal(1, row.Allow);
            Assert.False(new ADHAttendanceRow(c, new DateTime(2027, 6, 1), visits).HasFollowUp);
        }

        [Fact]
        public void DeletingAMissingVisitFails()
        {
            string err = "";
            // uint.MaxValue is used as an id that no visit has, and deleting it is expected to
            // report false.
            Assert.False(Visit.Delete(uint.MaxValue, DBUtils.OpenConnection, null, ref err));
        }
    }
}
