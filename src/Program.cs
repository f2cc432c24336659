using System;
using System.Windows.Forms;

namespace DayCare
{
    public static class Program
    {
        /// <summary>
        /// The survey form; the attendance board joins in a later issue.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Anketa1Form());
        }
    }
}
