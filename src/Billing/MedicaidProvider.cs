/*
 * Reads rows of medicaid_providers through Sql.BaseObject column getters. On first use of All it
 * caches the whole table, ordered by id, in a static list.
 */
using KDC.DomainModel.Billing;

namespace Billing
{
    /// <summary>
    /// A program (Medicaid provider) of the centre; the list loads once.
    /// </summary>
    public class MedicaidProvider : Sql.BaseObject<MedicaidProvider>
    {
        static List_t all_ = null;

        public uint DBId { get { return getUInt("id"); } }
        public string Name { get { return getString("name"); } }
        public string FullName { get { return getString("full_name"); } }
        public MedicaidProviderType ProviderType { get { return (MedicaidProviderType)getUInt("type"); } }

        /// <summary>
        /// SOURCE, CCSP or Private Pay.
        /// </summary>
        public string TypeName
        {
            // PrivatePay gives "Private Pay"; any other type gives its enum name minus "Provider",
            // so SOURCEProvider becomes "SOURCE".
            get { return ProviderType == MedicaidProviderType.PrivatePay ? "Private Pay" : ProviderType.ToString().Replace("Provider", ""); }
        }

        public static List_t All
        {
            get
            {
                // Loaded once per process; rows changed in the table later are not seen by All.
                if (all_ == null)
                {
                    all_ = new List_t();
                    Sql.LoadList("select * from medicaid_providers order by id", all_);
                }
                return all_;
            }
        }
    }
}
