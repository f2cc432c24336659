using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using KDC.DomainModel.Cloud.Common;

/// <summary>
/// A client's visit on a day. Code is the shift ("1" to "4", "V") or, when canceled, the cancel
/// reason's code. Visits planned from the schedule are allowed; visits made by hand are not.
/// </summary>
public class Visit : Sql.IdObject<Visit>
{
    public enum Statuses
    {
        Planned,
        Visited,
        Canceled
    }

    public Visit()
    {
    }

    public Visit(DateTime date, uint clientId, string code)
    {
        set("client_id", clientId);
        set("date", date.Date);
        set("code", code);
        set("status", (int)Statuses.Planned);
        set("allowed", false);
    }

    protected override string DBTable()
    {
        return "visits";
    }

    public uint Id { get { return getUInt("id"); } }
    public uint ClientId { get { return getUInt("client_id"); } }
    public DateTime Date { get { return (DateTime)get("date"); } }
    public string Code { get { return getString("code"); } set { set("code", value); } }
    public Statuses Status { get { return (Statuses)getUInt("status"); } set { set("status", (int)value); } }
    public bool Allowed { get { return getUInt("allowed") != 0; } set { set("allowed", value); } }

    public static List<Visit> LoadList(DateTime from, DateTime to, IDbConnection conn, List<int> clientIds)
    {
        List_t list = new List_t();
        if (clientIds.Count > 0)
        {
            LoadList(SqlMacros.QueryCommand("select * from visits where date >= @p0 and date <= @p1 and client_id in (" + SqlMacros.Parameters(clientIds.Count, 2) + ") order by date",
                conn, null, new object[] { from.Date, to.Date }.Concat(clientIds.Cast<object>()).ToArray()), list);
        }
        return list;
    }

    public bool DBCreate(IDbConnection conn, IDbTransaction tran, ref string err)
    {
        return DBSave(conn, tran, ref err);
    }

    public bool UpdateStatus(string code, Statuses status, IDbConnection conn, IDbTransaction tran, ref string err)
    {
        Code = code;
        Status = status;
        return DBSave(conn, tran, ref err);
    }

    public bool UpdateCancel(CancelReason reason, IDbConnection conn, IDbTransaction tran, ref string err)
    {
        return UpdateStatus(reason.Code, Statuses.Canceled, conn, tran, ref err);
    }

    public static bool Delete(uint id, IDbConnection conn, IDbTransaction tran, ref string err)
    {
        return Sql.ExecuteOnRow(SqlMacros.QueryCommand("delete from visits where id = @p0", conn, tran, id), ref err);
    }

    /// <summary>
    /// Plans the scheduled days from the first day to the month's end: a day inside an activity,
    /// on one of its weekdays, with no visit and no custom visit, gets a Planned, allowed visit with
    /// the activity's shift, saved and added to visits.
    /// </summary>
    public static void ReprocessVisits(DateTime from, List<Visit> visits, List<CustomVisit> customVisits, List<ADHClientInfo> clients)
    {
        DateTime end = new DateTime(from.Year, from.Month, 1).AddMonths(1).AddDays(-1);
        foreach (ADHClientInfo c in clients)
        {
            for (DateTime d = from.Date; d <= end; d = d.AddDays(1))
            {
                ADHClientActivity a = c.Activities.FirstOrDefault(x => x.Covers(d) && new Schedule(x.Schedule).Includes(d.DayOfWeek));
                if (a == null || visits.Any(v => v.ClientId == c.ClientId && v.Date == d) || customVisits.Any(v => v.ClientId == c.ClientId && v.Date == d)) continue;
                Visit visit = new Visit(d, (uint)c.ClientId, a.Shift);
                visit.Allowed = true;
                string err = "";
                if (visit.DBCreate(DBUtils.OpenConnection, null, ref err)) visits.Add(visit);
            }
        }
    }

    /// <summary>
    /// Sums of the visits not canceled: per day of the range in order, per week (weeks end on
    /// Saturday or at the range's end), in all, and the allowed ones.
    /// </summary>
    public class Statistic
    {
        public Dictionary<DateTime, int> DaySum { get; } = new Dictionary<DateTime, int>();
        public Dictionary<int, int> WeekSum { get; } = new Dictionary<int, int>();
        public int Total { get; private set; }
        public int Allow { get; private set; }

        public static Statistic Calculate(DateTime from, DateTime to, List<Visit> visits)
        {
            Statistic s = new Statistic();
            int week = 1;
            for (DateTime d = from.Date; d <= to.Date; d = d.AddDays(1))
            {
                List<Visit> day = visits.Where(v => v.Date == d && v.Status != Statuses.Canceled).ToList();
                s.DaySum[d] = day.Count;
                s.WeekSum[week] = (s.WeekSum.ContainsKey(week) ? s.WeekSum[week] : 0) + day.Count;
                s.Total += day.Count;
                s.Allow += day.Count(v => v.Allowed);
                if (d.DayOfWeek == DayOfWeek.Saturday) week++;
            }
            return s;
        }
    }
}

/// <summary>
/// A day of a client's that was set by hand, so planning leaves it alone.
/// </summary>
public class CustomVisit : Sql.BaseObject<CustomVisit>
{
    public uint ClientId { get { return getUInt("client_id"); } }
    public DateTime Date { get { return (DateTime)get("date"); } }

    public static List<CustomVisit> LoadList(DateTime from, DateTime to, IDbConnection conn)
    {
        List_t list = new List_t();
        LoadList(SqlMacros.QueryCommand("select * from custom_visits where date >= @p0 and date <= @p1", conn, null, from.Date, to.Date), list);
        return list;
    }

    public static bool Update(DateTime date, uint clientId, IDbConnection conn, IDbTransaction tran, ref string err)
    {
        return Sql.ExecuteOnRow(SqlMacros.QueryCommand("replace into custom_visits(client_id, date) values(@p0, @p1)", conn, tran, clientId, date.Date), ref err);
    }
}

/// <summary>
/// Why a visit was canceled; the list loads once.
/// </summary>
public class CancelReason : Sql.BaseObject<CancelReason>
{
    static List_t items_ = null;

    public int Id { get { return (int)getUInt("id"); } }
    public string Code { get { return getString("code"); } }
    public string Name { get { return getString("name"); } }
    public string FullName { get { return Code + " - " + Name; } }

    public static List_t Items
    {
        get
        {
            if (items_ == null)
            {
                items_ = new List_t();
                Sql.LoadList("select * from cancel_reasons order by code", items_);
            }
            return items_;
        }
    }

    public static CancelReason Find(string code)
    {
        return Items.FirstOrDefault(c => c.Code == code);
    }
}
