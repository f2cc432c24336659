// Stand-in for the cloud portal: instead of opening the portal's SV, MSRF and absent-letter
// lists it shows a message that names the list and its arguments.
using System;
using System.Windows.Forms;

namespace KDC.Persistence.Facade.Cloud.Common
{
    public static class RemoteUserFacade
    {
        public static void OpenSVList(int clientId, string program)
        {
            MessageBox.Show(string.Format("SV list: client {0}, program {1}", clientId, program), "Cloud portal");
        }

        public static void OpenMSRFList(int clientId, string program)
        {
            MessageBox.Show(string.Format("MSRF list: client {0}, program {1}", clientId, program), "Cloud portal");
        }

        public static void OpenAbsentLetterList(DateTime date, string program, int groupId)
        {
            MessageBox.Show(string.Format("Absent letter list: date {0}, program {1}, group {2}", DTime.ToMMddyyyy(date, "/"), program, groupId), "Cloud portal");
        }
    }
}
