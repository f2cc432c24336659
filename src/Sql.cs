using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Database objects over the program's main connection: a member store read from any row, and
/// objects with an id that save themselves.
/// </summary>
public static class Sql
{
    public abstract class BaseObject<T> where T : BaseObject<T>, new()
    {
        public class List_t : List<T>
        {
        }

        protected Dictionary<string, object> members_ = new Dictionary<string, object>();

        /// <summary>
        /// "" when the member is missing or NULL.
        /// </summary>
        public string getString(string name)
        {
            object v;
            return members_.TryGetValue(name, out v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// The member's value; null when it is missing or NULL.
        /// </summary>
        protected object get(string name)
        {
            object v;
            return members_.TryGetValue(name, out v) ? v : null;
        }

        public uint getUInt(string name)
        {
            object v;
            return members_.TryGetValue(name, out v) && v != null ? Convert.ToUInt32(v, CultureInfo.InvariantCulture) : 0;
        }

        public void set(string name, object value)
        {
            members_[name] = value;
        }

        protected bool ReadAllMembers(IDataReader r)
        {
            for (int i = 0; i < r.FieldCount; i++)
            {
                members_[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
            }
            return true;
        }

        protected virtual string DBTable()
        {
            return "";
        }

        public virtual bool InitMembers(IDbConnection conn, IDbTransaction tran)
        {
            return true;
        }

        public virtual bool Read(IDataReader r)
        {
            return ReadAllMembers(r);
        }

        protected static bool LoadList(IDbCommand command, List_t list)
        {
            return Sql.LoadList(command, list);
        }
    }

    public abstract class IdObject<T> : BaseObject<T> where T : BaseObject<T>, new()
    {
        protected uint id_ = 0;

        /// <summary>
        /// Inserts the member store when the object has no id yet (and takes the new id), else
        /// updates its row.
        /// </summary>
        public bool DBSave(IDbConnection conn, IDbTransaction tran, ref string err)
        {
            if (id_ == 0) id_ = getUInt("id");
            List<string> names = members_.Keys.Where(k => k != "id").ToList();
            IDbCommand command = SqlMacros.QueryCommand("", conn, tran, names.Select(n => members_[n]).Concat(new object[] { id_ }).ToArray());
            try
            {
                if (id_ == 0)
                {
                    command.CommandText = string.Format("insert into `{0}` ({1}) values ({2}); select last_insert_id();", DBTable(),
                        string.Join(",", names.Select(n => "`" + n + "`")), SqlMacros.Parameters(names.Count));
                    id_ = Convert.ToUInt32(command.ExecuteScalar());
                    members_["id"] = id_;
                    return true;
                }
                command.CommandText = string.Format("update `{0}` set {1} where id = @p{2}", DBTable(),
                    string.Join(",", names.Select((n, i) => "`" + n + "` = @p" + i)), names.Count);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// DBSave in a transaction of its own; a failure is shown to the user.
        /// </summary>
        public bool DBSaveMessage(IDbConnection conn)
        {
            string err = "";
            IDbTransaction tran = conn.BeginTransaction();
            if (DBSave(conn, tran, ref err))
            {
                tran.Commit();
                return true;
            }
            tran.Rollback();
            MessageBox.Show(err);
            return false;
        }
    }

    /// <summary>
    /// The typed readers leave the value as it is when the column is NULL.
    /// </summary>
    public static void ReadUInt(IDataReader r, string column, ref uint value)
    {
        object v = r[column];
        if (v != DBNull.Value) value = Convert.ToUInt32(v, CultureInfo.InvariantCulture);
    }

    public static void ReadULong(IDataReader r, string column, ref ulong value)
    {
        object v = r[column];
        if (v != DBNull.Value) value = Convert.ToUInt64(v, CultureInfo.InvariantCulture);
    }

    public static void ReadString(IDataReader r, string column, ref string value)
    {
        object v = r[column];
        if (v != DBNull.Value) value = Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// NULL gives def.
    /// </summary>
    public static void ReadString(IDataReader r, string column, ref string value, string def)
    {
        value = def;
        ReadString(r, column, ref value);
    }

    public static void ReadFloat(IDataReader r, string column, ref float value)
    {
        object v = r[column];
        if (v != DBNull.Value) value = Convert.ToSingle(v, CultureInfo.InvariantCulture);
    }

    public static void ReadDTime(IDataReader r, string column, ref DTime value)
    {
        object v = r[column];
        if (v != DBNull.Value) value = new DTime(Convert.ToDateTime(v));
    }

    public static void ReadDateTime(IDataReader r, string column, ref DateTime value)
    {
        object v = r[column];
        if (v != DBNull.Value) value = Convert.ToDateTime(v);
    }

    /// <summary>
    /// Runs the command; the scalar it returns is the new row's id.
    /// </summary>
    public static bool InsertRow(IDbCommand command, ref long id, ref string err)
    {
        try
        {
            id = Convert.ToInt64(command.ExecuteScalar());
            return true;
        }
        catch (Exception ex)
        {
            err = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// True when the command changed a row.
    /// </summary>
    public static bool ExecuteOnRow(IDbCommand command, ref string err)
    {
        try
        {
            if (command.ExecuteNonQuery() > 0) return true;
            err = "No row was changed";
        }
        catch (Exception ex)
        {
            err = ex.Message;
        }
        return false;
    }

    public static bool LoadList<T>(string query, BaseObject<T>.List_t list) where T : BaseObject<T>, new()
    {
        return LoadList(SqlMacros.QueryCommand(query, DBUtils.OpenConnection, null), list);
    }

    /// <summary>
    /// A T per row through Read; InitMembers runs once the reader is closed, so it may query.
    /// </summary>
    public static bool LoadList<T>(IDbCommand command, BaseObject<T>.List_t list) where T : BaseObject<T>, new()
    {
        try
        {
            List<T> read = new List<T>();
            using (IDataReader r = command.ExecuteReader())
            {
                while (r.Read())
                {
                    T t = new T();
                    if (!t.Read(r)) return false;
                    read.Add(t);
                }
            }
            foreach (T t in read)
            {
                if (!t.InitMembers(command.Connection, command.Transaction)) return false;
            }
            list.AddRange(read);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}

public static class SqlMacros
{
    /// <summary>
    /// SQL literals: strings quoted and escaped, numbers in invariant culture, NULL for null.
    /// </summary>
    public static string SqlValue(string value)
    {
        return value == null ? "NULL" : "'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
    }

    public static string SqlValue(ulong value)
    {
        return value.ToString(CultureInfo.InvariantCulture);
    }

    public static string SqlValue(float value)
    {
        return value.ToString("R", CultureInfo.InvariantCulture);
    }

    public static string SqlValue(DateTime value)
    {
        return value.ToString("\\'yyyy-MM-dd HH:mm:ss\\'", CultureInfo.InvariantCulture);
    }

    public static string SqlValue(DTime value)
    {
        return value == null ? "NULL" : value.Date.ToString("\\'yyyy-MM-dd\\'", CultureInfo.InvariantCulture);
    }

    public static IDbCommand QueryCommand(string query, IDbConnection conn, IDbTransaction tran)
    {
        IDbCommand command = conn.CreateCommand();
        command.CommandText = query;
        command.Transaction = tran;
        return command;
    }

    /// <summary>
    /// "@p{first},..." for count parameters, as in an IN list.
    /// </summary>
    public static string Parameters(int count, int first = 0)
    {
        return string.Join(",", Enumerable.Range(first, count).Select(i => "@p" + i));
    }

    /// <summary>
    /// A command whose values go as parameters @p0, @p1, ... in order (null as NULL).
    /// </summary>
    public static IDbCommand QueryCommand(string query, IDbConnection conn, IDbTransaction tran, params object[] values)
    {
        IDbCommand command = QueryCommand(query, conn, tran);
        for (int i = 0; i < values.Length; i++)
        {
            IDbDataParameter p = command.CreateParameter();
            p.ParameterName = "@p" + i;
            p.Value = values[i] ?? DBNull.Value;
            command.Parameters.Add(p);
        }
        return command;
    }
}

public static class DBUtils
{
    static IDbConnection connection_ = null;

    /// <summary>
    /// The program's one main connection, opened again whenever it is found closed.
    /// </summary>
    public static IDbConnection OpenConnection
    {
        get { return Open(ref connection_, "DayCare"); }
    }

    public static IDbTransaction BeginTransaction(IDbConnection conn)
    {
        return conn.BeginTransaction();
    }

    internal static IDbConnection Open(ref IDbConnection conn, string name)
    {
        if (conn == null || conn.State != ConnectionState.Open)
        {
            if (conn != null) conn.Dispose();
            conn = new MySqlConnector.MySqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings[name].ConnectionString);
            conn.Open();
        }
        return conn;
    }
}

public static class BillingDBUtils
{
    static IDbConnection connection_ = null;

    /// <summary>
    /// The billing robot's connection, opened again whenever it is found closed.
    /// </summary>
    public static IDbConnection OpenBillingConnection
    {
        get { return DBUtils.Open(ref connection_, "Billing"); }
    }
}

namespace CMN
{
    public static class Adapt
    {
        public static IDbConnection Open
        {
            get { return DBUtils.OpenConnection; }
        }
    }
}

public static class Global
{
    /// <summary>
    /// The primary screen's working area.
    /// </summary>
    public static System.Drawing.Rectangle Screen
    {
        get { return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea; }
    }
}
