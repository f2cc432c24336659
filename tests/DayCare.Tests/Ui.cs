using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DayCare.Tests
{
    /// <summary>
    /// Reaches a form's private controls and handlers, answers modal windows and talks to the test
    /// database.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Runs answer on the next shown form that match accepts, from inside its modal loop.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f != null)
                {
                    t.Stop();
                    t.Dispose();
                    answer(f);
                }
            };
            t.Start();
        }

        public static void WhenShown<F>(Action<F> answer) where F : Form
        {
            WhenShown(f => f is F, f => answer((F)f));
        }

        /// <summary>
        /// Closes the next message box; the returned function gives its text.
        /// </summary>
        public static Func<string> CloseMessage()
        {
            string text = null;
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                f.Close();
            });
            return () => text;
        }

        /// <summary>
        /// Runs a query with values @p0, @p1, ... and gives its first value.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            return SqlMacros.QueryCommand(sql, DBUtils.OpenConnection, null, values).ExecuteScalar();
        }

        /// <summary>
        /// Runs an insert with values @p0, @p1, ... and gives the new id.
        /// </summary>
        public static int Insert(string sql, params object[] values)
        {
            return Convert.ToInt32(Scalar(sql + "; select last_insert_id()", values));
        }

        public static int Group(string name)
        {
            return Insert("insert into client_groups(name) values(@p0)", name);
        }

        public static int Client(string lastName, int groupId)
        {
            return Insert("insert into clients(last_name, first_name, group_id) values(@p0, @p1, @p2)", lastName, "Ann", groupId);
        }

        /// <summary>
        /// An activity at level 2, by default of the SOURCE program (id 1).
        /// </summary>
        public static int Activity(int clientId, DateTime start, DateTime? end, string schedule, string shift, int programId = 1)
        {
            return Insert("insert into client_activities(client_id, program_id, loc, start_date, end_date, schedule, shift) values(@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                clientId, programId, 2, start, end, schedule, shift);
        }
    }
}
