using System.Collections.Generic;
using System.Linq;

namespace KDC.DomainModel.Billing
{
    /// <summary>
    /// Stored as its number in medicaid_providers.type and levels_of_care.provider_type.
    /// </summary>
    public enum MedicaidProviderType
    {
        SOURCEProvider,
        CCSPProvider,
        PrivatePay
    }

    /// <summary>
    /// A level of care of a provider type.
    /// </summary>
    public class LoC : Sql.BaseObject<LoC>
    {
        static Dictionary<MedicaidProviderType, Dictionary<int, LoC>> all_ = null;

        public string Name { get { return getString("name"); } }

        /// <summary>
        /// Provider type -> level -> level of care; every type has an entry.
        /// </summary>
        public static Dictionary<MedicaidProviderType, Dictionary<int, LoC>> All
        {
            get
            {
                if (all_ == null)
                {
                    List_t list = new List_t();
                    Sql.LoadList("select * from levels_of_care order by provider_type, level", list);
                    all_ = new Dictionary<MedicaidProviderType, Dictionary<int, LoC>>();
                    foreach (MedicaidProviderType t in System.Enum.GetValues(typeof(MedicaidProviderType)))
                    {
                        all_[t] = list.Where(l => l.getUInt("provider_type") == (uint)t).ToDictionary(l => (int)l.getUInt("level"));
                    }
                }
                return all_;
            }
        }
    }
}
