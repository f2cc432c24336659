/*
 * Loads client activities, clients and their operations, and attaches activities and operations to
 * each client in memory by matching ClientId. GetActiveClientIds narrows an already loaded
 * activity list to the ids of clients active in a date range. GetSelectedClients and
 * GetAllClientsExcept turn such ids, optionally limited to groups, into client rows. Ids and
 * groups always go to the database as numbered parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KDC.DomainModel.Cloud.Common;

namespace KDC.Persistence.Facade.Cloud.Common
{
    public static class ADHClientActivityFacade
    {
        public static List<ADHClientActivity> GetAll()
        {
            ADHClientActivity.List_t list = new ADHClientActivity.List_t();
            Sql.LoadList("select * from client_activities order by client_id, start_date", list);
            return list;
        }

        /// <summary>
        /// The clients with an activity in from..to.
        /// </summary>
        public static List<int> GetActiveClientIds(List<ADHClientActivity> activities, DateTime from, DateTime to)
        {
            // An activity overlaps the range if it starts by the last day and has no end or ends
            // on or after the first day. For 03/01..03/31, one from 02/10 to 03/02 counts and one
            // ending 02/28 does not. Distinct lists each client once.
            return activities.Where(a => a.StartDate <= to.Date && (a.EndDate == null || a.EndDate >= from.Date)).Select(a => a.ClientId).Distinct().ToList();
        }
    }

    /// <summary>
    /// Clients by id; groups, when given, keep only clients of those groups.
    /// </summary>
    public static class ADHClientInfoFacade
    {
        public static List<ADHClientInfo> GetSelectedClients(List<int> ids, List<int> groups = null)
        {
            // Here no ids means no clients, whereas Query would treat an empty id list as no id
            // filter at all.
            return ids.Count == 0 ? new List<ADHClientInfo>() : Query("id in", ids, groups);
        }

        public static List<ADHClientInfo> GetAllClientsExcept(List<int> ids, List<int> groups = null)
        {
            // With an empty id list no id condition is added, so every client, limited to the
            // groups if given, is returned.
            return Query("id not in", ids, groups);
        }

        static List<ADHClientInfo> Query(string idTest, List<int> ids, List<int> groups)
        {
            ADHClientInfo.List_t list = new ADHClientInfo.List_t();
            // A non-null but empty group list matches nothing and returns at once, while null
            // means no group filter.
            if (groups != null && groups.Count == 0) return list;
            // Starting with "true" lets the conditions be joined with "and" even when none is
            // added.
            List<string> where = new List<string> { "true" };
            if (ids.Count > 0) where.Add(idTest + " (" + SqlMacros.Parameters(ids.Count) + ")");
            // The offset ids.Count numbers the group placeholders after the id ones, matching the
            // values array, where groups follow ids. For example, 2 ids and 3 groups bind as [id0,
            // id1, g0, g1, g2].
            if (groups != null) where.Add("group_id in (" + SqlMacros.Parameters(groups.Count, ids.Count) + ")");
            object[] values = ids.Concat(groups ?? new List<int>()).Cast<object>().ToArray();
            Sql.LoadList(SqlMacros.QueryCommand("select * from clients where " + string.Join(" and ", where), DBUtils.OpenConnection, null, values), list);
            return list;
        }

        public static void LoadActivities(List<ADHClientInfo> list, List<ADHClientActivity> activities)
        {
            // Replaces each client's list with that client's activities in the input order, so a
            // client with none gets an empty list.
            foreach (ADHClientInfo c in list) c.Activities = activities.Where(a => a.ClientId == c.ClientId).ToList();
        }

        public static void LoadActivities(ADHClientInfo client)
        {
            ADHClientActivity.List_t activities = new ADHClientActivity.List_t();
            Sql.LoadList(SqlMacros.QueryCommand("select * from client_activities where client_id = @p0 order by start_date", DBUtils.OpenConnection, null, client.ClientId), activities);
            client.Activities = activities;
        }

        public static void LoadOperations(List<ADHClientInfo> list)
        {
            // An empty list would produce "in ()", so it returns and leaves nothing changed.
            if (list.Count == 0) return;
            ADHClientOperation.List_t operations = new ADHClientOperation.List_t();
            Sql.LoadList(SqlMacros.QueryCommand("select * from client_operations where client_id in (" + SqlMacros.Parameters(list.Count) + ") order by date",
                DBUtils.OpenConnection, null, list.Select(c => (object)c.ClientId).ToArray()), operations);
            // Each client gets its own operations in date order, or an empty list if it has none.
            foreach (ADHClientInfo c in list) c.Operations = operations.Where(o => o.ClientId == c.ClientId).ToList();
        }

        public static void LoadOperations(ADHClientInfo client)
        {
            LoadOperations(new List<ADHClientInfo> { client });
        }
    }
}
