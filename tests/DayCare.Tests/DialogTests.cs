/*
 * Drives the day-care forms by reaching their private controls through Ui.Get, against rows that
 * each test inserts into the test database. Ui helpers create groups and clients and return their
 * new ids, and Plan stores visits so that the forms can find them. Each test builds a form, shows
 * it where needed, works a control or clicks a button, and then checks the controls or reads the
 * stored rows back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KDC.DomainModel.Cloud.Common;
using KDC.DomainModel.Common;
using KDC.Persistence.Facade.Cloud.Common;
using Xunit;

namespace DayCare.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Creates a visit for the client on the given day with the given code and stores it
        /// through DBCreate on a fresh connection. The assert fails the test at once if the store
        /// reports false.
        /// </summary>
        static Visit Plan(int clientId, DateTime day, string code)
        {
            string err = "";
            Visit v = new Visit(day, (uint)clientId, code);
            Assert.True(v.DBCreate(DBUtils.OpenConnection, null, ref err));
            return v;
        }

        [Fact]
        public void SignListSelectsTheGroupAndSignsOut()
        {
            int g1 = Ui.Group("Sign 1"), g2 = Ui.Group("Sign 2");
            int a = Ui.Client("Sign A", g1), b = Ui.Client("Sign B", g2);
            DateTime day = new DateTime(2027, 8, 2);
            Plan(a, day, "1");
            Plan(b, day, "V");
            List<ADHClientInfo> clients = ADHClientInfoFacade.GetSelectedClients(new List<int> { a, b });
            // names builds a new form on every call, so each group value is checked against its
            // own freshly filled list. It returns the first-column text of every row.
            Func<int, IEnumerable<string>> names = g => Ui.Get<ListView>(new UI.DayOfVisits(day, clients, g), "lvVisits").Items.Cast<ListViewItem>().Select(i => i.Text);
            // A negative group id lists only the clients outside that group. B is in g2, so -g1
            // leaves just B, while 0 lists both clients.
            Assert.Equal(new[] { "Sign B, Ann" }, names(-g1));
            Assert.Equal(new[] { "Sign A, Ann", "Sign B, Ann" }, names(0));

            using (UI.DayOfVisits f = new UI.DayOfVisits(day, clients, 0))
            {
                f.Show();
                ListViewItem item = Ui.Get<ListView>(f, "lvVisits").Items[1];
                // Row 1 is B. Ticking it shows Visited in the status column, and unticking turns
                // it back to Planned.
                item.Checked = true;
                Assert.Equal("Visited", item.SubItems[2].Text);
                item.Checked = false;
                Assert.Equal("Planned", item.SubItems[2].Text);
                // Reads B's visits for that one day back from the database, which proves that the
                // untick was stored and not only shown.
                Assert.Equal(Visit.Statuses.Planned, Visit.LoadList(day, day, DBUtils.OpenConnection, new List<int> { b }).Single().Status);
            }
        }

        [Fact]
        public void ClientFormRefusesAMissingClientAndBrowses()
        {
            int a = Ui.Client("Browse A", 0), b = Ui.Client("Browse B", 0);
            using (UI.ClientForm f = new UI.ClientForm())
            {
                f.Show();
                // Both clients are added so that the browse button has a client after A to move
                // to.
                f.AddClient((uint)a);
                f.AddClient((uint)b);
                // An id with no client row makes LoadClient return false.
                Assert.False(f.LoadClient(999999));
                Assert.True(f.LoadClient((uint)a));
                // btnNext moves from A to B, the client added after it, and the last-name box then
                // shows B.
                Ui.Get<Button>(f, "btnNext").PerformClick();
                Assert.Equal("Browse B", Ui.Get<TextBox>(f, "txtLastName").Text);
            }
        }

        [Fact]
        public void CareNoteIsSavedAndReadBack()
        {
            int a = Ui.Client("Care", 0);
            Client c = Client.GetClient(a, false);
            // Two of the visits fall in the note month and are given out of date order; the third
            // falls in the next month. The grid must list only the first two, in date order.
            List<Visit> visits = new List<Visit> { Plan(a, new DateTime(2027, 9, 2), "1"), Plan(a, new DateTime(2027, 9, 1), "1"), Plan(a, new DateTime(2027, 10, 1), "1") };
            using (Care.CareRecordForm f = new Care.CareRecordForm(new DateTime(2027, 9, 15), c, visits))
            {
                f.Show();
                DataGridView grid = Ui.Get<DataGridView>(f, "gvNotes");
                // Cell 0 holds the visit date as MM/dd/yyyy text, sorted ascending.
                Assert.Equal(new[] { "09/01/2027", "09/02/2027" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // Row 1 is the later visit of the month. Its column 2 holds the note text that
                // btnSave stores.
                grid.Rows[1].Cells[2].Value = "Walked with help";
                Ui.Get<Button>(f, "btnSave").PerformClick();
            }
            // A second form, opened on another day of the same month and never shown, still finds
            // the note, so the save reached the database.
            using (Care.CareRecordForm f = new Care.CareRecordForm(new DateTime(2027, 9, 1), c, visits))
            {
                Assert.Equal("Walked with help", Ui.Get<DataGridView>(f, "gvNotes").Rows[1].Cells[2].Value);
            }
        }

        [Fact]
        public void TransportOrdersTheShiftsAndTheirClients()
        {
            int a = Ui.Client("Zed", 0), b = Ui.Client("Abel", 0), c = Ui.Client("Moss", 0);
            DateTime day = new DateTime(2027, 11, 3);
            // These visits are built in memory and never stored. The report groups them by their
            // shift code.
            List<Visit> visits = new List<Visit> { new Visit(day, (uint)a, "2"), new Visit(day, (uint)b, "2"), new Visit(day, (uint)c, "1") };
            using (TransportReportForm f = new TransportReportForm(day, visits))
            {
                // Each shift header gives the shift code and its visit count, and shifts run in
                // ascending order. Client lines are indented four spaces and sorted by name within
                // their shift.
                Assert.Equal(new[] { "Shift 1: 1", "    Moss, Ann", "Shift 2: 2", "    Abel, Ann", "    Zed, Ann" }, Ui.Get<ListBox>(f, "lstTransport").Items.Cast<string>());
            }
        }

        [Fact]
        public void FilterFormFillsTheFilterOnOK()
        {
            int g = Ui.Group("Filter");
            ADH.ClientSetFilter filter = new ADH.ClientSetFilter();
            using (ADH.AttendanceFilterForm f = new ADH.AttendanceFilterForm(filter))
            {
                f.Show();
                CheckedListBox groups = Ui.Get<CheckedListBox>(f, "clbGroups"), programs = Ui.Get<CheckedListBox>(f, "clbPrograms");
                // Finds the new group by its KeyItem id, because the list can also hold every
                // other group in the database.
                groups.SetItemChecked(groups.Items.Cast<DBMapper.KeyItem>().ToList().FindIndex(k => k.Id == g), true);
                // The program at list index 1 comes back as program id 2 in the filter.
                programs.SetItemChecked(1, true);
                Ui.Get<Button>(f, "btnOK").PerformClick();
            }
            // The filter is written on OK. After the form is disposed it holds exactly the one
            // ticked group and the one ticked program.
            Assert.Equal(new[] { (uint)g }, filter.GroupIds);
            Assert.Equal(new[] { 2 }, filter.ProgramIds);
        }
    }
}
