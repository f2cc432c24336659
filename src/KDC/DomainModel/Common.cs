/*
 * Defines the domain objects for client groups, the Facility setting from application
 * configuration, and rows of the clients table. Group and Client fill their lists through
 * Sql.LoadList. Client's lookups pass ids as command parameters, with one placeholder per id,
 * rather than writing the ids into the SQL. GetClient is a one-id call to GetList. UserGroups
 * reads group ids directly from a data reader.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using KDC.Persistence.Common;

namespace KDC.DomainModel.Common
{
    /// <summary>
    /// A group of clients.
    /// </summary>
    public class Group : Sql.BaseObject<Group>
    {
        public uint Id { get { return getUInt("id"); } }
        public string Name { get { return getString("name"); } }

        public static List_t Items
        {
            get
            {
                List_t items = new List_t();
                Sql.LoadList("select * from client_groups order by name", items);
                return items;
            }
        }
    }

    public class Company
    {
        /// <summary>
        /// This single instance is created once for the type, and Current always returns it.
        /// </summary>
        static Company current_ = new Company();

        public static Company Current
        {
            get { return current_; }
        }

        /// <summary>
        /// The setting Facility.
        /// </summary>
        public string Facility
        {
            // Null when the configuration has no Facility key.
            get { return ConfigurationManager.AppSettings["Facility"]; }
        }
    }

    /// <summary>
    /// A row of table clients.
    /// </summary>
    public class Client : Sql.IdObject<Client>
    {
        protected override string DBTable()
        {
            return "clients";
        }

        public uint Id { get { return getUInt("id"); } }
        /// <summary>
        /// Reads the same column as Id, cast to int.
        /// </summary>
        public int ClientId { get { return (int)getUInt("id"); } }
        public string LastName { get { return getString("last_name"); } set { set("last_name", value); } }
        public string FirstName { get { return getString("first_name"); } set { set("first_name", value); } }
        public uint GroupId { get { return getUInt("group_id"); } set { set("group_id", value); } }

        /// <summary>
        /// Null when there is no such client. The board asks for no more than the row.
        /// </summary>
        public static Client GetClient(int id, bool full)
        {
            // An id with no row gives an empty list, so FirstOrDefault returns null.
            return GetList(new List<int> { id }, full).FirstOrDefault();
        }

        public static List<Client> GetList(List<int> ids, bool full)
        {
            List_t list = new List_t();
            // An empty id list skips the query, because "in ()" is not valid SQL, and the empty
            // list is returned.
            if (ids.Count > 0)
            {
                // The ids are bound as parameter values in the order given, but the result is
                // ordered by last name and then first name, not by that order.
                Sql.LoadList(SqlMacros.QueryCommand("select * from clients where id in (" + SqlMacros.Parameters(ids.Count) + ") order by last_name, first_name",
                    DBUtils.OpenConnection, null, ids.Cast<object>().ToArray()), list);
            }
            return list;
        }

        /// <summary>
        /// The groups of that user name in user_groups.
        /// </summary>
        public static List<uint> UserGroups(User user)
        {
            List<uint> ids = new List<uint>();
            // The using block disposes the reader, and each group_id is converted to uint whatever
            // numeric type the driver returns.
            using (System.Data.IDataReader r = SqlMacros.QueryCommand("select group_id from user_groups where user_name = @p0", DBUtils.OpenConnection, null, user.Name).ExecuteReader())
            {
                while (r.Read()) ids.Add(System.Convert.ToUInt32(r[0]));
            }
            return ids;
        }
    }
}
