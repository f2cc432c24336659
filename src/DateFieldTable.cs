/*
 * Builds WinForms controls from a nested row-and-cell layout and binds cells that name a member to
 * outside data. Make places each cell in a TableLayoutPanel, recursing for nested tables, and
 * records every member control in one shared list. FillMembers pulls each member's value through
 * GetValueMember. Checking a radio pushes the value 1 through SetValueMember and refills
 * everything if the handler cancels. Make must run before FillMembers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

public class TableLayoutFormat
{
    public List<RowLayoutFormat> Rows { get; } = new List<RowLayoutFormat>();
}

public class RowLayoutFormat
{
    public List<CellLayoutFormat> Cells { get; } = new List<CellLayoutFormat>();
}

/// <summary>
/// No Type is a label; "table" a nested table, "radio" a radio button, "text" a text box.
/// </summary>
public class CellLayoutFormat
{
    public string Type { get; set; }
    public string Text { get; set; }
    public string Style { get; set; }
    public string Member { get; set; }
    public TableLayoutFormat Table { get; set; }
    public int RowSpan { get; set; } = 1;
    public int ColSpan { get; set; } = 1;
    public int Width { get; set; }
    public int Height { get; set; }
}

/// <summary>
/// Lays a TableLayoutFormat out in a panel and moves the values of its member cells through the
/// two events.
/// </summary>
public class DateFieldTable
{
    public delegate void GetValueEvent(object sender, GetValueArgs e);
    public delegate void SetValueEvent(object sender, SetValueArgs e);

    public class GetValueArgs : EventArgs
    {
        public string Member { get; set; }
        public object Value { get; set; }
    }

    public class SetValueArgs : EventArgs
    {
        public string Member { get; set; }
        public object NewValue { get; set; }
        public bool Cancel { get; set; }
    }

    public event GetValueEvent GetValueMember;
    public event SetValueEvent SetValueMember;

    /// <summary>
    /// Holds the member controls of this table and of every nested table, since the same instance
    /// makes the nested ones.
    /// </summary>
    List<Control> members_ = new List<Control>();
    /// <summary>
    /// True while FillMembers sets controls, so the CheckedChanged events it causes are not sent
    /// back as edits.
    /// </summary>
    bool filling_ = false;

    public bool Make(TableLayoutFormat fmt, TableLayoutPanel panel, IDbConnection conn)
    {
        // Grid cells already covered by a span; each key packs the row into the upper 32 bits and
        // the column into the lower.
        HashSet<long> taken = new HashSet<long>();
        int columns = 1;
        panel.SuspendLayout();
        for (int r = 0; r < fmt.Rows.Count; r++)
        {
            int c = 0;
            foreach (CellLayoutFormat cell in fmt.Rows[r].Cells)
            {
                while (taken.Contains(((long)r << 32) + c)) c++;
                for (int rr = r; rr < r + cell.RowSpan; rr++)
                    for (int cc = c; cc < c + cell.ColSpan; cc++) taken.Add(((long)rr << 32) + cc);
                Control ctl = MakeControl(cell, conn);
                panel.Controls.Add(ctl, c, r);
                panel.SetRowSpan(ctl, cell.RowSpan);
                panel.SetColumnSpan(ctl, cell.ColSpan);
                c += cell.ColSpan;
                // The widest row, spans included, sets the column count.
                columns = Math.Max(columns, c);
            }
        }
        panel.ColumnCount = columns;
        panel.RowCount = Math.Max(1, fmt.Rows.Count);
        panel.ColumnStyles.Clear();
        panel.RowStyles.Clear();
        for (int c = 0; c < panel.ColumnCount; c++) panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        for (int r = 0; r < panel.RowCount; r++) panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        panel.ResumeLayout();
        return true;
    }

    Control MakeControl(CellLayoutFormat cell, IDbConnection conn)
    {
        Control ctl;
        switch (cell.Type)
        {
            case "table":
                TableLayoutPanel inner = new TableLayoutPanel();
                inner.AutoSize = true;
                // A table cell without a Table gives an empty nested panel.
                Make(cell.Table ?? new TableLayoutFormat(), inner, conn);
                ctl = inner;
                break;
            case "radio":
                RadioButton rb = new RadioButton();
                rb.AutoSize = true;
                rb.CheckedChanged += new EventHandler(radio_CheckedChanged);
                ctl = rb;
                break;
            case "text":
                TextBox tb = new TextBox();
                // A text box is read-only only when Style is exactly "readonly"; Width and Height
                // apply only when positive.
                tb.ReadOnly = cell.Style == "readonly";
                if (cell.Width > 0) tb.Width = cell.Width;
                if (cell.Height > 0) tb.Height = cell.Height;
                ctl = tb;
                break;
            default:
                Label l = new Label();
                l.AutoSize = true;
                l.Text = cell.Text ?? "";
                ctl = l;
                break;
        }
        if (cell.Member != null)
        {
            // The member name rides in Tag, which FillMembers and the radio handler read back.
            ctl.Tag = cell.Member;
            members_.Add(ctl);
        }
        return ctl;
    }

    /// <summary>
    /// Shows every member's value as GetValueMember gives it; a radio is checked when it is not 0.
    /// </summary>
    public void FillMembers()
    {
        filling_ = true;
        try
        {
            foreach (Control ctl in members_)
            {
                GetValueArgs e = new GetValueArgs { Member = (string)ctl.Tag };
                if (GetValueMember != null) GetValueMember(this, e);
                // Without a GetValueMember handler the value stays null, leaving radios unchecked
                // and other controls empty. Labels with a member get their text replaced just like
                // text boxes.
                RadioButton rb = ctl as RadioButton;
                if (rb != null)
                    rb.Checked = e.Value != null && Convert.ToInt32(e.Value) != 0;
                else
                    ctl.Text = e.Value == null ? "" : e.Value.ToString();
            }
        }
        finally
        {
            // Reset in finally, so a throwing handler does not leave later edits ignored.
            filling_ = false;
        }
    }

    void radio_CheckedChanged(object sender, EventArgs e)
    {
        RadioButton rb = (RadioButton)sender;
        // Unchecking is ignored, including the automatic uncheck of a sibling radio in the same
        // panel.
        if (filling_ || !rb.Checked) return;
        SetValueArgs args = new SetValueArgs { Member = (string)rb.Tag, NewValue = 1 };
        if (SetValueMember != null) SetValueMember(this, args);
        // A cancel rereads every member, putting the radios back as the source has them.
        if (args.Cancel) FillMembers();
    }
}
