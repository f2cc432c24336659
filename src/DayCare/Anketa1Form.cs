/*
 * Shows monthly survey records and lets the user mark one rating per question. Month keys of the
 * form year/month come from Anketa1.list_ and fill cobKeys. numIndex picks a record within that
 * month, where 0 shows totals and 1..Count shows one record. MakeTable turns five sections of
 * titles into a nested layout description, and DateFieldTable builds it into the tbl panel, naming
 * each choice cell prefix_question_choice. The table reads and writes values through
 * GetValueMember and SetValueMember, which map these names onto one digit per question in the
 * record's section string and save each change to the database at once.
 */
using System;
using System.Windows.Forms;

namespace DayCare
{
    public partial class Anketa1Form : Form
    {
        /// <summary>
        /// Replaced on every rebuild in MakeTable(bool), and the value handlers are attached only
        /// to the current instance.
        /// </summary>
        DateFieldTable tbl_ = new DateFieldTable();
        public Anketa1Form()
        {
            InitializeComponent();
            // AutoScroll lets the nested section tables scroll when they do not fit the panel.
            tbl.AutoScroll = true;
        }

        private void Anketa1Form_Load(object sender, EventArgs e)
        {
            Anketa1.LoadList(DBUtils.OpenConnection);
            foreach (string s in Anketa1.list_.Keys)
            {
                cobKeys.Items.Add(s);
            }
            // No key is selected yet, so RefreshKey only pins numIndex to 0, and the totals layout
            // is then built directly.
            RefreshKey();
            MakeTable(true);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Utils.Dialog.AskMonth diag = new Utils.Dialog.AskMonth();
            if (diag.ShowDialog() == DialogResult.OK)
            {
                // The key has no zero padding, so a month such as 3 gives a key ending in '/3'.
                // This is the format that button2_Click splits back into year and month.
                string k = diag.Date.Year.ToString() + "/" + diag.Date.Month.ToString();
                if (Anketa1.list_.ContainsKey(k))
                {
                    MessageBox.Show("This date already exists");
                    cobKeys.SelectedItem = k;
                    // Setting SelectedItem raises SelectedIndexChanged only when the selection
                    // actually changes, so the explicit call also covers a key that was already
                    // selected.
                    RefreshKey();
                }
                else
                {

                    // An empty list for the key is put in place before the save and removed again
                    // if the save fails, so a failed save leaves no new key behind.
                    Anketa1.list_[k] = new Sql.BaseObject<Anketa1>.List_t();

                    Anketa1 a = new Anketa1();
                    a.set("year", diag.Date.Year);
                    a.set("month", diag.Date.Month);
                    // The first record of a new month is number 1, and button2_Click numbers later
                    // records as Count + 1.
                    a.set("number", 1);
                    if (a.DBSaveMessage(DBUtils.OpenConnection))
                    {
                        cobKeys.Items.Add(k);
                        cobKeys.SelectedItem = k;
                        // Selecting the key fires RefreshKey while the list is still empty. The
                        // record is added afterwards and RefreshKey runs again, so numIndex's
                        // maximum becomes 1.
                        Anketa1.list_[k].Add(a);
                        RefreshKey();
                    }
                    else
                    {
                        Anketa1.list_.Remove(k);
                    }

                }
            }
        }

        /// <summary>
        /// Dropping the maximum to 0 first clamps numIndex.Value to 0, so a newly chosen month
        /// starts on the totals view. The range then becomes 0..Count. With no key or an unknown
        /// key, the range stays 0..0 and the table is left as it is.
        /// </summary>
        private void RefreshKey()
        {
            string k = cobKeys.SelectedItem as string;
            numIndex.Minimum = 0;
            numIndex.Maximum = 0;
            if (k != null && Anketa1.list_.ContainsKey(k))
            {
                numIndex.Maximum = Anketa1.list_[k].Count;
                numIndex.Minimum = 0;
                RefreshIndex();
            }
        }

        /// <summary>
        /// Row 0 holds sections 3, 4 and 6, with 4 and 6 spanning two rows. Row 1 puts section 5
        /// under section 3, row 2 runs the last section across three columns, and a fourth, empty
        /// row ends the grid. total chooses read-only text cells for sums instead of radio buttons.
        /// </summary>
        private void MakeTable(bool total)
        {
            TableLayoutFormat fmt = new TableLayoutFormat();
            TableLayoutFormat tbl1 = new TableLayoutFormat();
            TableLayoutFormat tbl2 = new TableLayoutFormat();
            TableLayoutFormat tbl3 = new TableLayoutFormat();
            TableLayoutFormat tbl4 = new TableLayoutFormat();
            TableLayoutFormat tbl5 = new TableLayoutFormat();
            RowLayoutFormat row = new RowLayoutFormat();
            CellLayoutFormat cell = new CellLayoutFormat();
            cell.Type = "table";
            cell.Table = tbl1;
            row.Cells.Add(cell);
            cell = new CellLayoutFormat();
            cell.Type = "table";
            cell.Table = tbl2;
            cell.RowSpan = 2;
            row.Cells.Add(cell);
            cell = new CellLayoutFormat();
            cell.Type = "table";
            cell.Table = tbl4;
            cell.RowSpan = 2;
            row.Cells.Add(cell);
            fmt.Rows.Add(row);
            // The row is added to fmt before its cells, but it is the same object, so cells added
            // afterwards still appear.
            row = new RowLayoutFormat();
            fmt.Rows.Add(row);
            cell = new CellLayoutFormat();
            cell.Type = "table";
            cell.Table = tbl3;
            row.Cells.Add(cell);
            row = new RowLayoutFormat();
            fmt.Rows.Add(row);
            cell = new CellLayoutFormat();
            cell.Type = "table";
            cell.Table = tbl5;
            cell.ColSpan = 3;
            row.Cells.Add(cell);
            row = new RowLayoutFormat();
            fmt.Rows.Add(row);
            // Each choice list sets the columns of a section, and a choice's position plus one is
            // the digit stored for the answer. Section 6 therefore uses 1 to 5 and the others use
            // 1 to 4.
            string[] chk1 = { "отл.", "хор.", "уд.", "плохо" };
            string[] titles1 = {
                "3. Транспортные сервисы:",
                "1", "2", "3", "4", "5", "6"
            };
            string[] chk2 = { "отл.", "хор.", "уд.", "плохо" };
            // Titles ending in ':' are headings with no choices. Here '2:' is skipped, so '2.1'
            // becomes question 1.
            string[] titles2 = {
                "4. Работа офисных и медицинских сотрудников:",
                "1", "2:", "2.1", "2.2", "3", "4", "5", "6", "7", "8", "9"
            };
            string[] chk3 = { "отл.", "хор.", "уд.", "плохо" };
            string[] titles3 =  {
                "5. Кухня:",
                "1", "2", "3", "4", "5",
            };
            string[] chk4 = { "отл.", "хор.", "уд.", "плохо", "не  участ." };
            string[] titles4 =  {
                "6. Мероприятия:",
                "1", "2", "3", "4", "5", "6",
                "1", "2", "3", "4", "5", "6", "7", "8",
            };
            string[] chk5 = { "отл.", "хор.", "уд.", "плохо" };
            string[] titles5 =  {
                "Помогает ли",
                "Общая оценка",
            };
            // Prefixes s3..s7 follow the section numbers and also index Anketa1.QuestionCounts.
            MakeTable(tbl1, titles1, chk1, "s3", total);
            MakeTable(tbl2, titles2, chk2, "s4", total);
            MakeTable(tbl3, titles3, chk3, "s5", total);
            MakeTable(tbl4, titles4, chk4, "s6", total);
            MakeTable(tbl5, titles5, chk5, "s7", total);
            // A new table object is made on each rebuild, the old controls are disposed, and the
            // handlers are attached only if Make succeeds.
            tbl_ = new DateFieldTable();
            while (tbl.Controls.Count > 0) tbl.Controls[0].Dispose();
            if (tbl_.Make(fmt, tbl, DBUtils.OpenConnection))
            {
                tbl_.GetValueMember += new DateFieldTable.GetValueEvent(tbl__GetValueMember);
                tbl_.SetValueMember += new DateFieldTable.SetValueEvent(tbl__SetValueMember);
            }

        }

        /// <summary>
        /// Handles a radio change for a member such as s3_1_4 (section 3, question 1, choice 4) on
        /// the selected record. In the totals view (index 0) nothing is written. The section string
        /// is rebuilt with the character at the question position replaced by the choice digit, so
        /// a stored '2100' becomes '2400'.
        /// </summary>
        void tbl__SetValueMember(object sender, DateFieldTable.SetValueArgs e)
        {
            string[] a = e.Member.Split('_');
            if (a.Length == 3)
            {
                int t = Convert.ToInt32(a[0].Replace("s", ""));
                int i = (int)numIndex.Value;
                string k = cobKeys.SelectedItem as string;
                if (Anketa1.list_.ContainsKey(k))
                {
                    if (i > 0)
                    {

                        // Record indices in numIndex are 1-based, so index 1 is the first item of
                        // the month's list.
                        Anketa1 a1 = Anketa1.list_[k][i - 1];
                        string v = a1.getString(a[0]);
                        string old = v;
                        // One character per question holds the chosen choice, with '0' for
                        // unanswered. A stored value shorter than QuestionCounts[t] is replaced
                        // whole by zeros.
                        if (v.Length < Anketa1.QuestionCounts[t])
                        {
                            v = new string('0', Anketa1.QuestionCounts[t]);
                        }
                        int l = Convert.ToInt32(a[1]);

                        string v1 = "";
                        for (int j = 0; j < v.Length; j++)
                        {
                            if (j == l)
                            {
                                v1 += a[2];
                            }
                            else
                            {
                                v1 += v[j].ToString();
                            }
                        }
                        a1.set(a[0], v1);
                        // The edit is written straight to the database. If the save fails, the
                        // radio change is cancelled and a1 gets its old string back.
                        if (a1.DBSaveMessage(DBUtils.OpenConnection))
                        {
                            e.NewValue = v1;
                        }
                        else
                        {
                            a1.set(a[0], old);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a record, reports 1 when the character at the question position equals the choice
        /// digit and 0 otherwise; stored '2400' with member s3_1_4 gives 1. For index 0, the value
        /// comes from Anketa1.Total for the month, section prefix, question and choice.
        /// </summary>
        void tbl__GetValueMember(object sender, DateFieldTable.GetValueArgs e)
        {
            string[] a = e.Member.Split('_');
            if (a.Length == 3)
            {
                int t = Convert.ToInt32(a[0].Replace("s", ""));
                int i = (int)numIndex.Value;
                string k = cobKeys.SelectedItem as string;
                int l = Convert.ToInt32(a[1]);
                int u = Convert.ToInt32(a[2]);
                if (i > 0)
                {
                    if (Anketa1.list_.ContainsKey(k))
                    {
                        Anketa1 a1 = Anketa1.list_[k][i - 1];
                        string v = a1.getString(a[0]);
                        if (v.Length < Anketa1.QuestionCounts[t])
                        {
                            v = new string('0', Anketa1.QuestionCounts[t]);
                        }
                        // Choices start at 1, so an unanswered '0' character matches no choice and
                        // every cell of that question reads 0.
                        e.Value = v.Substring(l, 1) == a[2] ? 1 : 0;
                    }
                }
                else
                {
                    e.Value = Anketa1.Total(k, a[0], l, u);
                }

            }
        }

        /// <summary>
        /// tbl.Tag marks which layout is built: it is null after a totals build and 'total' once
        /// the radio layout is up. Index 0 always rebuilds the totals. Moving between records keeps
        /// the radio layout and rebuilds it only when coming from totals. FillMembers runs in both
        /// cases.
        /// </summary>
        private void RefreshIndex()
        {
            string k = cobKeys.SelectedItem as string;
            if (k != null && Anketa1.list_.ContainsKey(k))
            {
                int i = (int)numIndex.Value;
                if (i == 0)
                {
                    tbl.Tag = null;
                    MakeTable(true);
                }
                else
                {
                    if (tbl.Tag == null)
                    {
                        MakeTable(false);
                    }
                    tbl.Tag = "total";
                }
                tbl_.FillMembers();
            }
        }

        /// <summary>
        /// Each title becomes a row holding a label and a nested table. Titles not ending in ':'
        /// also get one row of choice labels and value cells, and only these advance idx, the
        /// question position used in member names and in the section string. An empty row is added
        /// after all titles.
        /// </summary>
        private void MakeTable(TableLayoutFormat table, string[] titles, string[] chkTitles, string prefix, bool total)
        {
            int idx = 0;
            foreach (string t in titles)
            {
                RowLayoutFormat row = new RowLayoutFormat();
                table.Rows.Add(row);
                CellLayoutFormat cell = new CellLayoutFormat();
                cell.Text = t;
                row.Cells.Add(cell);
                cell = new CellLayoutFormat();
                cell.Type = "table";
                cell.Table = new TableLayoutFormat();
                row.Cells.Add(cell);
                if (!t.EndsWith(":"))
                {
                    RowLayoutFormat row1 = new RowLayoutFormat();
                    cell.Table.Rows.Add(row1);

                    for (int c = 0; c < chkTitles.Length; c++)
                    {
                        CellLayoutFormat cell1 = new CellLayoutFormat();
                        cell1.Text = chkTitles[c];
                        row1.Cells.Add(cell1);
                        cell1 = new CellLayoutFormat();
                        if (!total)
                        {
                            cell1.Type = "radio";
                        }
                        else
                        {
                            cell1.Type = "text";
                            cell1.Style = "readonly";
                            cell1.Width = 30;
                            cell1.Height = 20;

                        }
                        // Members read prefix_question_choice, so s6_2_5 means section 6, third
                        // question, fifth choice. The handlers split them on '_' and act only when
                        // there are exactly three parts.
                        cell1.Member = prefix + "_" + idx.ToString() + "_" + (c + 1).ToString();
                        row1.Cells.Add(cell1);
                    }
                    idx++;
                }
            }
            RowLayoutFormat row2 = new RowLayoutFormat();
            table.Rows.Add(row2);
            CellLayoutFormat cell2 = new CellLayoutFormat();
            row2.Cells.Add(cell2);


        }

        private void button2_Click(object sender, EventArgs e)
        {
            string k = cobKeys.SelectedItem as string;
            if (k != null && Anketa1.list_.ContainsKey(k))
            {
                // The year and month come back from the key itself rather than from a stored
                // record.
                string[] s = k.Split('/');
                Anketa1 a = new Anketa1();
                a.set("year", Convert.ToInt32(s[0]));
                a.set("month", Convert.ToInt32(s[1]));
                // Numbering continues from the list size, so with three records the new one is
                // number 4.
                a.set("number", Anketa1.list_[k].Count + 1);
                if (a.DBSaveMessage(DBUtils.OpenConnection))
                {
                    Anketa1.list_[k].Add(a);
                    numIndex.Maximum = Anketa1.list_[k].Count;
                    // Setting Value to the new maximum selects the record just added.
                    numIndex.Value = numIndex.Maximum;
                    RefreshIndex();
                }
            }
        }

        private void cobKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshKey();
        }

        private void numIndex_ValueChanged(object sender, EventArgs e)
        {
            // Each step of numIndex rebuilds or refills the table for the chosen record or for
            // totals.
            RefreshIndex();
        }
    }
}
