using System.Data;

namespace CALSAVIA
{
    /// <summary>
    /// A member's eligibility with a provider, as the web agent found it.
    /// </summary>
    public class Eligibility
    {
        public string MemberID { get; set; }
        public string Provider { get; set; }
        public string Status { get; set; }

        public bool Save(IDbConnection conn, IDbTransaction tran)
        {
            string err = "";
            return Sql.ExecuteOnRow(SqlMacros.QueryCommand("insert into eligibility(member, provider, status) values(@p0, @p1, @p2)", conn, tran, MemberID, Provider, Status), ref err);
        }
    }
}
