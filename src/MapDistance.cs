using System.Data;

/// <summary>
/// A distance found between two addresses, with its alternatives.
/// </summary>
public class MapDistance : Sql.IdObject<MapDistance>
{
    protected override string DBTable()
    {
        return "map_distances";
    }

    public string Source { get { return getString("source"); } set { set("source", value); } }
    public string Dest { get { return getString("dest"); } set { set("dest", value); } }
    public string Info { get { return getString("info"); } set { set("info", value); } }
    public string Alt1 { get { return getString("alt1"); } set { set("alt1", value); } }
    public string Alt2 { get { return getString("alt2"); } set { set("alt2", value); } }
    public string Alt3 { get { return getString("alt3"); } set { set("alt3", value); } }

    /// <summary>
    /// The stored distance from source to dest in the billing database; null when there is none.
    /// </summary>
    public static MapDistance Get(string source, string dest)
    {
        IDbCommand command = SqlMacros.QueryCommand("select * from map_distances where source = @p0 and dest = @p1", BillingDBUtils.OpenBillingConnection, null, source, dest);
        List_t list = new List_t();
        return LoadList(command, list) && list.Count > 0 ? list[0] : null;
    }
}
