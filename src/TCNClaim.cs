/*
 * Represents one claim, identified by its TCN, as stored in the claims table. A claim is filled
 * either from a database row through Read or from a CLAIM XML element through ReadXml, and it is
 * persisted by Save. Save deletes any row with the same TCN before inserting, so each TCN keeps a
 * single row. Status is compared case-insensitively against four fixed strings. UniqueTCN is a
 * derived, cached TCN that InitMembers refreshes from the loaded tcn_.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

public class TCNClaim : Sql.IdObject<TCNClaim>
{
    public string Error
    {
        get { return error_; }
        set { error_ = value; }
    }

    public DTime BillDate
    {
        get { return billDate_; }
        set { billDate_ = value; }
    }

    public const string sPaid = "PAID";
    public const string sToBePaid = "TO BE PAID";
    public const string sToBeDenied = "TO BE DENIED";
    public const string sDenied = "DENIED";

    /// <summary>
    /// ToUpper makes "paid" and "Paid" both match sPaid; status_ must be non-null for these checks.
    /// </summary>
    public bool IsDenied { get { return status_.ToUpper() == sDenied; } }
    public bool IsToBeDenied { get { return status_.ToUpper() == sToBeDenied; } }
    public bool IsPaid { get { return status_.ToUpper() == sPaid; } }
    public bool IsToBePaid { get { return status_.ToUpper() == sToBePaid; } }

    public ulong TCN
    {
        get { return tcn_; }
    }

    public string MemberID
    {
        get { return memberID_; }
        set { memberID_ = value; }
    }

    public string Status
    {
        get { return status_; }
        set { status_ = value; }
    }

    public float Amount
    {
        get { return amount_; }
        set { amount_ = value; }
    }

    public DTime StartDate
    {
        get { return startDate_; }
        set { startDate_ = value; }
    }

    public DTime ThroughDate
    {
        get { return throughDate_; }
        set { throughDate_ = value; }
    }

    public string ProviderId
    {
        get { return provider_; }
        set { provider_ = value; }
    }

    public ulong UniqueTCN
    {
        get
        {
            // Zero marks the cache as unset, so the value is derived on first use when InitMembers
            // has not already set it.
            if (uniqueTCN_ == 0)
                uniqueTCN_ = UTCN;
            return uniqueTCN_;
        }
    }
    ulong UTCN
    {
        get
        {
            ulong ret = tcn_;

            // tcn_ needs at least 12 digits or Substring throws. For example, 12345678903112345
            // has "31" at indexes 10-11, so the result is 12345678903012345.
            if (tcn_ > 0 && tcn_.ToString().Substring(10, 2) == "31")
            {
                ret = (tcn_ - 100000);
            }

            return ret;
        }
    }

    public override bool InitMembers(IDbConnection conn, IDbTransaction tran)
    {
        uniqueTCN_ = UTCN;
        return true;
    }

    public ulong VoidedTCN
    {
        get
        {
            return oldtcn_;
        }
    }

    /// <summary>
    /// Reads attributes of the current CLAIM element, then consumes the reader up to its closing
    /// tag, if it has one, so the caller resumes after this claim.
    /// </summary>
    public bool ReadXml(XmlTextReader r)
    {
        string s;
        // oldtcn, when present, is the TCN this claim replaces and is exposed as VoidedTCN.
        s = r.GetAttribute("oldtcn");
        if (s != null)
            oldtcn_ = Convert.ToUInt64(s);

        s = r.GetAttribute("tcn");
        if (s != null)
            tcn_ = Convert.ToUInt64(s);

        s = r.GetAttribute("startDate");
        startDate_ = DTime.fromMMddyyyy(s, "/");
        s = r.GetAttribute("throughDate");
        throughDate_ = DTime.fromMMddyyyy(s, "/");
        status_ = r.GetAttribute("status");

        s = r.GetAttribute("amount");
        if (s != null)
        {
            // For example, " ($12.50)" becomes "(12.50)", which is flagged negative, then "12.50",
            // giving -12.5.
            s = s.Trim().Replace("$", "");
            bool negative = s.StartsWith("(") && s.EndsWith(")");
            s = s.Trim(')', '(');
            amount_ = (float)CommonUtils.ToDouble(s) * (negative ? -1 : 1);
        }

        s = r.GetAttribute("error_code");
        if (s != null)
        {
            error_ = s;
        }

        // An empty CLAIM element has no end tag, so the reader already stands at its end.
        if (r.IsEmptyElement)
            return true;
        // Stops at the first CLAIM end tag, leaving the reader positioned on it.
        while (r.Read())
        {
            if (r.Name == "CLAIM" && r.NodeType == XmlNodeType.EndElement)
                break;
        }
        return true;
    }

    public DateTime Updated { get { return daterecord_; } }

    /// <summary>
    /// Any read failure returns false; fields read before the failure keep their new values.
    /// </summary>
    public override bool Read(IDataReader r)
    {
        try
        {
            Sql.ReadUInt(r, "id", ref id_);
            Sql.ReadString(r, "provider", ref provider_, "");
            Sql.ReadULong(r, "tcn", ref tcn_);
            Sql.ReadString(r, "member", ref memberID_);

            Sql.ReadDTime(r, "startDate", ref startDate_);
            Sql.ReadDTime(r, "throughDate", ref throughDate_);

            Sql.ReadString(r, "status", ref status_);
            Sql.ReadFloat(r, "amount", ref amount_);
            Sql.ReadDateTime(r, "daterecord", ref daterecord_);

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    public void Fill(TCNClaim c)
    {
        // Only a claim with the same TCN can update this one, and only its status is copied;
        // changed_ records that it differed.
        if (c.tcn_ == tcn_)
        {
            if (status_ != c.status_)
            {
                changed_ = true;
                status_ = c.status_;
            }
        }
    }

    public static bool LoadList(IDbConnection conn, IDbTransaction tran, DateTime from, DateTime to, List_t result)
    {
        // Both bounds are inclusive and compare only the date part of startDate.
        string q = string.Format("select * from claims where  date(startDate) >= {0} and date(startDate) <= {1} order by tcn",
              SqlMacros.SqlValue(from.Date), SqlMacros.SqlValue(to.Date));

        IDbCommand command = SqlMacros.QueryCommand(q, conn, tran);

        return LoadList(command, result);
    }

    public string Text
    {
        get
        {
            string text = provider_;

            text += "\t";
            text += amount_.ToString();
            text += "\t";
            // A negative amount prints VOID in place of the status.
            if (amount_ < 0)
                text += "VOID\t";
            else
            {
                text += status_;
                // A status shorter than five characters, such as "PAID", gets an extra tab to stay
                // in the same column as longer statuses.
                if (status_.Length < 5) text += "\t";
            }
            text += "\t";
            text += tcn_.ToString();
            text += "    ";
            text += DTime.ToMMddyyyy(startDate_, "/");
            text += "    "; 
            
            // The bill date is appended only when it has been set through BillDate.
            if (billDate_ != null)
            {
                text += DTime.ToMMddyyyy(billDate_, "/");
            }

            return text;
        }
    }

    public bool Save(IDbConnection conn, IDbTransaction tran)
    {
        bool ret = false;
        try
        {
            // Delete and insert run as one batch in the caller's transaction; the tcn is compared
            // as a quoted literal. error_, billDate_ and daterecord_ are not written.
            string query = "DELETE from claims where claims.tcn = '" + tcn_.ToString() + "';";
            query += string.Format("INSERT INTO claims(member,status,tcn,startDate,throughdate,amount,provider) values({0},{1},{2},{3},{4},{5},{6}); SELECT LAST_INSERT_ID() ;",
                SqlMacros.SqlValue(memberID_),
                SqlMacros.SqlValue(status_), 
                SqlMacros.SqlValue(tcn_),
                SqlMacros.SqlValue(startDate_),
                SqlMacros.SqlValue(throughDate_),
                SqlMacros.SqlValue(amount_),
                SqlMacros.SqlValue(provider_));

            IDbCommand com = SqlMacros.QueryCommand(query, conn, tran);

            string dberr = "";

            long id = id_;
            // The batch ends with SELECT LAST_INSERT_ID(), and the id that InsertRow returns in id
            // is narrowed to uint for id_.
            ret = Sql.InsertRow(com, ref id, ref dberr);
            id_ = (uint)id;

        }
        catch (Exception)
        {

        }
        return ret;
    }

    /// <summary>
    /// Set from the error_code attribute in ReadXml.
    /// </summary>
    string error_ = "";
    ulong tcn_ = 0;
    ulong uniqueTCN_ = 0;
    string memberID_ = "";
    float amount_ = 0;
    DTime startDate_ = null;
    DTime throughDate_ = null;
    string status_ = "";
    string provider_ = "";

    DTime billDate_ = null;
    List<string> errors_ = new List<string>();
    ulong oldtcn_ = 0;
    /// <summary>
    /// Set only by Fill when an incoming claim carries a different status.
    /// </summary>
    bool changed_ = false;
    DateTime daterecord_;
}
