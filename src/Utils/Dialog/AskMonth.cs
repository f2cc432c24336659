using System;
using System.Windows.Forms;

namespace Utils.Dialog
{
    public partial class AskMonth : Form
    {
        public AskMonth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first day of the chosen month.
        /// </summary>
        public DateTime Date
        {
            get { return new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1); }
        }
    }
}
