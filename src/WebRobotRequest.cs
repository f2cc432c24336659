using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;

public class WebRobotRequest
{
    /// <summary>
    /// Wrapper constructors that take a provider append "_" plus the provider id, and ParseRequest
    /// replaces the whole value with the uid attribute.
    /// </summary>
    protected string uid_ = System.Guid.NewGuid().ToString();
    string type_ = null;
    string result_ = null;
    string errorText_ = null;
    string requestXml_ = "";
    string answerXml_ = "";

    public WebRobotRequest()
    {
    }
    public string UID { get { return uid_; } set { uid_ = value; } }
    public string Type { get { return type_; } set { type_ = value; } }
    public string Result { get { return result_; } set { result_ = value; } }
    public string ErrorText { get { return errorText_; } set { errorText_ = value; } }

    /// <summary>
    /// For example, UID "x1" gives "x1.req" and "x1.ans".
    /// </summary>
    public string RequestFileName { get { return string.Format("{0}.req", uid_); } }
    public string AnswerFileName { get { return string.Format("{0}.ans", uid_); } }

    public string RequestXml { get { return requestXml_; } set { requestXml_ = value; } }
    public string AnswerXml
    {
        get
        {
            string ret = answerXml_;
            // Characters with code 19 are replaced by spaces on every read; the stored text is
            // left unchanged.
            char c = Convert.ToChar(19);
            ret = ret.Replace(c, ' ');
            return ret;
        }
        set { answerXml_ = value; }
    }

    /// <summary>
    /// Opens a dedicated connection and transaction, inserts one row with status 0 and order as the
    /// sort value, commits on success or rolls back, then closes the connection.
    /// </summary>
    public bool CreateTask(string provider, string task, int order)
    {
        string query = "insert into tasks(provider,task,sort,status) values({0},{1},{2},{3});";
        query = string.Format(query, 
            SqlMacros.SqlValue(provider),
            SqlMacros.SqlValue(task),
            order,
            0);
        string dberr = "";
        IDbConnection conn = BillingDBUtils.OpenBillingConnection;
        IDbTransaction tran = conn.BeginTransaction();

        bool ret = Sql.ExecuteOnRow(SqlMacros.QueryCommand(query, conn, tran), ref dberr);
        if (ret)
            tran.Commit();
        else
            tran.Rollback();

        conn.Close();
        return ret;
    }
}

public class DistanceRequest
{
    public string Source
    {
        get { return source_; }
    }

    public string Dest
    {
        get { return dest_; }
    }

    /// <summary>
    /// Replaced by the request passed to the parsing constructor; the address constructor keeps
    /// this fresh one with a new GUID.
    /// </summary>
    WebRobotRequest request_= new WebRobotRequest();
    string source_ = "";
    string dest_ = "";
    string result_ = "";
    

    public MapDistance DistanceInfo = null;

    public DistanceRequest(WebRobotRequest r)
    {
        request_ = r;
    }

    public bool ParseRequest()
    {
        bool ret = false;
        XmlTextReader reader = new XmlTextReader(Request.RequestXml, XmlNodeType.Document, null);
        // With no resolver, no external DTDs or entities are fetched while parsing.
        reader.XmlResolver = null;
        while (reader.Read())
        {
            if (reader.Name == "TODO")
            {
                // Request and request_ are the same object, so the type check below sees this
                // value.
                Request.UID = reader.GetAttribute("uid");
                Request.Type = reader.GetAttribute("type");

                source_ = reader.GetAttribute("source");
                dest_ = reader.GetAttribute("dest");

                if (request_.Type == "distance")
                {
                    ret = true;

                } break;
            }
        }
        reader.Close();
        return ret;
    }

    public DistanceRequest(string addr1, string addr2)
    {
        source_ = addr1;
        dest_ = addr2;

    }

    /// <summary>
    /// Values are escaped into the single-quoted attributes, so a quote or ampersand in an address
    /// keeps the XML well formed.
    /// </summary>
    public void Save()
    {
        request_.RequestXml =  string.Format("<?xml version=\"1.0\"?><TODO type='distance' uid='{0}' source='{1}' dest='{2}' ></TODO>",
                request_.UID, System.Security.SecurityElement.Escape(source_), System.Security.SecurityElement.Escape(dest_));
    }

    public WebRobotRequest Request { get { return request_; } }

    /// <summary>
    /// Returns true without writing when DistanceInfo is unset. An existing row for the same source
    /// and destination gets the four result fields copied in and is saved; otherwise DistanceInfo
    /// itself is saved as a new record.
    /// </summary>
    public bool Save(IDbConnection conn, IDbTransaction tran)
    {
        bool ret = true;
        string dberr = "";
        if (DistanceInfo != null)
        {
            MapDistance d = MapDistance.Get(source_, dest_);
            if (d != null)
            {
                d.Info = DistanceInfo.Info;
                d.Alt1 = DistanceInfo.Alt1;
                d.Alt2 = DistanceInfo.Alt2;
                d.Alt3 = DistanceInfo.Alt3;
            }
            else
            {
                d = DistanceInfo;
            }
            ret = d.DBSave(conn, tran, ref dberr);
        }

        return ret;
    }


}

public class ViewClaimsRequest
{

    public Sql.BaseObject<TCNClaim>.List_t Claims
    {
        get { return claims_; }
    }

    public string MemberID
    {
        get { return memberID_; }
    }

    WebRobotRequest request_ = new WebRobotRequest();
    string providerId_ = "";
    string memberID_ = "";
    string tcn_ = "";
    DTime dFrom_ = null;
    DTime dTo_ = null;

    Sql.BaseObject<TCNClaim>.List_t claims_ = new Sql.BaseObject<TCNClaim>.List_t();
    
    public ViewClaimsRequest(WebRobotRequest r)
    {
        request_ = r;
    }

    public bool ParseRequest()
    {
        bool ret = false;
        XmlTextReader reader = new XmlTextReader(Request.RequestXml, XmlNodeType.Document, null);
        reader.XmlResolver = null;
        while (reader.Read())
        {
            if (reader.Name == "TODO")
            {
                Request.UID = reader.GetAttribute("uid");
                Request.Type = reader.GetAttribute("type");
                memberID_ = reader.GetAttribute("memberID");
                tcn_ = reader.GetAttribute("tcn");
                providerId_ = reader.GetAttribute("providerID");
                // Dates are read in MM/dd/yyyy form with "/" separators, the same form Save
                // writes.
                dFrom_ = DTime.fromMMddyyyy(reader.GetAttribute("fromDate"), "/");
                dTo_ = DTime.fromMMddyyyy(reader.GetAttribute("throughDate"), "/");
                if (request_.Type == "view_claims")
                {
                    ret = true;

                } break;
            }
        }
        reader.Close();
        return ret;
    }

    public string ProviderId { get { return providerId_; } }
    public string TCN { get { return tcn_; } }
    public DTime StartDate { get { return dFrom_; } }
    public DTime ThroughDate { get { return dTo_; } }
    
    public ViewClaimsRequest(string memberID, string tcn, DTime from, DTime to, string providerId)
    {
        dFrom_ = from;
        dTo_ = to;
        tcn_ = tcn;
        memberID_ = memberID;
        providerId_ = providerId;
        // For example, with providerId "P1" the UID becomes "<guid>_P1", which also changes
        // RequestFileName and AnswerFileName.
        request_.UID += "_" + providerId_;
    }

    public void Save()
    {
        request_.RequestXml = string.Format("<?xml version=\"1.0\"?><TODO type='view_claims' uid='{0}' memberID='{1}' tcn='{2}' fromDate='{3}' throughDate='{4}' providerID='{5}'></TODO>",
            request_.UID, memberID_, tcn_, DTime.ToMMddyyyy(dFrom_, "/"), DTime.ToMMddyyyy(dTo_, "/"), providerId_);
    }

    public WebRobotRequest Request
    {
        get { return request_; }
    }

    /// <summary>
    /// Stamps the request's member id on each claim before saving. Stops at the first failed save
    /// and returns false, leaving commit or rollback to the caller; an empty list returns true.
    /// </summary>
    public bool SaveClaims(IDbConnection conn, IDbTransaction tran)
    {
        bool ret = true;
        foreach (TCNClaim c in claims_)
        {
            c.MemberID = memberID_;
            ret = c.Save(conn, tran);
            if (!ret)
            {
                break;
            }
        }
        return ret;
    }

}

public class CreateClaimsRequest
{

    public string Provider
    {
        get { return providerId_; }
    }

    public Sql.BaseObject<TCNClaim>.List_t Claims
    {
        get { return claims_; }
    }

    public string MemberID
    {
        get { return memberID_; }
    }


    WebRobotRequest request_ = new WebRobotRequest();
    string memberID_ = "";
    string account_ = "";
    DTime dBirth_ = null;
    string sex_ = "U";
    string lastName_ = "";
    string firstName_ = "";
    bool signatureFile_ = true;
    string providerId_ = "";
    string renProviderId_ = "";
    string refProviderId_ = "";
    string refNumber_ = "";
    List<string> diaglist_ = new List<string>();
    string proccode_ = "";
    string mod1_ = "";
    string dFrom_ = "";
    string dTo_ = "";
    string amount_ = "";
    string units_ = "";

    Sql.BaseObject<TCNClaim>.List_t claims_ = new Sql.BaseObject<TCNClaim>.List_t();
    
    public CreateClaimsRequest(WebRobotRequest r)
    {
        request_ = r;

    }
    public string LastName { get { return lastName_; } }
    public string FirstName { get { return firstName_; } }


    public CreateClaimsRequest(string memberID, string lastName, string firstName, float amount, string refNumber, string providerId, string renProviderId, string refProviderId, DTime birth, DTime from, DTime to, string mod1, string proccode, uint sex, List<string> diaglist)
    {
        // The account is the member id, a hyphen and the birth date as MM/dd/yyyy.
        account_ = string.Format("{0}-{1}", memberID, DTime.ToMMddyyyy(birth,"/"));
        dBirth_ = birth;
        memberID_ = memberID;
        lastName_ = lastName;
        firstName_ = firstName;

        providerId_ = providerId;
        refProviderId_ = refProviderId;
        refNumber_ = refNumber;

        // Sex code 1 maps to "M", 2 maps to "F", and any other value keeps the default "U".
        if (sex == 1)
            sex_ = "M";
        else if (sex == 2)
            sex_ = "F";


        diaglist_ = diaglist;

        request_.UID += "_" + providerId_;

        // Formats the single service line's amount, codes, dates and units into the string fields
        // that Save writes.
        Add(amount,  renProviderId, from, to, mod1, proccode);

    }


    public void Save()
    {
        List<string> l = new List<string>();
        // Diagnoses containing a space are left out, but numbering follows the original index. For
        // example, with three entries where the second has a space, the output holds diagnosis1
        // and diagnosis3 only.
        for( int i = 0; i < diaglist_.Count; i++ )
        {
            if ( diaglist_[i].Contains(" ") )
            {
            }
            else
                l.Add( string.Format("diagnosis{0}='{1}'", i + 1, diaglist_[i]) );
        }

        // Placeholder {17} supplies units, and {16} inserts the diagnosis attributes as one
        // space-separated run; only the names pass through SecurityElement.Escape.
        request_.RequestXml = string.Format("<?xml version=\"1.0\"?><TODO type='create_claim' uid='{0}' units='{17}' memberID='{1}' account='{2}' fromDate='{3}' throughDate='{4}' providerID='{5}' refProviderID='{6}' refNumber='{7}' renProviderID='{8}' birth='{9}' lastname='{10}' firstname='{11}' amount='{12}' proccode='{13}' mod1='{14}' sex='{15}' {16}></TODO>",
            request_.UID, memberID_, account_,
            dFrom_, dTo_, 
            providerId_, refProviderId_, refNumber_, renProviderId_, 
            DTime.ToMMddyyyy(dBirth_, "/"), System.Security.SecurityElement.Escape(lastName_), System.Security.SecurityElement.Escape(firstName_), amount_, proccode_, mod1_,
            sex_, string.Join(" ", l.ToArray()), units_ );
    }

    public WebRobotRequest Request
    {
        get { return request_; }
    }

    private void Add(float amount, string renProvider, DTime from, DTime to, string mod1, string proccode)
    {
        // Zero becomes "00.00"; any other amount uses default formatting with a comma swapped for
        // a dot, so 12,5 becomes "12.5".
        amount_ = (amount == 0) ? "00.00" : string.Format("{0}", amount).Replace(",", ".");
        proccode_ = proccode;
        mod1_ = mod1;
        renProviderId_ = renProvider; 
                   
        dFrom_ = DTime.ToMMddyyyy(from, "/");
        dTo_ = DTime.ToMMddyyyy(to, "/");
        // Units are always sent as "1".
        units_ = "1"; 
    }
}

public class VoidClaimRequest
{
    public Sql.BaseObject<TCNClaim>.List_t Claims
    {
        get { return claims_; }
    }

    public ulong TCN {
        get { return tcn_; }
    }

    public string ProviderId
    {
        get { return providerId_; }
    }


    WebRobotRequest request_ = new WebRobotRequest();
    ulong tcn_ = 0;
    string providerId_ = "";

    Sql.BaseObject<TCNClaim>.List_t claims_ = new Sql.BaseObject<TCNClaim>.List_t();

    public VoidClaimRequest(WebRobotRequest r)
    {
        request_ = r;
    }

    public bool ParseRequest()
    {
        bool ret = false;
        XmlTextReader reader = new XmlTextReader(Request.RequestXml, XmlNodeType.Document, null);
        reader.XmlResolver = null;
        while (reader.Read())
        {
            if (reader.Name == "TODO")
            {
                Request.UID = reader.GetAttribute("uid");
                Request.Type = reader.GetAttribute("type");
                // A missing tcn attribute yields 0; a non-numeric value throws out of
                // ParseRequest.
                tcn_ = Convert.ToUInt64( reader.GetAttribute("tcn") );
                providerId_ = reader.GetAttribute("providerID");
                if (request_.Type == "void_claim")
                {
                    ret = true;

                } break;
            }
        }
        reader.Close();
        return ret;
    }

    public VoidClaimRequest(ulong tcn, string providerId)
    {
        tcn_ = tcn;
        providerId_ = providerId;
        request_.UID += "_" + providerId_;
    }

    public void Save()
    {
        request_.RequestXml = string.Format("<?xml version=\"1.0\"?><TODO type='void_claim' uid='{0}' tcn='{1}' providerID='{2}'></TODO>",
            request_.UID, tcn_, providerId_);
    }

    public WebRobotRequest Request
    {
        get { return request_; }
    }

    /// <summary>
    /// Saves each claim as received, stopping at the first failure; an empty list returns true.
    /// </summary>
    public bool SaveClaims(IDbConnection conn, IDbTransaction tran)
    {
        bool ret = true;
        foreach (TCNClaim c in claims_)
        {
            ret = c.Save(conn, tran);
            if (!ret)
            {
                break;
            }
        }
        return ret;
    }

}

public class ViewEligibilityRequest
{
    public string MemberID
    {
        get { return memberID_; }
    }
    WebRobotRequest request_ = new WebRobotRequest();
    string memberID_ = "";
    string provider_ = "";

    CALSAVIA.Eligibility el_ = null;

    public CALSAVIA.Eligibility Eligibility
    {
        get { return el_; }
        set { el_ = value; }
    }
    
    public ViewEligibilityRequest(WebRobotRequest r)
    {
        request_ = r;
    }

    public bool ParseRequest()
    {
        bool ret = false;
        XmlTextReader reader = new XmlTextReader(Request.RequestXml, XmlNodeType.Document, null);
        reader.XmlResolver = null;
        while (reader.Read())
        {
            if (reader.Name == "TODO")
            {
                Request.UID = reader.GetAttribute("uid");
                Request.Type = reader.GetAttribute("type");
                memberID_ = reader.GetAttribute("memberID");
                provider_ = reader.GetAttribute("providerID");
                if (request_.Type == "view_eligibility")
                {
                    ret = true;

                } break;
            }
        }
        reader.Close();
        return ret;
    }

    /// <summary>
    /// Unlike the other provider-taking constructors, this one leaves the UID as the plain GUID.
    /// </summary>
    public ViewEligibilityRequest(string memberID, string provider)
    {
        memberID_ = memberID;
        provider_ = provider;
    }

    public void Save()
    {
        // Stored as provider and sent as providerID, the attribute ParseRequest reads.
        request_.RequestXml = string.Format("<?xml version=\"1.0\"?><TODO type='view_eligibility' uid='{0}' memberID='{1}' providerID='{2}'></TODO>",
           request_.UID, memberID_, provider_);
    }

    public WebRobotRequest Request
    {
        get { return request_; }
    }

    /// <summary>
    /// Returns false when no eligibility result has been attached; otherwise the result of the
    /// eligibility object's own save.
    /// </summary>
    public bool Save(IDbConnection conn, IDbTransaction tran)
    {
        return el_ != null ? el_.Save(conn, tran) : false;       
    }
}
