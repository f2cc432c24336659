using System.Collections.Generic;

namespace ADH
{
    /// <summary>
    /// Groups and programs chosen for a report; empty lists choose all.
    /// </summary>
    public class ClientSetFilter
    {
        public List<uint> GroupIds { get; set; } = new List<uint>();
        public List<int> ProgramIds { get; set; } = new List<int>();
    }

    public static class ADHApplicationService
    {
        static KDC.DomainModel.Cloud.ADH.SOFService sofService_ = new KDC.DomainModel.Cloud.ADH.SOFService();

        public static KDC.DomainModel.Cloud.ADH.SOFService SOFService
        {
            get { return sofService_; }
        }
    }
}
