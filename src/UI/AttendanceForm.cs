/*
 * Shows a month of adult day health attendance as a grid: one row per client, one column per day,
 * with a footer row of day sums and a row of week sums under it. The constructor builds the
 * columns through MakeMonth and MakeTable. Load then runs RefreshAll, which gets the clients
 * (LoadClients), their visits and the statistics, binds one ADHAttendanceRow per client, and
 * DisplayStatistic fills the sums. Double-clicks and key presses on day cells apply the action
 * picked by the radio buttons, write it in a database transaction, then call RefreshClientVisits
 * and DisplayStatistic. Grid row indexes line up with clientList_ positions, and blockSignals_
 * mutes the event handlers while the grid or combos are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DBMapper;
using KDC.DomainModel.Common;
using KDC.DomainModel.Billing;
using KDC.DomainModel.Cloud.Common;
using KDC.Persistence.Common;
using KDC.Persistence.Facade.Cloud.Common;
using KDC.Persistence.Facade.Common;
using KDC.Report.Cloud.ADH;
using static Sql;

namespace UI {
    public partial class AttendanceForm : Form {
        /// <summary>
        /// Cache of every client fetched so far, across refreshes and month changes. LoadClients
        /// only appends clients whose ids are not in it yet, and clears it only when called with
        /// force.
        /// </summary>
        private List<ADHClientInfo> adhClients_ = new List<ADHClientInfo>();
        /// <summary>
        /// The clients shown, in grid row order; handlers turn a gvTable row index straight into an
        /// index here.
        /// </summary>
        private List<ADHClientInfo> clientList_ = new List<ADHClientInfo>();
        /// <summary>
        /// Activity records, fetched lazily the first time they are needed; null means not fetched
        /// yet. ReloadClient swaps in fresh entries for one client.
        /// </summary>
        private List<ADHClientActivity> adhActivities_ = null;

        private struct CellInfo {
            public string Text;
            public Color Fore;
            public Color Back;
        }

        private Dictionary<Client, Dictionary<DateTime, CellInfo>> cells_ = new Dictionary<Client, Dictionary<DateTime, CellInfo>>();

        /// <summary>
        /// Index of the last leading column (2 after MakeTable) in all three grids; day n of the
        /// period sits at column FirstDayCol + n, and in gvWeekStat the first week column is
        /// FirstDayCol + 1.
        /// </summary>
        private int FirstDayCol = 0;
        /// <summary>
        /// Width and minimum width given to each gvTable day column.
        /// </summary>
        private int colWidth = 17;
        private DateTime from_, to_;
        /// <summary>
        /// Bold copy of the grid font, 6 points larger, rebuilt by MakeTable.
        /// </summary>
        private Font f1 = null;
        /// <summary>
        /// Last ClientState passed to FillState(ClientState); comparing against it skips
        /// relabelling when the same state object comes in again.
        /// </summary>
        private ClientState state = null;
        /// <summary>
        /// True while code rebuilds data or sets combo values, so that CellEnter, RowEnter/RowLeave
        /// and the group and AllClients handlers do nothing; without it, setting SelectedIndex in
        /// the constructor would start a refresh before Load.
        /// </summary>
        private bool blockSignals_ = false;

        /// <summary>
        /// Visits of the shown clients within from_..to_; edits change this list in place instead
        /// of reloading it.
        /// </summary>
        private List<Visit> visitList_ = new List<Visit>();

        /// <summary>
        /// Builds the columns for the period first, then fills the program and group combos with
        /// blockSignals_ set, so setting SelectedIndex runs no refresh; data arrives later in Load.
        /// </summary>
        public AttendanceForm(DateTime from, DateTime to) {
            InitializeComponent();
            MakeMonth(from, to);
            blockSignals_ = true;
            // First CCSP provider; its negated id keys the "All SOURCE/CCSP" item, so program keys
            // are 0 for all, negative for that CCSP set, positive for one provider.
            var contract = Billing.MedicaidProvider.All.FirstOrDefault(f => f.ProviderType == MedicaidProviderType.CCSPProvider);

            cobProgram.Items.Add(new KeyItem(0, "All"));
            cobProgram.Items.Add(new KeyItem(-(int)contract.DBId, "All SOURCE/CCSP"));
            foreach (var p in Billing.MedicaidProvider.All) {
                cobProgram.Items.Add(new KeyItem(p.DBId, p.FullName));
            }
            cobProgram.ValueMember = "Id";
            cobProgram.DisplayMember = "Name";
            cobProgram.SelectedIndex = 0;

            // Group keys: 0 is all, a positive id keeps that group only, and the negated id keeps
            // every group but that one; a group with id 5 gives items 5 and -5, decoded by
            // LoadClients.
            cobGroups.Items.Add(new KeyItem(0, "All"));
            foreach (var g in Group.Items) {
                cobGroups.Items.Add(new KeyItem(g.Id, g.Name));
            }
            foreach (var g in Group.Items) {
                cobGroups.Items.Add(new KeyItem(-(int)g.Id, "all except " + g.Name));
            }
            cobGroups.ValueMember = "Id";
            cobGroups.DisplayMember = "Name";
            cobGroups.SelectedIndex = 0;

            blockSignals_ = false;
        }

        /// <summary>
        /// Returns the clients to show, sorted by FullName and cut down by the group combo. Only
        /// clients not yet in adhClients_ are fetched; the rest come from the cache, and force
        /// empties both caches first. RefreshAll calls it without force.
        /// </summary>
        private List<ADHClientInfo> LoadClients(bool force = false) {
            if (force) {
                adhActivities_ = null;
                adhClients_.Clear();
            }
            // Activities are fetched once and reused for every later call until force resets them.
            if (adhActivities_ == null) adhActivities_ = ADHClientActivityFacade.GetAll();
            // Ids of clients with activity in the current period.
            List<int> activeClientIds = ADHClientActivityFacade.GetActiveClientIds(adhActivities_, from_, to_);
            // Ids already cached, so the facade calls below skip them.
            List<int> exceptedClientIds = adhClients_.Select(x => x.ClientId).Distinct().ToList();

            // filter by Group
            int groupFilter = (cobGroups.SelectedItem as KeyItem).Id;
            // Null means no group restriction; a list of the user's groups is passed only when the
            // facility is "kdc" and the user is neither super admin nor RN.
            List<int> groups = Company.Current.Facility != "kdc" || CommonUserService.HasSuperAdmin || CommonUserService.HasRN ? null : Client.UserGroups(CommonUserService.Current).Select(x => (int)x).ToList();
            List<ADHClientInfo> newClients = new List<ADHClientInfo>();
            // Active-only mode fetches just active ids that are not cached; with none, the facade
            // call is skipped and no clients are added.
            if (!chkAllClients.Checked) {
                List<int> activeClients = activeClientIds.Where(x => !exceptedClientIds.Contains(x)).ToList();
                newClients = activeClients.Any() ? ADHClientInfoFacade.GetSelectedClients(activeClients, groups) : new List<ADHClientInfo>();
            } else {
                // AllClients mode fetches every client not cached yet.
                newClients = ADHClientInfoFacade.GetAllClientsExcept(exceptedClientIds, groups);
            }
            adhClients_.AddRange(newClients);

            // Filters the whole cache, not just new clients, so in active-only mode a client
            // cached for an earlier month or mode drops out when it has no activity in this
            // period.
            List<ADHClientInfo> filtered = chkAllClients.Checked ? adhClients_.ToList() : adhClients_.Where(x => activeClientIds.Contains(x.ClientId)).ToList();
            // Only new clients get IsActiveNow, activities and operations loaded here; cached
            // clients keep what they got when first fetched.
            if (newClients.Any()) {
                List<int> newIds = newClients.Select(x => x.ClientId).ToList();
                newClients.Where(x => activeClientIds.Contains(x.ClientId)).ToList().ForEach(x => x.IsActiveNow = true);
                ADHClientInfoFacade.LoadActivities(newClients, adhActivities_);
                ADHClientInfoFacade.LoadOperations(newClients);
            }

            // This order fixes the grid row order and so the indexes shared with clientList_.
            List<ADHClientInfo> list = filtered.OrderBy(x => x.FullName).ToList();
            // Decodes the group key sign: 5 removes clients outside group 5, -5 removes clients in
            // group 5.
            if (groupFilter > 0) {
                list.RemoveAll(c => c.GroupId != groupFilter);
            } else if (groupFilter < 0) {
                list.RemoveAll(c => c.GroupId == -groupFilter);
            }

            return list;
        }

        /// <summary>
        /// Sets the period, clears all three grids and rebuilds their columns, then puts the date
        /// range in the form caption.
        /// </summary>
        private void MakeMonth(DateTime from, DateTime to) {
            from_ = from.Date;
            to_ = to.Date;
            // Caps the range at one month. from = Mar 1 with to = Apr 20 gives to_ = Mar 31, and so
            // does to = Apr 1, which equals from_.AddMonths(1).
            to_ = to_ < from_.AddMonths(1) ? to_ : from_.AddMonths(1).AddDays(-1);

            // Columns of all three grids are cleared before MakeTable adds them again, so column
            // indexes start from zero for the new period.
            gvTable.Columns.Clear();
            gvTable.DataSource = null;
            gvWeekStat.Columns.Clear();
            gvFooter.Columns.Clear();

            MakeTable();

            Text = string.Format("{0}-{1}", DTime.ToMMddyyyy(from_, "/"), DTime.ToMMddyyyy(to_, "/"));
        }

        /// <summary>
        /// Lays out the columns. gvTable gets cLabel, LastName, FirstName, one "day"+n column per
        /// date, then Total and Allow. gvFooter gets three leading columns, one per date, then
        /// Total and Allow. gvWeekStat gets three leading columns, one per week, then a filler.
        /// Day, week, Total and Allow values are filled elsewhere.
        /// </summary>
        private void MakeTable() {
            FirstDayCol = 0;

            gvTable.RowHeadersVisible = false;
            gvFooter.RowHeadersVisible = false;
            gvWeekStat.RowHeadersVisible = false;
            int nameWidth = 30;
            int totalWidth = 40;
            int allowWidth = 40;
            colWidth = 17;

            // The form is sized to the whole screen.
            this.Width = Global.Screen.Width;
            this.Height = Global.Screen.Height;

            gvTable.AutoGenerateColumns = false;
            gvFooter.AutoGenerateColumns = false;

            gvTable.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            f1 = gvTable.Font;
            f1 = new Font(f1.FontFamily, f1.Size + 6, FontStyle.Bold, f1.Unit, f1.GdiCharSet);

            // Label column bound to the row's Label; CellFormatting colours it by the row's
            // follow-up flag.
            DataGridViewTextBoxColumn tc = new DataGridViewTextBoxColumn();
            tc.HeaderText = "";
            tc.Name = "cLabel";
            tc.DataPropertyName = "Label";
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            tc.Width = nameWidth;
            tc.DefaultCellStyle.Font = new Font("Arial", 6f);
            gvTable.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.HeaderText = "Last Name";
            tc.Name = "LastName";
            tc.DataPropertyName = "LastName";
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            gvTable.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.HeaderText = "First Name";
            tc.Name = "FirstName";
            tc.DataPropertyName = "FirstMidName";
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            gvTable.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.HeaderText = "";
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            tc.Width = nameWidth;
            gvFooter.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.HeaderText = "";
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            tc.Width = nameWidth;
            gvWeekStat.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.ReadOnly = true;
            gvFooter.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            tc.ReadOnly = true;
            gvWeekStat.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            gvFooter.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            gvWeekStat.Columns.Add(tc);

            // The third leading column has index 2 in each grid, so day 1 lands at column 3; with
            // from_ on Mar 1, Mar 1 is column 3 and Mar 31 column 33.
            FirstDayCol = tc.Index;
            int dayno = 1;
            int weekWidth = 0;
            int weekIndex = 0;

            gvTable.EnableHeadersVisualStyles = false;
            gvFooter.EnableHeadersVisualStyles = false;

            // One pass per date from from_ to to_ inclusive: a gvTable day column, a matching
            // gvFooter column, and a gvWeekStat column whenever a week closes.
            for (DateTime f = from_; f <= to_; f = f.AddDays(1)) {
                tc = new DataGridViewTextBoxColumn();
                tc.ReadOnly = true;
                tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                tc.Width = colWidth;
                tc.MinimumWidth = colWidth;
                // The name holds the 1-based offset from from_, while the header shows the day of
                // month; from_ = Mar 15 gives "day1" headed "15". CellFormatting and CellPainting
                // parse the offset back out of the name.
                tc.Name = "day" + dayno;
                tc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                tc.HeaderText = f.Day.ToString();
                tc.HeaderCell.Style.Font = new Font("Arial", 7f);
                tc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                tc.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Saturday and Sunday columns are pink in both header and cells.
                if (f.DayOfWeek == DayOfWeek.Saturday || f.DayOfWeek == DayOfWeek.Sunday) {
                    tc.DefaultCellStyle.BackColor = Color.Pink;
                    tc.HeaderCell.Style.BackColor = Color.Pink;
                }
                gvTable.Columns.Add(tc);

                tc = new DataGridViewTextBoxColumn();
                tc.HeaderText = f.Day.ToString();
                tc.ReadOnly = true;
                tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                tc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                tc.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (f.DayOfWeek == DayOfWeek.Saturday || f.DayOfWeek == DayOfWeek.Sunday) {
                    tc.DefaultCellStyle.BackColor = Color.Pink;
                    tc.HeaderCell.Style.BackColor = Color.Pink;
                }
                gvFooter.Columns.Add(tc);
                // Sums this week's footer column widths so the week column can span them.
                weekWidth += tc.Width;

                // Saturday closes a week; a month starting on a Wednesday gets week 1 for
                // Wednesday to Saturday, four days.
                if (f.DayOfWeek == DayOfWeek.Saturday) {
                    weekIndex++;
                    tc = new DataGridViewTextBoxColumn();
                    tc.HeaderText = weekIndex.ToString();
                    tc.ReadOnly = true;
                    tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    tc.Width = weekWidth;
                    tc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    tc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    tc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gvWeekStat.Columns.Add(tc);
                    weekWidth = 0;
                }

                ++dayno;
            }

            // Days after the last Saturday form one more week column; if to_ is a Saturday nothing
            // is left over and no extra column is added.
            if (weekWidth > 0) {
                weekIndex++;
                tc = new DataGridViewTextBoxColumn();
                tc.HeaderText = weekIndex.ToString();
                tc.ReadOnly = true;
                tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tc.Width = weekWidth;
                tc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                tc.SortMode = DataGridViewColumnSortMode.NotSortable;
                gvWeekStat.Columns.Add(tc);
                weekWidth = 0;
            }
            // Filler column takes the gvWeekStat width left after the week columns.
            tc = new DataGridViewTextBoxColumn();
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gvWeekStat.Columns.Add(tc);

            // totals
            int lastrow = gvFooter.Rows.Add();
            // Each footer grid has one row; its label goes in column 1 under the last names.
            gvFooter.Rows[lastrow].Cells[1].Value = "Day Sum:";

            lastrow = gvWeekStat.Rows.Add();
            gvWeekStat.Rows[lastrow].Cells[1].Value = "Week Sum:";

            // Total and Allow have no DataPropertyName; CellFormatting supplies their values from
            // the bound row.
            tc = new DataGridViewTextBoxColumn();
            tc.HeaderText = "Total";
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            tc.Width = totalWidth;
            tc.MinimumWidth = totalWidth;
            tc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tc.DefaultCellStyle.BackColor = Color.AliceBlue;
            tc.Name = "Total";
            gvTable.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.HeaderText = "Allow";
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            tc.Width = allowWidth;
            tc.MinimumWidth = allowWidth;
            tc.DefaultCellStyle.BackColor = Color.AliceBlue;
            tc.Name = "Allow";
            gvTable.Columns.Add(tc);

            // The footer copies carry the same names so DisplayStatistic can address them by name.
            tc = new DataGridViewTextBoxColumn();
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            tc.Width = totalWidth;
            tc.MinimumWidth = totalWidth;
            tc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tc.DefaultCellStyle.BackColor = Color.AliceBlue;
            tc.Name = "Total";
            gvFooter.Columns.Add(tc);

            tc = new DataGridViewTextBoxColumn();
            tc.ReadOnly = true;
            tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            tc.Width = allowWidth;
            tc.MinimumWidth = allowWidth;
            tc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tc.DefaultCellStyle.BackColor = Color.AliceBlue;
            tc.Name = "Allow";
            gvFooter.Columns.Add(tc);
            gvTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

        }

        /// <summary>
        /// Shows the short state text for a client day and repaints the label at once.
        /// </summary>
        private void FillState(ADHClientState state) {
            lblStateDesc.Text = state.Short;
            lblStateDesc.Update();
        }

        /// <summary>
        /// Shows a ClientState only when a different object arrives: commas in Short become line
        /// breaks with the schedule text appended, and the schedule description fills the other
        /// label. Null clears both labels.
        /// </summary>
        private void FillState(ClientState newState) {
            if (newState != state) {
                state = newState;
                if (state != null) {
                    lblStateDesc.Text = state.Short.Replace(",", "\n") + "\n" + (state.Schedule == null ? "" : state.Schedule.Text());
                    lblSchedule.Text = state.Schedule == null ? "" : state.Schedule.Description();
                } else {
                    lblStateDesc.Text = "";
                    lblSchedule.Text = "";
                }
            }
        }


        /// <summary>
        /// Fills ADHProviderInfo.All from the billing providers, each with the level of care names
        /// of its provider type, before the first full refresh.
        /// </summary>
        private void AttendanceForm1_Load(object sender, EventArgs e) {
            // copy to domainmode
            ADHProviderInfo.All = Billing.MedicaidProvider.All.Select(x => new ADHProviderInfo { Name = x.Name, ProgramId = (int)x.DBId, Type = x.TypeName, LevelOfCares = LoC.All[x.ProviderType].ToDictionary(l => l.Key, l => l.Value.Name) }).ToList();
            RefreshAll(true);
        }

        /// <summary>
        /// Reloads everything for the period. Order matters: clients first because visits are
        /// fetched by their ids, then visits, the optional reprocessing, statistics, and last the
        /// binding. blockSignals_ mutes the row and cell events the binding raises, and the cursor
        /// shows wait until done.
        /// </summary>
        private void RefreshAll(bool generate) {
            blockSignals_ = true;
            Cursor c = Cursor;
            Cursor = Cursors.WaitCursor;

            clientList_ = LoadClients();

            visitList_ = Visit.LoadList(from_, to_, CMN.Adapt.Open, clientList_.Select(x => x.ClientId).ToList());

            // With generate, visits are reprocessed against the custom visits of the period and
            // the client list before any sums are taken.
            if (generate) {
                List<CustomVisit> customList = CustomVisit.LoadList(from_, to_, CMN.Adapt.Open);
                Visit.ReprocessVisits(from_, visitList_, customList, clientList_);
            }

            Visit.Statistic stat = Visit.Statistic.Calculate(from_, to_, visitList_);

            // Groups visits by client so each row gets only its own; a client without visits gets
            // an empty list.
            Dictionary<int, List<Visit>> visitsByCustomer = visitList_.GroupBy(x => (int)x.ClientId).ToDictionary(x => x.Key, x => x.ToList());

            List<ADHAttendanceRow> dataSource = new List<ADHAttendanceRow>();

            foreach (var c1 in clientList_) {
                // Rows are made in clientList_ order, which keeps grid row index and list index
                // the same.
                ADHAttendanceRow row = new ADHAttendanceRow(c1, from_, visitsByCustomer.ContainsKey(c1.ClientId) ? visitsByCustomer[c1.ClientId] : new List<Visit>());
                dataSource.Add(row);
            }
            gvTable.DataSource = dataSource;
            DisplayStatistic(stat);
            // The cancel reason combo is rebound on every refresh.
            cobCancel.DataSource = CancelReason.Items;
            cobCancel.DisplayMember = "FullName";
            cobCancel.ValueMember = "Id";
            Cursor = c;
            blockSignals_ = false;
        }

        /// <summary>
        /// Writes day sums, week sums and totals into the footer grids; with no statistic passed it
        /// recalculates from visitList_. Widths of the leading columns and of each day column are
        /// copied from gvTable so the sums sit under their days.
        /// </summary>
        public void DisplayStatistic(Visit.Statistic stat = null) {
            if (stat == null) stat = Visit.Statistic.Calculate(from_, to_, visitList_);
            gvWeekStat.Columns[0].Width = gvTable.Columns[0].Width;
            gvWeekStat.Columns[1].Width = gvTable.Columns[1].Width;

            gvFooter.Columns[0].Width = gvTable.Columns[0].Width;
            gvFooter.Columns[1].Width = gvTable.Columns[1].Width;
            int weeksum = 0;
            int week = 0;
            // Week widths pair up with week columns in DaySum key order, so days must come in date
            // order; a week closes on Saturday or on to_.
            foreach (var day in stat.DaySum.Keys) {
                // The column comes from the day's offset from from_, the same column FindDate maps
                // back to that day.
                int col = FindCellColumn(day);
                gvFooter.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                gvFooter.Columns[col].Width = gvTable.Columns[col].Width;
                gvFooter[col, 0].Value = stat.DaySum[day];
                gvFooter[col, 0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The week column width is the sum of its day widths: Wednesday to Saturday at 20
                // pixels each gives 80.
                weeksum += gvFooter.Columns[col].Width;
                if (day.DayOfWeek == DayOfWeek.Saturday || day == to_) {
                    gvWeekStat.Columns[week + FirstDayCol + 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    gvWeekStat.Columns[week + FirstDayCol + 1].Width = weeksum;
                    gvWeekStat[week + FirstDayCol + 1, 0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    weeksum = 0;
                    week++;
                }
            }

            // Week sums are written in WeekSum order into the week columns starting at FirstDayCol
            // + 1.
            int i = 0;
            foreach (var wk in stat.WeekSum) gvWeekStat[FirstDayCol + 1 + i++, 0].Value = wk.Value;

            gvFooter["Total", 0].Value = stat.Total;
            gvFooter["Allow", 0].Value = stat.Allow;
        }

        /// <summary>
        /// Maps a date to its gvTable/gvFooter column: with from_ = Mar 1 and FirstDayCol = 2, Mar
        /// 5 gives 4 + 2 + 1 = 7. Dates outside the period give -1.
        /// </summary>
        private int FindCellColumn(DateTime date) {
            if (date >= from_ && date <= to_) {
                return (date.Date - from_).Days + FirstDayCol + 1;
            }
            return -1;
        }

        /// <summary>
        /// Inverse of FindCellColumn: column 3 gives from_. Name columns and columns past to_ give
        /// null; in a 31-day month Total is column 34, which maps past to_.
        /// </summary>
        private DateTime? FindDate(int col) {
            if (col > FirstDayCol) {
                DateTime vd = from_.AddDays(col - FirstDayCol - 1).Date;
                if (vd <= to_) return vd;
            }
            return null;
        }

        /// <summary>
        /// Shows the selected client's state on the selected day; non-day columns and rows past the
        /// client list are skipped, as is every call during a refresh.
        /// </summary>
        private void gvTable_CellEnter(object sender, DataGridViewCellEventArgs e) {
            if (!blockSignals_) {
                int row = e.RowIndex;
                if (row >= 0 && row < clientList_.Count) {
                    DateTime? seldate = FindDate(e.ColumnIndex);
                    if (seldate != null) {
                        ADHClientInfo c = clientList_[row];
                        ADHClientState st = c.StateOn(seldate.Value.Date);
                        FillState(st);
                    }
                }
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e) {

        }

        /// <summary>
        /// Full refresh with visits regenerated.
        /// </summary>
        private void regenerateToolStripMenuItem_Click(object sender, EventArgs e) {
            RefreshAll(true);
        }

        private void visitsToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Refresh menu: reloads clients and visits and regenerates; the client cache is kept.
        /// </summary>
        private void calculateSumToolStripMenuItem_Click(object sender, EventArgs e) {
            RefreshAll(true);
        }

        /// <summary>
        /// Opens the day's visits for a day header; other headers give null and nothing opens.
        /// </summary>
        private void gvTable_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            DayOpen(FindDate(e.ColumnIndex));
        }


        /// <summary>
        /// Opens the day dialog with the shown clients and the group key. Changes come back through
        /// ChangeVisit while the dialog is open and only refresh rows, so the sums are redone once
        /// it closes.
        /// </summary>
        private void DayOpen(DateTime? dt) {
            if (dt.HasValue) {
                DayOfVisits frm = new DayOfVisits(dt.Value.Date, clientList_, (cobGroups.SelectedItem as KeyItem).Id);
                frm.ChangeVisit += new ChangeVisitEvent(frm_ChangeVisit);
                frm.ShowDialog();
                DisplayStatistic();
            }
        }

        /// <summary>
        /// Removing by Id and then adding handles new and edited visits the same way.
        /// </summary>
        private void frm_ChangeVisit(Visit v) {
            visitList_.RemoveAll(x => x.Id == v.Id);
            visitList_.Add(v);
            RefreshClientVisits((int)v.ClientId);
        }

        /// <summary>
        /// Re-reads one client after ClientForm edits. Copying into the existing object keeps the
        /// references in clientList_ and adhClients_ valid; its activities are replaced in the
        /// shared activity cache, which must already be loaded. A client not in the list is
        /// ignored.
        /// </summary>
        public void ReloadClient(int clientId, int rowIndex) {
            ADHClientInfo c = clientList_.FirstOrDefault(x => x.ClientId == clientId);
            if (c != null) {
                ADHClientInfo newC = ADHClientInfoFacade.GetSelectedClients(new List<int> { clientId }).FirstOrDefault();
                if (newC != null) {
                    BaseFacade<ADHClientInfo>.Copy(newC, c);
                    ADHClientInfoFacade.LoadActivities(c);
                    ADHClientInfoFacade.LoadOperations(c);
                    adhActivities_.RemoveAll(x => x.ClientId == clientId);
                    adhActivities_.AddRange(c.Activities);
                    gvTable["LastName", rowIndex].Value = c.LastName;
                    gvTable["FirstName", rowIndex].Value = c.FirstMidName;
                    RefreshClientVisits(clientId);
                }
            }
        }

        /// <summary>
        /// Finds the grid row through the client's position in clientList_, hands that row's bound
        /// object the client's visits, and invalidates the row so CellFormatting and CellPainting
        /// run again. An unknown id does nothing.
        /// </summary>
        public void RefreshClientVisits(int clientId) {
            ADHClientInfo client = clientList_.FirstOrDefault(x => x.ClientId == clientId);
            if (client != null) {
                int row = clientList_.IndexOf(client);
                ADHAttendanceRow r = gvTable.Rows[row].DataBoundItem as ADHAttendanceRow;
                r.Refresh(visitList_.Where(x => x.ClientId == client.ClientId).ToList());
                gvTable.InvalidateRow(row);
            }
        }

        /// <summary>
        /// Footer day columns have the same indexes as gvTable day columns, so FindDate gives the
        /// same date here.
        /// </summary>
        private void gvFooter_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            DayOpen(FindDate(e.ColumnIndex));
        }

        /// <summary>
        /// First visit of the row's client on the date; null for rows outside the client list or
        /// when there is none.
        /// </summary>
        private Visit GetVisit(int row, DateTime dt) {
            Visit v = null;
            if (row >= 0 && row < clientList_.Count) {
                int clientId = clientList_[row].ClientId;
                v = visitList_.FirstOrDefault(x => x.ClientId == clientId && x.Date == dt.Date);
            }
            return v;
        }

        /// <summary>
        /// Left double-click on a client row. Name and label columns open the client editor; day
        /// columns apply the current action to that client's visit on that day.
        /// </summary>
        private void gvTable_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex >= 0 && e.RowIndex < clientList_.Count && e.Button == MouseButtons.Left) {
                int clientId = clientList_[e.RowIndex].ClientId;
                // True for a negative column index, cLabel, LastName or FirstName; the ||
                // short-circuits before Columns is indexed with a negative value.
                if (!(e.ColumnIndex >= 0 && gvTable.Columns[e.ColumnIndex].Name != "FirstName" && gvTable.Columns[e.ColumnIndex].Name != "LastName") || gvTable.Columns[e.ColumnIndex].Name == "cLabel") {
                    ClientForm frm = new ClientForm();
                    // The editor is given every shown client id, then the clicked one is loaded;
                    // the dialog opens only if loading works, and the row is reloaded either way.
                    foreach (var c in clientList_) frm.AddClient((uint)c.ClientId);
                    if (frm.LoadClient((uint)clientId)) frm.ShowDialog();
                    ReloadClient(clientId, e.RowIndex);
                } else {
                    DateTime? dt = FindDate(e.ColumnIndex);
                    if (dt != null && dt >= from_ && dt <= to_) {
                        Visit v = visitList_.FirstOrDefault(x => x.Date == dt && x.ClientId == clientId);
                        // APR opens the care record of an existing visit and needs the EDIT_APR
                        // role; 1 to 4 and V plan a visit with that shift; DEL deletes; CANCEL
                        // applies the reason picked in cobCancel.
                        switch (ActionType) {
                            case "APR":
                                if (v != null) {
                                    if (!RemoteUserService.HasDepartmentRole("EDIT_APR")) {
                                        MessageBox.Show("Access to APR is denied");
                                        return;
                                    }
                                    Client cl = Client.GetClient(clientList_[e.RowIndex].ClientId, false);
                                    MonthlyActivity(dt.Value.Date, cl, v);
                                }
                                break;
                            case "1":
                            case "2":
                            case "3":
                            case "4":
                            case "V":
                                SetPlannedVisit(dt.Value.Date, clientId, v, ActionType);
                                break;
                            case "DEL":
                                if (v != null) DeleteVisit(v);
                                break;
                            case "CANCEL":
                                CancelReason cr = cobCancel.SelectedItem as CancelReason;
                                if (cr != null) SetCanceledVisit(dt.Value.Date, clientId, v, cr);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blanks one grid cell and resets its background to white.
        /// </summary>
        private void ClearCell(int row, int col) {
            gvTable.Rows[row].Cells[col].Value = "";
            gvTable.Rows[row].Cells[col].Style.BackColor = Color.White;
        }

        /// <summary>
        /// Users with the readonly role get no change and no message. The custom visit update and
        /// the delete share one transaction, and &amp;&amp; skips the delete when the update fails;
        /// the local list and row change only after commit.
        /// </summary>
        private void DeleteVisit(Visit v) {
            if (CommonUserService.Current.HasRole("readonly")) return;
            IDbConnection cn = DBUtils.OpenConnection;
            IDbTransaction tr = DBUtils.BeginTransaction(cn);
            string errmsg = "";
            if (CustomVisit.Update(v.Date, v.ClientId, cn, tr, ref errmsg) && Visit.Delete(v.Id, cn, tr, ref errmsg)) {
                tr.Commit();
                visitList_.Remove(v);
                RefreshClientVisits((int)v.ClientId);
                DisplayStatistic();
            } else {
                tr.Rollback();
                MessageBox.Show(errmsg);
            }
        }

        /// <summary>
        /// With no visit, a canceled visit is created only for reason codes B and D; other codes
        /// just refresh. An existing visit gets the new reason. Row and sums refresh afterwards
        /// whether it worked or not.
        /// </summary>
        private void SetCanceledVisit(DateTime date, int clientId, Visit v, CancelReason cr) {
            if (CommonUserService.Current.HasRole("readonly")) return;
            string errmsg = "";
            bool ok = true;
            if (v == null && (cr.Code == "B" || cr.Code == "D")) {
                v = new Visit(date, (uint)clientId, cr.Code);
                v.Status = Visit.Statuses.Canceled;
                IDbConnection cn = DBUtils.OpenConnection;
                IDbTransaction tr = DBUtils.BeginTransaction(cn);
                ok = v.DBCreate(cn, tr, ref errmsg);
                if (ok) {
                    tr.Commit();
                    // The new visit joins the local list only after commit, so a rolled-back
                    // create never appears.
                    visitList_.Add(v);
                } else {
                    tr.Rollback();
                    MessageBox.Show(errmsg);
                }
            } else if (v != null) {
                IDbConnection cn = DBUtils.OpenConnection;
                IDbTransaction tr = DBUtils.BeginTransaction(cn);
                ok = v.UpdateCancel(cr, cn, tr, ref errmsg);
                if (ok) {
                    tr.Commit();
                } else {
                    tr.Rollback();
                    MessageBox.Show(errmsg);
                }
            }
            RefreshClientVisits(clientId);
            DisplayStatistic();
        }

        /// <summary>
        /// The shift is the radio tag, "1" to "4" or "V". A missing visit is created and its custom
        /// visit updated in one transaction; an existing one is set back to Planned with the new
        /// shift.
        /// </summary>
        private void SetPlannedVisit(DateTime date, int clientId, Visit v, string shift) {
            if (CommonUserService.Current.HasRole("readonly")) return;
            if (v == null) {
                v = new Visit(date, (uint)clientId, shift);
                IDbConnection cn = DBUtils.OpenConnection;
                IDbTransaction tr = DBUtils.BeginTransaction(cn);
                string errmsg = "";
                if (v.DBCreate(cn, tr, ref errmsg) && CustomVisit.Update(date, (uint)clientId, cn, tr, ref errmsg)) {
                    tr.Commit();
                    visitList_.Add(v);
                } else {
                    tr.Rollback();
                    MessageBox.Show(errmsg);
                }
            } else {
                IDbConnection cn = DBUtils.OpenConnection;
                IDbTransaction tr = DBUtils.BeginTransaction(cn);
                string errmsg = "";
                if (v.UpdateStatus(shift, Visit.Statuses.Planned, cn, tr, ref errmsg)) {
                    tr.Commit();
                } else {
                    tr.Rollback();
                    MessageBox.Show(errmsg);
                }
            }
            RefreshClientVisits(clientId);
            DisplayStatistic();
        }

        /// <summary>
        /// Opens the care record form for the date with the client's visits in the period; nothing
        /// happens if visit or client is null.
        /// </summary>
        private void MonthlyActivity(DateTime date, Client client, Visit v) {
            if (v != null && client != null) {
                List<Visit> visitList = visitList_.Where(x => x.ClientId == client.Id).ToList();
                Care.CareRecordForm frm = new Care.CareRecordForm(date.Date, client, visitList);
                frm.ShowDialog();
            }
        }

        #region radio buttons
        /// <summary>
        /// Tag of the checked action radio button; "APR" matches the button checked at design time.
        /// </summary>
        private string ActionType = "APR";

        /// <summary>
        /// Runs for both the button that turns off and the one that turns on: each gets recoloured,
        /// only the checked one sets ActionType, and the cancel combo shows only in CANCEL mode.
        /// </summary>
        private void ActionType_Changed(object sender, EventArgs e) {
            RadioButton rb = sender as RadioButton;
            if (rb != null) {
                rb.BackColor = rb.Checked ? Color.Teal : SystemColors.Control;
                rb.ForeColor = rb.Checked ? Color.White : SystemColors.ControlText;
                if (rb.Checked) {
                    ActionType = (string)rb.Tag;
                    cobCancel.Visible = (ActionType == "CANCEL");
                }
            }
        }
        #endregion
        /// <summary>
        /// Opens the supervisory visit list for the client in the ADH context.
        /// </summary>
        void SVisitOpen(DateTime dt, Client client) {
            RemoteUserFacade.OpenSVList(client.ClientId, "ADH");
        }

        /// <summary>
        /// Opens the MSRF list for the client in the ADH context.
        /// </summary>
        void MSRFOpen(DateTime dt, Client client) {
            RemoteUserFacade.OpenMSRFList(client.ClientId, "ADH");
        }


        private void radioButton10_CheckedChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// RN users only. The date comes from the current cell; off a day column it is today when
        /// the period holds today, otherwise to_. The client comes from the current row.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e) {
            if (!CommonUserService.HasRN) {
                MessageBox.Show("Access to Supervisory Visit is denied");
                return;
            }
            int cur_row = gvTable.CurrentRow?.Index ?? -1;
            int cur_col = gvTable.CurrentCell?.ColumnIndex ?? -1;
            DateTime? dt = FindDate(cur_col);
            if (dt == null) {
                if (from_ <= DateTime.Now.Date && to_ >= DateTime.Now) dt = DateTime.Today;
                else dt = to_;

            }
            if (cur_row >= 0 && cur_row < clientList_.Count && dt != null) {
                Client c = Client.GetClient(clientList_[cur_row].ClientId, false);
                SVisitOpen(dt.Value.Date, c);
            }
        }

        /// <summary>
        /// Needs MSRF edit rights or the MSRF_VITAL department role; date and client are picked as
        /// for the supervisory visit button.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            if (!CommonUserService.CanEditMSRF && !RemoteUserService.HasDepartmentRole("MSRF_VITAL")) {
                MessageBox.Show("Access to MSRF is denied");
                return;
            }
            int cur_row = gvTable.CurrentRow?.Index ?? -1;
            int cur_col = gvTable.CurrentCell?.ColumnIndex ?? -1;
            DateTime? dt = FindDate(cur_col);
            if (dt == null) {
                if (from_ <= DateTime.Now.Date && to_ >= DateTime.Now) dt = DateTime.Today;
                else dt = to_;
            }
            if (cur_row >= 0 && cur_row < clientList_.Count && dt != null) {
                Client c = Client.GetClient(clientList_[cur_row].ClientId, false);
                MSRFOpen(dt.Value.Date, c);
            }
        }

        /// <summary>
        /// Spreads the day columns over the form width. Non-day widths plus 22 are subtracted and
        /// the rest split evenly, at least 10 pixels: width 1371 with 330 taken and 31 days gives
        /// 33 pixels, and a header font of 4 + 33 / 8 = 8.
        /// </summary>
        private void AdjustTable() {
            gvTable.BackgroundColor = Color.Black;
            if (gvTable.ColumnCount == 0 || this.WindowState == FormWindowState.Minimized) return;
            int nameWidth = 22;
            int daycount = 0;

            for (int c = 0; c < gvTable.ColumnCount; c++) {
                if (gvTable.Columns[c].Name.StartsWith("day")) daycount++;
                else nameWidth += gvTable.Columns[c].Width;
            }
            int dayWidth = (this.Width - nameWidth) / daycount;
            if (dayWidth < 10) dayWidth = 10;
            // Footer day columns start at index 3, mirroring the gvTable day columns in order.
            int i = 3;
            int weekWidth = 0;
            int weekIndex = 0;
            int lastWidth = 0;
            for (int c = 0; c < gvTable.ColumnCount; c++) {
                if (gvTable.Columns[c].Name.StartsWith("day")) {
                    Font f1 = gvTable.Font;
                    f1 = new Font(f1.FontFamily, 4 + dayWidth / 8, FontStyle.Bold, f1.Unit, f1.GdiCharSet);
                    gvTable.Columns[c].HeaderCell.Style.Font = f1;

                    gvTable.Columns[c].Width = dayWidth;
                    gvFooter.Columns[i].Width = dayWidth;
                    weekWidth += gvFooter.Columns[i].Width;
                    // FindDate has a value here because every day column maps into the period; a
                    // Saturday closes the week column at index weekIndex + 2, the first being 3.
                    if (FindDate(c).Value.DayOfWeek == DayOfWeek.Saturday) {
                        weekIndex++;
                        gvWeekStat.Columns[weekIndex + 2].Width = weekWidth;
                        weekWidth = 0;
                    }
                    i++;
                }
                lastWidth += gvTable.Columns[c].Width;
            }
            if (weekWidth > 0) {
                weekIndex++;
                gvWeekStat.Columns[weekIndex + 2].Width = weekWidth;
                weekWidth = 0;
            }
        }

        private void AttendanceForm1_Resize(object sender, EventArgs e) {

        }


        /// <summary>
        /// With all false, prints only the current row's client with no program; otherwise every
        /// shown client with the program combo key (0, negative CCSP id or provider id). Both use
        /// from_'s year and month.
        /// </summary>
        private void PrintAttendance(bool all, bool forKitchen=false) {
            if (!all) {
                int i = gvTable.CurrentRow?.Index ?? -1;
                if (i >= 0 && i < clientList_.Count) {
                    Reports.AttendanceReport crp = new Reports.AttendanceReport(null, from_.Year, from_.Month, new List<ADHClientInfo> { clientList_[i] }, visitList_);
                    crp.ForKitchen = forKitchen;
                    crp.Preview();
                }
            } else {
                int pi = (cobProgram.SelectedItem as KeyItem).Id;
                Reports.AttendanceReport crp = new Reports.AttendanceReport(pi, from_.Year, from_.Month, clientList_, visitList_);
                crp.ForKitchen = forKitchen;
                crp.Preview();
            }
        }
        /// <summary>
        /// The checkbox limits the printout to the current client.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            PrintAttendance(!chkPrintCurrent.Checked);
        }

        /// <summary>
        /// Cancellation report for the current cell's date over the shown clients; nothing when the
        /// current cell is not a day column.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) {
            int cur_col = gvTable.CurrentCell?.ColumnIndex ?? -1;
            DateTime? dt = FindDate(cur_col);
            if (dt != null) {
                List<Client> clients = Client.GetList(clientList_.Select(x => x.ClientId).ToList(), false);
                Reports.CancelReport rep = new Reports.CancelReport(clients, visitList_, dt.Value.Date);
                rep.Preview();
            }
        }

        /// <summary>
        /// Sign list: the day dialog for the current cell's date, with sums redone after it closes.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) {
            int cur_col = gvTable.CurrentCell?.ColumnIndex ?? -1;
            DateTime? dt = FindDate(cur_col);
            if (dt != null) {
                DayOfVisits frm = new DayOfVisits(dt.Value.Date, clientList_, (cobGroups.SelectedItem as KeyItem).Id);
                frm.ChangeVisit += new ChangeVisitEvent(frm_ChangeVisit);
                frm.ShowDialog();
                DisplayStatistic();
            }
        }

        /// <summary>
        /// Absent letter list for the current cell's date, passing the group key with its sign
        /// meaning.
        /// </summary>
        private void button6_Click(object sender, EventArgs e) {
            int g = (cobGroups.SelectedItem as KeyItem).Id;
            int cur_col = gvTable.CurrentCell?.ColumnIndex ?? -1;
            DateTime? dt = FindDate(cur_col);
            if (dt != null) {
                RemoteUserFacade.OpenAbsentLetterList(dt.Value.Date, "ADH", g);
            }
        }

        /// <summary>
        /// Transportation cancellation report for the current cell's date and the shown clients.
        /// </summary>
        private void button7_Click(object sender, EventArgs e) {
            int cur_col = gvTable.CurrentCell?.ColumnIndex ?? -1;
            DateTime? dt = FindDate(cur_col);
            if (dt != null) {
                List<Client> clients = Client.GetList(clientList_.Select(x => x.ClientId).ToList(), false);
                Reports.CancelTransportationReport rep = new Reports.CancelTransportationReport(clientList_, visitList_, dt.Value.Date);
                rep.Preview();
            }
        }


        /// <summary>
        /// Switching modes refreshes without clearing the cache, so going back to active-only
        /// filters clients already cached.
        /// </summary>
        private void chkAllClients_CheckedChanged(object sender, EventArgs e) {
            if (blockSignals_) return;
            RefreshAll(true);
        }

        private void layout_Paint(object sender, PaintEventArgs e) {

        }

        /// <summary>
        /// In CANCEL mode a typed character, upper-cased, is looked up as a cancel reason code; a
        /// match is selected in the combo and applied. Only an existing visit is changed; unlike
        /// the double-click, no B or D visit is created.
        /// </summary>
        private void gvTable_KeyPress(object sender, KeyPressEventArgs e) {
            if (ActionType == "CANCEL") {
                int col = gvTable.CurrentCell?.ColumnIndex ?? -1;
                int row = gvTable.CurrentCell?.RowIndex ?? -1;
                DateTime? dt = FindDate(col);
                if (dt != null && row < clientList_.Count) {
                    int clientId = clientList_[row].ClientId;
                    Visit v = visitList_.FirstOrDefault(x => x.Date == dt && x.ClientId == clientId);
                    if (v != null) {
                        string s = e.KeyChar.ToString().ToUpper();
                        CancelReason cr = CancelReason.Find(s);
                        if (cr != null) {
                            cobCancel.SelectedItem = cr;
                            SetCanceledVisit(dt.Value.Date, clientId, v, cr);
                        }
                    }
                }
            }

        }

        private void button8_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Same transportation cancellation report as button7, for the current cell's date.
        /// </summary>
        private void button10_Click(object sender, EventArgs e) {
            int cur_col = gvTable.CurrentCell?.ColumnIndex ?? -1;
            DateTime? dt = FindDate(cur_col);
            if (dt != null) {
                Reports.CancelTransportationReport rep = new Reports.CancelTransportationReport(clientList_, visitList_, dt.Value.Date);
                rep.Preview();
            }
        }

        /// <summary>
        /// Restores normal colours on the name cells of the row being left.
        /// </summary>
        private void gvTable_RowLeave(object sender, DataGridViewCellEventArgs e) {
            if (!blockSignals_) {
                int row = e.RowIndex;
                string[] cells = new string[] { "FirstName", "LastName" };
                foreach (var cellName in cells) {
                    gvTable.Rows[row].Cells[cellName].Style.BackColor = SystemColors.Window;
                    gvTable.Rows[row].Cells[cellName].Style.ForeColor = SystemColors.WindowText;
                }
            }
        }

        /// <summary>
        /// Highlights the name cells of the entered row so the client stays marked while a day cell
        /// is selected.
        /// </summary>
        private void gvTable_RowEnter(object sender, DataGridViewCellEventArgs e) {
            if (!blockSignals_) {
                int row = e.RowIndex;
                string[] cells = new string[] { "FirstName", "LastName" };
                foreach (var cellName in cells) {
                    gvTable.Rows[row].Cells[cellName].Style.BackColor = SystemColors.Highlight;
                    gvTable.Rows[row].Cells[cellName].Style.ForeColor = SystemColors.HighlightText;
                }
            }
        }

        /// <summary>
        /// Opens the transport report for the current cell's date with the loaded visits.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e) {
            int col = gvTable.CurrentCell?.ColumnIndex ?? -1;
            DateTime? dt = FindDate(col);
            if (dt != null) {
                DayCare.TransportReportForm f = new DayCare.TransportReportForm(dt.Value.Date, visitList_);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Attendance printout for all shown clients.
        /// </summary>
        private void attendanceToolStripMenuItem_Click(object sender, EventArgs e) {
            PrintAttendance(true);
        }

        /// <summary>
        /// Attendance printout for the current row's client.
        /// </summary>
        private void attendanceForCurrentCustomerToolStripMenuItem_Click(object sender, EventArgs e) {
            PrintAttendance(false);
        }

        /// <summary>
        /// Visit statistics for from_'s month over the shown clients and visits.
        /// </summary>
        private void statisticsOfVisitsOnWeekToolStripMenuItem_Click(object sender, EventArgs e) {
            Reports.VisitStatReport rep = new Reports.VisitStatReport(from_.Year, from_.Month, clientList_, visitList_);
            rep.Preview();
        }

        /// <summary>
        /// A new group key re-filters through LoadClients.
        /// </summary>
        private void cobGroups_SelectedIndexChanged(object sender, EventArgs e) {
            if (blockSignals_) return;
            RefreshAll(true);
        }

        /// <summary>
        /// Builds its own client set apart from the grid: all clients, cut to the chosen groups
        /// when any are picked, then to active clients unless AllClients is checked. Visits are
        /// loaded for that set and the chosen programs go to the report.
        /// </summary>
        private void attendanceByGroupProgramFilterToolStripMenuItem_Click(object sender, EventArgs e) { 
            ADH.ClientSetFilter filter = new ADH.ClientSetFilter();
            ADH.AttendanceFilterForm frm = new ADH.AttendanceFilterForm(filter);
            if (frm.ShowDialog() == DialogResult.OK) {
                if (adhActivities_ == null) adhActivities_ = ADHClientActivityFacade.GetAll();
                List<int> activeClientIds = ADHClientActivityFacade.GetActiveClientIds(adhActivities_, from_, to_);
                List<ADHClientInfo> clients = ADHClientInfoFacade.GetAllClientsExcept(new List<int>());
                if (filter != null && filter.GroupIds.Any()) clients.RemoveAll(c => !filter.GroupIds.Contains((uint)c.GroupId));
                if (!chkAllClients.Checked) clients.RemoveAll(c => !activeClientIds.Contains(c.ClientId));

                ADHClientInfoFacade.LoadActivities(clients, adhActivities_);
                ADHClientInfoFacade.LoadOperations(clients);

                List<Visit> visits = Visit.LoadList(from_, to_, CMN.Adapt.Open, clients.Select(x => x.ClientId).ToList());
                Reports.AttendanceReport crp = new Reports.AttendanceReport(from_.Year, from_.Month, clients, visits, filter.ProgramIds);
                crp.Preview();
            }
        }

        /// <summary>
        /// Steps back one month from from_ and ends the day before from_: from_ = Mar 15 gives Feb
        /// 15 to Mar 14. Signals stay blocked through the rebuild and reload.
        /// </summary>
        private void previousMonthToolStripMenuItem_Click(object sender, EventArgs e) {
            blockSignals_ = true;
            DateTime from = from_.AddMonths(-1);
            DateTime to = from.AddMonths(1).AddDays(-1);
            MakeMonth(from, to);
            RefreshAll(true);
            blockSignals_ = false;
        }

        /// <summary>
        /// Steps forward one month from from_: Mar 15 gives Apr 15 to May 14.
        /// </summary>
        private void nextMonthToolStripMenuItem_Click(object sender, EventArgs e) {
            blockSignals_ = true;
            DateTime from = from_.AddMonths(1);
            DateTime to = from.AddMonths(1).AddDays(-1);
            MakeMonth(from, to);
            RefreshAll(true);
            blockSignals_ = false;
        }

        /// <summary>
        /// Day cells are painted normally first, then a 2-pixel red bar goes on the left and/or
        /// right edge as the row's cell flags say; Handled stops the default painting from covering
        /// the bars.
        /// </summary>
        private void gvTable_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex < 0) {
                return;
            }
            DataGridViewColumn clmn = gvTable.Columns[e.ColumnIndex];
            if (clmn.Name.StartsWith("day")) {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                // Draw line:
                int day = Convert.ToInt32(clmn.Name.Substring(3));
                ADHAttendanceRow row = gvTable.Rows[e.RowIndex].DataBoundItem as ADHAttendanceRow;
                ADHAttendanceRow.CellInfo cell = row.GetCell(day);
                if (cell.LeftLine) {
                    Rectangle r = new Rectangle(e.CellBounds.Location, e.CellBounds.Size);
                    r.Width = 2;
                    e.Graphics.FillRectangle(Brushes.Red, r);
                }
                if (cell.RightLine) {
                    Rectangle r = new Rectangle(e.CellBounds.Location, e.CellBounds.Size);
                    r.X = r.Right - 2;
                    r.Width = 2;
                    e.Graphics.FillRectangle(Brushes.Red, r);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Day cells take text and colours from the bound row by the offset parsed from the column
        /// name; the label is red with white text when the row has no follow-up; Total and Allow
        /// come from the row.
        /// </summary>
        private void gvTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex < 0) return;
            DataGridViewColumn clmn = gvTable.Columns[e.ColumnIndex];
            ADHAttendanceRow row = gvTable.Rows[e.RowIndex].DataBoundItem as ADHAttendanceRow;
            if (clmn.Name.StartsWith("day")) {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                int day = Convert.ToInt32(clmn.Name.Substring(3));
                ADHAttendanceRow.CellInfo cell = row.GetCell(day);
                e.Value = cell.Value;
                e.CellStyle.BackColor = cell.BackColor;
                e.CellStyle.ForeColor = cell.ForeColor;
            } else if (clmn.Name == "cLabel") {
                e.CellStyle.BackColor = row.HasFollowUp ? Color.White : Color.Red;
                e.CellStyle.ForeColor = row.HasFollowUp ? Color.Black : Color.White;
            } else if (clmn.Name == "Total") {
                e.Value = row.Total;
            } else if (clmn.Name == "Allow") {
                e.Value = row.Allow;
            }
        }

        /// <summary>
        /// Same client selection as the group/program filter report, printed in the Southeastrans
        /// layout.
        /// </summary>
        private void attendanceForSoutheastransToolStripMenuItem_Click(object sender, EventArgs e) {
            ADH.ClientSetFilter filter = new ADH.ClientSetFilter();
            ADH.AttendanceFilterForm frm = new ADH.AttendanceFilterForm(filter);
            if (frm.ShowDialog() == DialogResult.OK) {
                if (adhActivities_ == null) adhActivities_ = ADHClientActivityFacade.GetAll();
                List<int> activeClientIds = ADHClientActivityFacade.GetActiveClientIds(adhActivities_, from_, to_);
                List<ADHClientInfo> clients = ADHClientInfoFacade.GetAllClientsExcept(new List<int>());
                if (filter != null && filter.GroupIds.Any()) clients.RemoveAll(c => !filter.GroupIds.Contains((uint)c.GroupId));
                if (!chkAllClients.Checked) clients.RemoveAll(c => !activeClientIds.Contains(c.ClientId));

                ADHClientInfoFacade.LoadActivities(clients, adhActivities_);
                ADHClientInfoFacade.LoadOperations(clients);

                List<Visit> visits = Visit.LoadList(from_, to_, CMN.Adapt.Open, clients.Select(x => x.ClientId).ToList());
                Reports.AttendanceSoutheastrans crp = new Reports.AttendanceSoutheastrans(from_.Year, from_.Month, clients, visits, filter.ProgramIds);
                crp.Preview();
            }

        }

        /// <summary>
        /// The same as attendanceByGroupProgramFilterToolStripMenuItem_Click, which the menu item's
        /// Click runs.
        /// </summary>
        private void attendanceToolStripMenuItem1_DoubleClick(object sender, EventArgs e) {
            ADH.ClientSetFilter filter = new ADH.ClientSetFilter();
            ADH.AttendanceFilterForm frm = new ADH.AttendanceFilterForm(filter);
            if (frm.ShowDialog() == DialogResult.OK) {
                if (adhActivities_ == null) adhActivities_ = ADHClientActivityFacade.GetAll();
                List<int> activeClientIds = ADHClientActivityFacade.GetActiveClientIds(adhActivities_, from_, to_);
                List<ADHClientInfo> clients = ADHClientInfoFacade.GetAllClientsExcept(new List<int>());
                if (filter != null && filter.GroupIds.Any()) clients.RemoveAll(c => !filter.GroupIds.Contains((uint)c.GroupId));
                if (!chkAllClients.Checked) clients.RemoveAll(c => !activeClientIds.Contains(c.ClientId));

                ADHClientInfoFacade.LoadActivities(clients, adhActivities_);
                ADHClientInfoFacade.LoadOperations(clients);

                List<Visit> visits = Visit.LoadList(from_, to_, CMN.Adapt.Open, clients.Select(x => x.ClientId).ToList());
                Reports.AttendanceReport crp = new Reports.AttendanceReport(from_.Year, from_.Month, clients, visits, filter.ProgramIds);
                crp.Preview();
            }
        }

        /// <summary>
        /// Opens the SOF list through the ADH application's SOF service.
        /// </summary>
        private void button9_Click(object sender, EventArgs e) {
            KDC.Report.Cloud.ADH.SOFListForm f = new KDC.Report.Cloud.ADH.SOFListForm(ADH.ADHApplicationService.SOFService);
            f.ShowDialog();
        }

        /// <summary>
        /// Attendance printout for all shown clients in kitchen form.
        /// </summary>
        private void attendanceForTheKitchenToolStripMenuItem_Click(object sender, EventArgs e) {
            PrintAttendance(true, true);
        }

        /// <summary>
        /// Shift statistics for from_'s month over the shown clients and visits.
        /// </summary>
        private void shiftStatisticToolStripMenuItem_Click(object sender, EventArgs e) {
            Reports.VisitShiftReport rep = new Reports.VisitShiftReport(from_.Year, from_.Month, clientList_, visitList_);
            rep.Preview();
        }

        private void cobProgram_SelectedIndexChanged(object sender, EventArgs e) {

        }
    }
}
