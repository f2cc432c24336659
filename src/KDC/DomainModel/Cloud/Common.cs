using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace KDC.DomainModel.Cloud.Common
{
    /// <summary>
    /// A program with its type and its levels of care by level.
    /// </summary>
    public class ADHProviderInfo
    {
        public string Name { get; set; }
        public int ProgramId { get; set; }
        public string Type { get; set; }
        public Dictionary<int, string> LevelOfCares { get; set; }

        public static List<ADHProviderInfo> All { get; set; } = new List<ADHProviderInfo>();
    }

    /// <summary>
    /// A row of client_activities: a client's program from start to end (null: open), on the
    /// schedule's weekdays, in a shift.
    /// </summary>
    public class ADHClientActivity : Sql.BaseObject<ADHClientActivity>
    {
        public int ClientId { get { return (int)getUInt("client_id"); } }
        public int ProgramId { get { return (int)getUInt("program_id"); } }
        public int Loc { get { return (int)getUInt("loc"); } }
        public DateTime StartDate { get { return (DateTime)get("start_date"); } }
        public DateTime? EndDate { get { return (DateTime?)get("end_date"); } }
        public string Schedule { get { return getString("schedule"); } }
        public string Shift { get { return getString("shift"); } }

        public bool Covers(DateTime day)
        {
            return StartDate <= day.Date && (EndDate == null || EndDate >= day.Date);
        }
    }

    /// <summary>
    /// A row of client_operations, such as a follow-up.
    /// </summary>
    public class ADHClientOperation : Sql.BaseObject<ADHClientOperation>
    {
        public int ClientId { get { return (int)getUInt("client_id"); } }
        public DateTime Date { get { return (DateTime)get("date"); } }
    }

    /// <summary>
    /// A client as the board shows it, with activities and operations.
    /// </summary>
    public class ADHClientInfo : Sql.BaseObject<ADHClientInfo>
    {
        public int ClientId { get { return (int)getUInt("id"); } set { set("id", value); } }
        public string LastName { get { return getString("last_name"); } set { set("last_name", value); } }
        public string FirstMidName { get { return getString("first_name"); } set { set("first_name", value); } }
        public int GroupId { get { return (int)getUInt("group_id"); } set { set("group_id", value); } }
        public string FullName { get { return LastName + ", " + FirstMidName; } }
        public bool IsActiveNow { get; set; }
        public List<ADHClientActivity> Activities { get; set; } = new List<ADHClientActivity>();
        public List<ADHClientOperation> Operations { get; set; } = new List<ADHClientOperation>();

        /// <summary>
        /// The activity covering the day: program, level of care and schedule; else "not active".
        /// </summary>
        public ADHClientState StateOn(DateTime day)
        {
            ADHClientActivity a = Activities.FirstOrDefault(x => x.Covers(day));
            if (a == null) return new ADHClientState { Short = "not active" };
            ADHProviderInfo p = ADHProviderInfo.All.FirstOrDefault(x => x.ProgramId == a.ProgramId);
            string loc = p != null && p.LevelOfCares.ContainsKey(a.Loc) ? p.LevelOfCares[a.Loc] : "";
            Schedule s = new Schedule(a.Schedule);
            return new ADHClientState { Short = string.Join(",", p == null ? "" : p.Name, loc, s.Text()), Schedule = s };
        }
    }

    /// <summary>
    /// Weekday digits, 1 = Monday.
    /// </summary>
    public class Schedule
    {
        static readonly string[] names_ = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };
        string days_;

        public Schedule(string days)
        {
            days_ = days ?? "";
        }

        public bool Includes(DayOfWeek day)
        {
            return days_.Contains((char)('1' + ((int)day + 6) % 7));
        }

        /// <summary>
        /// Seven letters from Monday, "-" for a day off.
        /// </summary>
        public string Text()
        {
            return new string(Enumerable.Range(0, 7).Select(i => days_.Contains((char)('1' + i)) ? "MTWTFSS"[i] : '-').ToArray());
        }

        public string Description()
        {
            return string.Join(" ", Enumerable.Range(0, 7).Where(i => days_.Contains((char)('1' + i))).Select(i => names_[i]));
        }
    }

    public class ClientState
    {
        public string Short { get; set; }
        public Schedule Schedule { get; set; }
    }

    public class ADHClientState : ClientState
    {
    }

    /// <summary>
    /// One client's row of the board from the first day on: a cell per day with the visit's code.
    /// </summary>
    public class ADHAttendanceRow
    {
        public class CellInfo
        {
            public string Value { get; set; }
            public Color BackColor { get; set; }
            public Color ForeColor { get; set; }
            public bool LeftLine { get; set; }
            public bool RightLine { get; set; }
        }

        ADHClientInfo client_;
        DateTime from_;
        List<Visit> visits_;

        public ADHAttendanceRow(ADHClientInfo client, DateTime from, List<Visit> visits)
        {
            client_ = client;
            from_ = from.Date;
            Refresh(visits);
        }

        /// <summary>
        /// The type of the client's program on the first day.
        /// </summary>
        public string Label
        {
            get
            {
                ADHClientActivity a = client_.Activities.FirstOrDefault(x => x.Covers(from_));
                ADHProviderInfo p = a == null ? null : ADHProviderInfo.All.FirstOrDefault(x => x.ProgramId == a.ProgramId);
                return p == null ? "" : p.Type;
            }
        }

        public string LastName { get { return client_.LastName; } set { client_.LastName = value; } }
        public string FirstMidName { get { return client_.FirstMidName; } set { client_.FirstMidName = value; } }

        /// <summary>
        /// An operation dated in the month.
        /// </summary>
        public bool HasFollowUp
        {
            get { return client_.Operations.Any(o => o.Date.Year == from_.Year && o.Date.Month == from_.Month); }
        }

        /// <summary>
        /// Visits not canceled, and of those the allowed ones.
        /// </summary>
        public int Total { get; private set; }
        public int Allow { get; private set; }

        public void Refresh(List<Visit> visits)
        {
            visits_ = visits;
            Total = visits.Count(v => v.Status != Visit.Statuses.Canceled);
            Allow = visits.Count(v => v.Status != Visit.Statuses.Canceled && v.Allowed);
        }

        /// <summary>
        /// Day 1 is the first day. Colours follow the visit's status; a day without one keeps the
        /// weekend pink. Red lines mark where an activity starts (left) and ends (right).
        /// </summary>
        public CellInfo GetCell(int day)
        {
            DateTime date = from_.AddDays(day - 1);
            Visit v = visits_.FirstOrDefault(x => x.Date == date);
            CellInfo cell = new CellInfo { Value = "", BackColor = Color.White, ForeColor = Color.Black };
            if (v == null)
            {
                if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday) cell.BackColor = Color.Pink;
            }
            else
            {
                cell.Value = v.Code;
                cell.BackColor = v.Status == Visit.Statuses.Visited ? Color.LightGreen : v.Status == Visit.Statuses.Canceled ? Color.LightGray : Color.LightYellow;
                if (v.Status == Visit.Statuses.Canceled) cell.ForeColor = Color.Red;
            }
            cell.LeftLine = client_.Activities.Any(a => a.StartDate == date);
            cell.RightLine = client_.Activities.Any(a => a.EndDate == date);
            return cell;
        }
    }
}
