using System;
using System.Windows.Forms;

namespace DayCare
{
    public static class Program
    {
        /// <summary>
        /// "anketa" opens the survey form; no argument the attendance board of the current month.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "anketa")
            {
                Application.Run(new Anketa1Form());
            }
            else
            {
                DateTime from = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Application.Run(new UI.AttendanceForm(from, from.AddMonths(1).AddDays(-1)));
            }
        }
    }
}
