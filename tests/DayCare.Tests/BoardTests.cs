/*
 * Drives the attendance board through its handlers and controls as a user would, and checks what
 * it shows and what it stores. Each test builds its own groups, clients and activities and opens a
 * board with Open. It then reads the day grid, the footer and the week grid by column name and
 * checks the database through Visit and CustomVisit loads. Dialog checks are set up before the
 * action that opens the dialog, and each one reads the dialog and closes it. Tests that swap the
 * current user or the department roles put the old values back before the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DBMapper;
using KDC.DomainModel.Cloud.Common;
using KDC.Persistence.Common;
using KDC.Persistence.Facade.Common;
using UI;
using Xunit;

namespace DayCare.Tests
{
    /// <summary>
    /// The board as Program opens it, each test on a month of its own.
    /// </summary>
    public class BoardTests
    {
        static AttendanceForm Open(DateTime from, DateTime? to = null)
        {
            // Without an end date, the board runs to the last day of from's month: 1 Mar 2025
            // gives 31 Mar.
            AttendanceForm f = new AttendanceForm(from, to ?? from.AddMonths(1).AddDays(-1));
            f.Show();
            return f;
        }

        static DataGridView Grid(AttendanceForm f)
        {
            return Ui.Get<DataGridView>(f, "gvTable");
        }

        static List<string> Names(AttendanceForm f)
        {
            return Grid(f).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["LastName"].Value).ToList();
        }

        /// <summary>
        /// A day column's name counts days from the board's first day. On a board from 1 Mar this
        /// count equals the day of the month, but on a board from 10 Mar "day1" is the 10th, as the
        /// first test's second board shows.
        /// </summary>
        static int Col(AttendanceForm f, int day)
        {
            return Grid(f).Columns["day" + day].Index;
        }

        /// <summary>
        /// FormattedValue is the text shown, so empty cells compare as "".
        /// </summary>
        static object Cell(AttendanceForm f, int row, int day)
        {
            return Grid(f).Rows[row].Cells["day" + day].FormattedValue;
        }

        static void DoubleClick(AttendanceForm f, int row, int col)
        {
            // The arguments give the column first and the row second, with a left button and two
            // clicks; a row of -1 is used elsewhere to address a column header.
            Ui.Call(f, "gvTable_CellMouseDoubleClick", Grid(f), new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        static void Mode(AttendanceForm f, string tag)
        {
            // Picks the mode radio button by its Tag. As the cell-action test shows, "1" and "2"
            // plan that shift, "DEL" deletes, "CANCEL" cancels with the chosen reason and "APR"
            // opens the care record. Single throws unless exactly one button has the tag.
            Ui.All(f).OfType<RadioButton>().Single(r => (string)r.Tag == tag).Checked = true;
        }

        static void Select(ComboBox box, int id)
        {
            // First throws if no item has the id; the group box takes 0 for all clients and a
            // negative id for clients outside that group, as the first test shows.
            box.SelectedItem = box.Items.Cast<KeyItem>().First(k => k.Id == id);
        }

        /// <summary>
        /// The title and row count of the next report previewed.
        /// </summary>
        static Func<(string, int)> NextReport()
        {
            (string, int) seen = (null, 0);
            // seen stays (null, 0) until a report form is shown; the returned function reads it
            // after the action, and the report is closed as soon as it is read so the test can go
            // on.
            Ui.WhenShown<Reports.ReportForm>(r => { seen = (r.Text, Ui.Get<DataGridView>(r, "gvReport").Rows.Count); r.Close(); });
            return () => seen;
        }

        static int Visits(int clientId, DateTime day)
        {
            // Counts a client's visits on one day, canceled ones included, because LoadList does
            // not filter by status.
            return Visit.LoadList(day, day, DBUtils.OpenConnection, new List<int> { clientId }).Count;
        }

        [Fact]
        public void OpensOnTheMonthWithSumsAndReloads()
        {
            // 1 Mar 2025 is a Saturday.
            int g1 = Ui.Group("Board 1"), g2 = Ui.Group("Board 2");
            int adams = Ui.Client("Adams", g1), baker = Ui.Client("Baker", g2);
            Ui.Client("Clark", g1);
            Ui.Activity(adams, new DateTime(2025, 3, 3), new DateTime(2025, 3, 31), "135", "1");
            Ui.Activity(baker, new DateTime(2025, 3, 10), new DateTime(2025, 3, 21), "12345", "2");
            using (AttendanceForm f = Open(new DateTime(2025, 3, 1)))
            {
                // Clark has no activity, so he is left off until all clients are asked for.
                Assert.Equal(new[] { "Adams", "Baker" }, Names(f));
                Assert.Equal(("", "1", "", "1"), (Cell(f, 0, 2), Cell(f, 0, 3), Cell(f, 0, 4), Cell(f, 0, 5)));
                Assert.Equal("2", Cell(f, 1, 10));
                // Adams's 13 visits are the Mondays, Wednesdays and Fridays from 3 to 31 Mar, and
                // each of them counts as allowed.
                Assert.Equal(("13", "13"), (Grid(f).Rows[0].Cells["Total"].FormattedValue, Grid(f).Rows[0].Cells["Allow"].FormattedValue));
                DataGridView footer = Ui.Get<DataGridView>(f, "gvFooter"), weeks = Ui.Get<DataGridView>(f, "gvWeekStat");
                // The 10th has one visit each from Adams and Baker; the total of 23 adds Baker's
                // ten weekdays, the 10th to the 21st, to Adams's 13.
                Assert.Equal(2, footer[Col(f, 10), 0].Value);
                Assert.Equal(23, footer["Total", 0].Value);
                // Weeks end on Saturday. Week 1 is the 1st alone with 0, week 2 (2 to 8 Mar) has
                // Adams's 3, and weeks 3 and 4 each add Baker's 5 weekdays to Adams's 3. Week 5
                // has 3, and week 6 (30 and 31 Mar) has only the 31st. The week grid holds these
                // from column 3 on.
                Assert.Equal(new object[] { 0, 3, 8, 8, 3, 1 }, Enumerable.Range(3, 6).Select(c => weeks[c, 0].Value));

                ComboBox groups = Ui.Get<ComboBox>(f, "cobGroups");
                Select(groups, g1);
                Assert.Equal(new[] { "Adams" }, Names(f));
                // A negative id picks the clients outside g1, which leaves Baker.
                Select(groups, -g1);
                Assert.Equal(new[] { "Baker" }, Names(f));
                Select(groups, g1);
                Ui.Get<CheckBox>(f, "chkAllClients").Checked = true;
                // With all clients asked for, g1's client Clark shows up even though he has no
                // activity.
                Assert.Equal(new[] { "Adams", "Clark" }, Names(f));
                Ui.Get<CheckBox>(f, "chkAllClients").Checked = false;
                Select(groups, 0);

                Ui.Call(f, "nextMonthToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("04/01/2025-04/30/2025", f.Text);
                // Both activities end in March, so April has no rows.
                Assert.Empty(Names(f));
                // With no row, the current-customer report, the buttons and a cancel key do nothing.
                Ui.Get<ToolStripMenuItem>(f, "attendanceForCurrentCustomerToolStripMenuItem").PerformClick();
                foreach (string b in new[] { "button1", "button2", "button4", "button5", "button6", "button7", "button8", "button10" }) Ui.Get<Button>(f, b).PerformClick();
                Mode(f, "CANCEL");
                Ui.Call(f, "gvTable_KeyPress", Grid(f), new KeyPressEventArgs('h'));
                Ui.Call(f, "previousMonthToolStripMenuItem_Click", null, EventArgs.Empty);
                // Going back brings both March rows again, so the month switch reloads the board
                // rather than keeping April's empty list.
                Assert.Equal(new[] { "Adams", "Baker" }, Names(f));
            }
            // A board from the 10th puts each day's sum under that day.
            using (AttendanceForm f = Open(new DateTime(2025, 3, 10), new DateTime(2025, 4, 9)))
            {
                DataGridView footer = Ui.Get<DataGridView>(f, "gvFooter");
                // On this board "day1" to "day6" are 10 to 15 Mar: the Monday, Wednesday and
                // Friday have visits from both Adams and Baker, the Tuesday and Thursday only
                // Baker's, and Saturday none.
                Assert.Equal(new object[] { 2, 1, 2, 1, 2, 0 }, Enumerable.Range(1, 6).Select(d => footer[Col(f, d), 0].Value));
            }
        }

        [Fact]
        public void CellActionsPlanDeleteCancelAndOpenTheCareRecord()
        {
            // 1 May 2025 is a Thursday; an activity with no weekdays plans nothing by itself.
            int dunn = Ui.Client("Dunn", 0);
            Ui.Activity(dunn, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31), "", "1");
            using (AttendanceForm f = Open(new DateTime(2025, 5, 1)))
            {
                Mode(f, "2");
                // Day 6 is Tuesday 6 May; a visit planned by hand is not allowed, and the day is
                // stored as a custom visit, which ReprocessVisits skips.
                DoubleClick(f, 0, Col(f, 6));
                Assert.Equal("2", Cell(f, 0, 6));
                Visit planned = Visit.LoadList(new DateTime(2025, 5, 6), new DateTime(2025, 5, 6), DBUtils.OpenConnection, new List<int> { dunn }).Single();
                Assert.False(planned.Allowed);
                Assert.Single(CustomVisit.LoadList(new DateTime(2025, 5, 6), new DateTime(2025, 5, 6), DBUtils.OpenConnection));

                Mode(f, "DEL");
                DoubleClick(f, 0, Col(f, 6));
                Assert.Equal("", Cell(f, 0, 6));
                // Delete mode removes the visit row from the database, not only from the grid.
                Assert.Equal(0, Visits(dunn, new DateTime(2025, 5, 6)));

                Mode(f, "CANCEL");
                ComboBox reasons = Ui.Get<ComboBox>(f, "cobCancel");
                reasons.SelectedItem = CancelReason.Find("S");
                DoubleClick(f, 0, Col(f, 7));
                // Canceling the 7th with reason "S" while the day has no visit stores nothing,
                // whereas reason "B" below stores a canceled visit with code B.
                Assert.Equal(0, Visits(dunn, new DateTime(2025, 5, 7)));
                reasons.SelectedItem = CancelReason.Find("B");
                DoubleClick(f, 0, Col(f, 7));
                Assert.Equal("B", Cell(f, 0, 7));
                Assert.Equal(Visit.Statuses.Canceled, Visit.LoadList(new DateTime(2025, 5, 7), new DateTime(2025, 5, 7), DBUtils.OpenConnection, new List<int> { dunn }).Single().Status);

                Mode(f, "1");
                DoubleClick(f, 0, Col(f, 8));
                Mode(f, "CANCEL");
                Grid(f).CurrentCell = Grid(f)[Col(f, 8), 0];
                Ui.Call(f, "gvTable_KeyPress", Grid(f), new KeyPressEventArgs('h'));
                // With a visit planned on the 8th, pressing 'h' in cancel mode cancels it as
                // reason H, shown in upper case, and also selects H in the reason box.
                Assert.Equal("H", Cell(f, 0, 8));
                Assert.Same(CancelReason.Find("H"), reasons.SelectedItem);

                Mode(f, "APR");
                Care.CareRecordForm care = null;
                Ui.WhenShown<Care.CareRecordForm>(c => { care = c; c.Close(); });
                DoubleClick(f, 0, Col(f, 8));
                // The care record opens under the department roles from the settings; after the
                // list is emptied, the same double-click shows the denial message instead.
                Assert.NotNull(care);
                List<string> roles = RemoteUserService.DepartmentRoles;
                RemoteUserService.DepartmentRoles = new List<string>();
                Func<string> message = Ui.CloseMessage();
                DoubleClick(f, 0, Col(f, 8));
                // The roles are put back before the assertion, so a failure still leaves the
                // shared static list as it was.
                RemoteUserService.DepartmentRoles = roles;
                Assert.Equal("Access to APR is denied", message());

                User user = CommonUserService.Current;
                // A user who holds "readonly" must not change visits: planning the 9th and
                // deleting the 8th both leave the database unchanged, as the counts below check.
                CommonUserService.Current = new User { Name = "viewer", Roles = new List<string> { "readonly", "RN" } };
                Mode(f, "1");
                DoubleClick(f, 0, Col(f, 9));
                Mode(f, "DEL");
                DoubleClick(f, 0, Col(f, 8));
                CommonUserService.Current = user;
                Assert.Equal(0, Visits(dunn, new DateTime(2025, 5, 9)));
                Assert.Equal(1, Visits(dunn, new DateTime(2025, 5, 8)));
            }
        }

        [Fact]
        public void EnteringADayShowsTheStateAndANameOpensTheClientForm()
        {
            int ellis = Ui.Client("Ellis", 0);
            Ui.Activity(ellis, new DateTime(2025, 6, 2), new DateTime(2025, 6, 13), "12345", "1");
            using (AttendanceForm f = Open(new DateTime(2025, 6, 1)))
            {
                Label state = Ui.Get<Label>(f, "lblStateDesc");
                // Entering a cell shows the client's state for that day: 3 June lies inside the
                // activity (2 to 13 June on weekdays), and the 20th lies after it.
                Ui.Call(f, "gvTable_CellEnter", Grid(f), new DataGridViewCellEventArgs(Col(f, 3), 0));
                Assert.Equal("SOURCE,SOURCE 2,MTWTF--", state.Text);
                Ui.Call(f, "gvTable_CellEnter", Grid(f), new DataGridViewCellEventArgs(Col(f, 20), 0));
                Assert.Equal("not active", state.Text);

                Ui.WhenShown<ClientForm>(c => { Ui.Get<TextBox>(c, "txtLastName").Text = "Elliston"; Ui.Get<Button>(c, "btnSave").PerformClick(); c.Close(); });
                DoubleClick(f, 0, Grid(f).Columns["LastName"].Index);
                // The last name saved in the client form shows in the grid once the form closes.
                Assert.Equal("Elliston", Grid(f).Rows[0].Cells["LastName"].FormattedValue);
            }
        }

        [Fact]
        public void TheSignListChangesShowOnTheBoard()
        {
            int g = Ui.Group("Board sign");
            int ford = Ui.Client("Ford", g);
            Ui.Activity(ford, new DateTime(2025, 7, 1), new DateTime(2025, 7, 31), "12345", "3");
            using (AttendanceForm f = Open(new DateTime(2025, 7, 1)))
            {
                Select(Ui.Get<ComboBox>(f, "cobGroups"), g);
                Ui.WhenShown<DayOfVisits>(d => { Ui.Get<ListView>(d, "lvVisits").Items[0].Checked = true; d.Close(); });
                // A row of -1 addresses the header of day 1; double-clicking it opens that day's
                // sign list, and checking the first entry turns the cell light green.
                Ui.Call(f, "gvTable_ColumnHeaderMouseDoubleClick", Grid(f), new DataGridViewCellMouseEventArgs(Col(f, 1), -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                // Each grid row is bound to an ADHAttendanceRow, so the cell colors are read from
                // the row object.
                ADHAttendanceRow row = (ADHAttendanceRow)Grid(f).Rows[0].DataBoundItem;
                Assert.Equal(Color.LightGreen, row.GetCell(1).BackColor);

                Grid(f).CurrentCell = Grid(f)[Col(f, 2), 0];
                Ui.WhenShown<DayOfVisits>(d => { Ui.Get<ListView>(d, "lvVisits").Items[0].Checked = true; d.Close(); });
                // button5 opens the sign list for the current cell's day, here 2 July; checking
                // the visit there stores it as Visited.
                Ui.Get<Button>(f, "button5").PerformClick();
                Assert.Equal(Color.LightGreen, row.GetCell(2).BackColor);
                Assert.Equal(Visit.Statuses.Visited, Visit.LoadList(new DateTime(2025, 7, 2), new DateTime(2025, 7, 2), DBUtils.OpenConnection, new List<int> { ford }).Single().Status);

                // A visit canceled on the board is left off that day's sign list.
                Mode(f, "CANCEL");
                Ui.Get<ComboBox>(f, "cobCancel").SelectedItem = CancelReason.Find("S");
                DoubleClick(f, 0, Col(f, 3));
                int listed = -1;
                Ui.WhenShown<DayOfVisits>(d => { listed = Ui.Get<ListView>(d, "lvVisits").Items.Count; d.Close(); });
                Grid(f).CurrentCell = Grid(f)[Col(f, 3), 0];
                Ui.Get<Button>(f, "button5").PerformClick();
                // The visit of 3 July was canceled with reason "S", so the sign list for that day
                // is empty.
                Assert.Equal(0, listed);
            }
        }

        [Fact]
        public void ReportsAndDialogsOpenFromTheBoard()
        {
            // 1 Sep 2025 is a Monday.
            int gray = Ui.Client("Gray", 0), hale = Ui.Client("Hale", 0);
            // Both activities are scheduled on Mondays, with shifts 1 and 2; the sof row inserted
            // for Gray ended on 31 Dec 2024.
            Ui.Activity(gray, new DateTime(2025, 9, 1), new DateTime(2025, 9, 30), "1", "1", 1);
            Ui.Activity(hale, new DateTime(2025, 9, 1), new DateTime(2025, 9, 30), "1", "2", 2);
            Ui.Insert("insert into sof(client_id, signed, expires) values(@p0, @p1, @p2)", gray, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
            using (AttendanceForm f = Open(new DateTime(2025, 9, 1)))
            {
                Mode(f, "CANCEL");
                Ui.Get<ComboBox>(f, "cobCancel").SelectedItem = CancelReason.Find("S");
                // Hale's Monday the 1st is canceled, and the current cell stays on it for the
                // reports that use the current row and date.
                DoubleClick(f, 1, Col(f, 1));
                Grid(f).CurrentCell = Grid(f)[Col(f, 1), 1];

                Func<(string, int)> report = NextReport();
                Ui.Get<Button>(f, "button3").PerformClick();
                // The month report lists both clients; the current-customer report lists only
                // Hale, the current row; the kitchen report has one row per day of September; and
                // program 2 leaves one client.
                Assert.Equal(("Attendance 09/2025", 2), report());
                report = NextReport();
                Ui.Get<ToolStripMenuItem>(f, "attendanceForCurrentCustomerToolStripMenuItem").PerformClick();
                Assert.Equal(("Attendance 09/2025", 1), report());
                report = NextReport();
                Ui.Get<ToolStripMenuItem>(f, "attendanceForTheKitchenToolStripMenuItem").PerformClick();
                Assert.Equal(("Attendance for the kitchen 09/2025", 30), report());
                report = NextReport();
                Select(Ui.Get<ComboBox>(f, "cobProgram"), 2);
                Ui.Get<ToolStripMenuItem>(f, "attendanceToolStripMenuItem").PerformClick();
                Assert.Equal(("Attendance 09/2025", 1), report());

                foreach (string item in new[] { "attendanceToolStripMenuItem1", "attendanceForSoutheastransToolStripMenuItem" })
                {
                    // report starts null on each pass, so if the filter form never shows, calling
                    // report below fails instead of reading the previous pass's result.
                    report = null;
                    Ui.WhenShown<ADH.AttendanceFilterForm>(d => { Ui.Get<CheckedListBox>(d, "clbPrograms").SetItemChecked(0, true); report = NextReport(); Ui.Get<Button>(d, "btnOK").PerformClick(); });
                    Ui.Get<ToolStripMenuItem>(f, item).PerformClick();
                    Assert.NotNull(report().Item1);
                }
                report = NextReport();
                Ui.Get<ToolStripMenuItem>(f, "statisticsOfVisitsOnWeekToolStripMenuItem").PerformClick();
                Assert.Equal("Statistics of visits 09/2025", report().Item1);
                report = NextReport();
                Ui.Get<ToolStripMenuItem>(f, "shiftStatisticToolStripMenuItem").PerformClick();
                // One row for each of September's 30 days.
                Assert.Equal(("Shift statistics 09/2025", 30), report());
                report = NextReport();
                Ui.Get<Button>(f, "button4").PerformClick();
                // button4 and button7 report on the current cell's date, and Hale's cancellation
                // of the 1st is the one row in each.
                Assert.Equal(("Canceled visits 09/01/2025", 1), report());
                report = NextReport();
                Ui.Get<Button>(f, "button7").PerformClick();
                Assert.Equal(("Canceled transportation 09/01/2025", 1), report());

                List<string> lines = null;
                Ui.WhenShown<TransportReportForm>(t => { lines = Ui.Get<ListBox>(t, "lstTransport").Items.Cast<string>().ToList(); t.Close(); });
                Ui.Get<Button>(f, "button8").PerformClick();
                // Only Gray's shift 1 visit is listed; Hale's visit that day was canceled.
                Assert.Equal(new[] { "Shift 1: 1", "    Gray, Ann" }, lines);
                int sof = 0;
                // Counts the SOF rows whose fourth cell reads "expired", and Gray's is the only
                // one.
                Ui.WhenShown<KDC.Report.Cloud.ADH.SOFListForm>(s => { sof = Ui.Get<DataGridView>(s, "gvSOF").Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells[3].Value == "expired"); s.Close(); });
                Ui.Get<Button>(f, "button9").PerformClick();
                Assert.Equal(1, sof);
            }
        }

        [Fact]
        public void PortalListsNeedTheirRoles()
        {
            int g = Ui.Group("Board portal");
            int irwin = Ui.Client("Irwin", g);
            // An empty schedule leaves the grid without visits; the current cell on day 6 gives 6
            // Oct, since 1 Oct 2025 is a Wednesday.
            Ui.Activity(irwin, new DateTime(2025, 10, 1), new DateTime(2025, 10, 31), "", "1");
            using (AttendanceForm f = Open(new DateTime(2025, 10, 1)))
            {
                Select(Ui.Get<ComboBox>(f, "cobGroups"), g);
                Grid(f).CurrentCell = Grid(f)[Col(f, 6), 0];
                // press clicks a button and returns the text of the message the click showed, the
                // message check being set up before the click.
                Func<string, string> press = button => { Func<string> m = Ui.CloseMessage(); Ui.Get<Button>(f, button).PerformClick(); return m(); };
                // The portal lists show these texts in place of the lists, so each text shows
                // which list was asked for and with which client, program, date and group.
                Assert.Equal("SV list: client " + irwin + ", program ADH", press("button1"));
                Assert.Equal("MSRF list: client " + irwin + ", program ADH", press("button2"));
                Assert.Equal("Absent letter list: date 10/06/2025, program ADH, group " + g, press("button6"));

                User user = CommonUserService.Current;
                List<string> roles = RemoteUserService.DepartmentRoles;
                CommonUserService.Current = new User { Name = "aide", Roles = new List<string>() };
                RemoteUserService.DepartmentRoles = new List<string> { "MSRF_VITAL" };
                // With no user roles and only the MSRF_VITAL department role, the
                // supervisory-visit list is denied while MSRF still opens; once that department
                // role is gone, MSRF is denied too.
                Assert.Equal("Access to Supervisory Visit is denied", press("button1"));
                Assert.Equal("MSRF list: client " + irwin + ", program ADH", press("button2"));
                RemoteUserService.DepartmentRoles = new List<string>();
                Assert.Equal("Access to MSRF is denied", press("button2"));
                CommonUserService.Current = user;
                RemoteUserService.DepartmentRoles = roles;
            }
        }
    }
}
