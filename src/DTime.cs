/*
 * DTime wraps a DateTime cut to midnight and converts it to and from month-day-year text with a
 * chosen separator. CommonUtils parses numbers independently of the current culture.
 */
using System;
using System.Globalization;

/// <summary>
/// A date without time of day.
/// </summary>
public class DTime
{
    DateTime date_;

    public DTime(DateTime date)
    {
        date_ = date.Date;
    }

    public DateTime Date
    {
        get { return date_; }
    }

    /// <summary>
    /// "" for null.
    /// </summary>
    public static string ToMMddyyyy(DTime d, string sep)
    {
        return d == null ? "" : ToMMddyyyy(d.date_, sep);
    }

    public static string ToMMddyyyy(DateTime d, string sep)
    {
        // 3 Nov 2026 with "/" gives "11/03/2026".
        return string.Format("{0:00}{3}{1:00}{3}{2:0000}", d.Month, d.Day, d.Year, sep);
    }

    /// <summary>
    /// Null for null or empty text.
    /// </summary>
    public static DTime fromMMddyyyy(string s, string sep)
    {
        if (string.IsNullOrEmpty(s)) return null;
        string[] p = s.Split(new string[] { sep }, StringSplitOptions.None);
        // Parts are month, day, year; fewer than three parts or non-numeric parts throw.
        return new DTime(new DateTime(Convert.ToInt32(p[2]), Convert.ToInt32(p[0]), Convert.ToInt32(p[1])));
    }
}

public static class CommonUtils
{
    public static double ToDouble(string s)
    {
        // Invariant culture makes "." the decimal point whatever the machine's settings.
        return Convert.ToDouble(s, CultureInfo.InvariantCulture);
    }
}
