/*
 * Drives the monthly survey form, whose answers are stored in anketa1 rows keyed by year, month
 * and survey number. The combo box lists months as year/month keys. The numeric index picks a
 * survey: 0 shows the month's totals as read-only text boxes, and higher numbers show radio
 * buttons. The cells are rebuilt from a layout, and each control carries its member name in Tag.
 * Column s3 holds one digit per question, with 0 where no choice is ticked, and the name s3_q_c
 * marks choice c of question q. The last test builds a layout directly and checks spans and
 * nesting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DayCare.Tests
{
    public class SurveyTests
    {
        /// <summary>
        /// Shows the form, then picks a month key and a survey index when they are given. An index
        /// of 0 is left unset.
        /// </summary>
        static Anketa1Form Open(string key, int index)
        {
            Anketa1Form f = new Anketa1Form();
            f.Show();
            if (key != null) Ui.Get<ComboBox>(f, "cobKeys").SelectedItem = key;
            if (index > 0) Ui.Get<NumericUpDown>(f, "numIndex").Value = index;
            return f;
        }

        static T Cell<T>(Form f, string member) where T : Control
        {
            // Searches every nested control of the tbl panel for the one whose Tag is the member.
            // Single fails if the rebuilt table holds none or more than one.
            return Ui.All(Ui.Get<TableLayoutPanel>(f, "tbl")).OfType<T>().Single(c => (string)c.Tag == member);
        }

        static void Survey(int year, int month, int number, string s3)
        {
            // Inserts a survey row straight into the table, bypassing the form.
            Ui.Insert("insert into anketa1(year,month,number,s3) values(@p0,@p1,@p2,@p3)", year, month, number, s3);
        }

        [Fact]
        public void OpenListsEveryMonthAndShowsTheTotalsTable()
        {
            Survey(2031, 1, 1, null);
            Survey(2031, 2, 1, null);
            using (Anketa1Form f = Open(null, 0))
            {
                ComboBox keys = Ui.Get<ComboBox>(f, "cobKeys");
                Assert.Contains("2031/1", keys.Items.Cast<string>());
                Assert.Contains("2031/2", keys.Items.Cast<string>());
                // On index 0 this cell is the read-only total for choice 1 of question 0.
                TextBox total = Cell<TextBox>(f, "s3_0_1");
                Assert.True(total.ReadOnly);
                // The totals view has no radio buttons.
                Assert.Empty(Ui.All(f).OfType<RadioButton>());
                // Choosing a month rebuilds the table and disposes the old cells.
                keys.SelectedItem = "2031/2";
                Assert.True(total.IsDisposed);
            }
        }

        [Fact]
        public void NewAddsAMonthAndAnExistingMonthIsSelected()
        {
            using (Anketa1Form f = Open(null, 0))
            {
                // WhenShown answers the month dialog from inside its modal loop once button1 opens
                // it. Any day within a month selects that month.
                Ui.WhenShown<Utils.Dialog.AskMonth>(d => { d.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2032, 5, 17); d.AcceptButton.PerformClick(); });
                Ui.Get<Button>(f, "button1").PerformClick();
                ComboBox keys = Ui.Get<ComboBox>(f, "cobKeys");
                Assert.Equal("2032/5", keys.SelectedItem);
                // A new month starts at survey number 1.
                Assert.Equal(1, Convert.ToInt32(Ui.Scalar("select number from anketa1 where year=@p0 and month=@p1", 2032, 5)));

                // Moves off the new month, so the duplicate attempt must select that month again.
                keys.SelectedIndex = 0;
                Ui.WhenShown<Utils.Dialog.AskMonth>(d => { d.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2032, 5, 1); d.AcceptButton.PerformClick(); });
                // Armed before the click, so the message box raised by the duplicate is closed and
                // its text kept.
                Func<string> message = Ui.CloseMessage();
                Ui.Get<Button>(f, "button1").PerformClick();
                Assert.Equal("This date already exists", message());
                Assert.Equal("2032/5", keys.SelectedItem);
                // No second row is added for the month.
                Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("select count(*) from anketa1 where year=@p0 and month=@p1", 2032, 5)));
            }
        }

        [Fact]
        public void NewClientAddsTheNextSurveyAndMovesTheIndexToIt()
        {
            Survey(2033, 1, 1, null);
            Survey(2033, 1, 2, null);
            using (Anketa1Form f = Open("2033/1", 0))
            {
                // button2 adds survey 3 after the existing 1 and 2 and moves the index to it,
                // which shows radio buttons.
                Ui.Get<Button>(f, "button2").PerformClick();
                Assert.Equal(3m, Ui.Get<NumericUpDown>(f, "numIndex").Value);
                Assert.Equal(3L, Convert.ToInt64(Ui.Scalar("select max(number) from anketa1 where year=@p0 and month=@p1", 2033, 1)));
                Assert.NotEmpty(Ui.All(f).OfType<RadioButton>());
            }
        }

        [Fact]
        public void TickingAnAnswerSavesTheSectionDigits()
        {
            Survey(2034, 1, 1, null);
            using (Anketa1Form f = Open("2034/1", 1))
            {
                // Ticking choice 2 of question 2 saves at once. Digit 2 goes into position 2 of
                // the six-digit string, and the other digits stay 0.
                Cell<RadioButton>(f, "s3_2_2").Checked = true;
                Assert.Equal("002000", Ui.Scalar("select s3 from anketa1 where year=@p0", 2034));
                // Ticking another choice of the same question overwrites that digit.
                Cell<RadioButton>(f, "s3_2_4").Checked = true;
                Assert.Equal("004000", Ui.Scalar("select s3 from anketa1 where year=@p0", 2034));
            }
        }

        [Fact]
        public void IndexZeroCountsEachChoiceOfTheMonth()
        {
            // Index 0 counts, for each question and choice, the surveys with that digit. Two
            // surveys have 2 at question 2, one has 1 at question 3, none chose 1 for question 0,
            // and the empty string counts nowhere.
            Survey(2035, 1, 1, "002000");
            Survey(2035, 1, 2, "002100");
            Survey(2035, 1, 3, "");
            using (Anketa1Form f = Open("2035/1", 0))
            {
                Assert.Equal("2", Cell<TextBox>(f, "s3_2_2").Text);
                Assert.Equal("1", Cell<TextBox>(f, "s3_3_1").Text);
                Assert.Equal("0", Cell<TextBox>(f, "s3_0_1").Text);
            }
        }

        [Fact]
        public void RadiosAreFilledFromTheStoredStrings()
        {
            // 300004 ticks choice 3 of question 0 and choice 4 of question 5. Questions 1 to 4
            // stay blank.
            Survey(2036, 1, 1, "300004");
            Survey(2036, 1, 2, "");
            using (Anketa1Form f = Open("2036/1", 1))
            {
                Assert.True(Cell<RadioButton>(f, "s3_0_3").Checked);
                Assert.True(Cell<RadioButton>(f, "s3_5_4").Checked);
                Assert.False(Cell<RadioButton>(f, "s3_1_1").Checked);
                // A string shorter than the section counts as unanswered.
                Ui.Get<NumericUpDown>(f, "numIndex").Value = 2;
                Assert.False(Cell<RadioButton>(f, "s3_0_1").Checked);
                Assert.False(Cell<RadioButton>(f, "s3_1_2").Checked);
            }
        }

        [Fact]
        public void AFailedSaveKeepsTheOldAnswer()
        {
            Survey(2037, 1, 1, "100000");
            using (Anketa1Form f = Open("2037/1", 1))
            {
                // list_ holds the loaded surveys by month key; survey 1 of the month is at
                // position 0.
                Anketa1 a = Anketa1.list_["2037/1"][0];
                // An unknown column makes the next save fail.
                a.set("no_such_column", 1);
                Func<string> message = Ui.CloseMessage();
                // After the failed save, a message is shown and the old answer returns, both in
                // the object and on the radio buttons.
                Cell<RadioButton>(f, "s3_0_2").Checked = true;
                Assert.NotNull(message());
                Assert.Equal("100000", a.getString("s3"));
                Assert.True(Cell<RadioButton>(f, "s3_0_1").Checked);
                Assert.Equal("100000", Ui.Scalar("select s3 from anketa1 where year=@p0", 2037));
            }
        }

        [Fact]
        public void LayoutHonoursSpansAndNestsTables()
        {
            // Row 0 holds label a and a nested table spanning two rows. Row 1 holds a read-only
            // text box 30 wide, and row 2 holds label c spanning two columns.
            TableLayoutFormat fmt = new TableLayoutFormat();
            RowLayoutFormat row = new RowLayoutFormat();
            row.Cells.Add(new CellLayoutFormat { Text = "a" });
            TableLayoutFormat inner = new TableLayoutFormat();
            inner.Rows.Add(new RowLayoutFormat());
            inner.Rows[0].Cells.Add(new CellLayoutFormat { Type = "radio", Member = "m" });
            row.Cells.Add(new CellLayoutFormat { Type = "table", Table = inner, RowSpan = 2 });
            fmt.Rows.Add(row);
            fmt.Rows.Add(new RowLayoutFormat());
            fmt.Rows[1].Cells.Add(new CellLayoutFormat { Type = "text", Style = "readonly", Width = 30 });
            fmt.Rows.Add(new RowLayoutFormat());
            fmt.Rows[2].Cells.Add(new CellLayoutFormat { Text = "c", ColSpan = 2 });

            TableLayoutPanel panel = new TableLayoutPanel();
            Assert.True(new DateFieldTable().Make(fmt, panel, null));
            // Row 0's two cells and row 2's column span both need two columns, and the three rows
            // come from the row list.
            Assert.Equal(2, panel.ColumnCount);
            Assert.Equal(3, panel.RowCount);
            TableLayoutPanel nested = panel.Controls.OfType<TableLayoutPanel>().Single();
            // The nested table takes column 1 of row 0, after label a.
            Assert.Equal(new TableLayoutPanelCellPosition(1, 0), panel.GetCellPosition(nested));
            Assert.Equal(2, panel.GetRowSpan(nested));
            Assert.IsType<RadioButton>(nested.Controls[0]);
            TextBox text = panel.Controls.OfType<TextBox>().Single();
            // Row 1's only cell lands in column 0, because the nested table's row span covers
            // column 1.
            Assert.Equal(new TableLayoutPanelCellPosition(0, 1), panel.GetCellPosition(text));
            Assert.True(text.ReadOnly);
            Assert.Equal(30, text.Width);
            Label c = panel.Controls.OfType<Label>().Single(l => l.Text == "c");
            // Label c starts row 2 at column 0 and spans both columns.
            Assert.Equal(new TableLayoutPanelCellPosition(0, 2), panel.GetCellPosition(c));
            Assert.Equal(2, panel.GetColumnSpan(c));
        }
    }
}
