/*
 * Reads signature-on-file rows joined to their clients' names and exposes each row's signing date,
 * optional expiry date and whether it has expired.
 */
using System;

namespace KDC.DomainModel.Cloud.ADH
{
    /// <summary>
    /// A signature-on-file record of table sof, with the client's name.
    /// </summary>
    public class SOFRecord : Sql.BaseObject<SOFRecord>
    {
        public string ClientName { get { return getString("client_name"); } }
        public DateTime Signed { get { return (DateTime)get("signed"); } }
        public DateTime? Expires { get { return (DateTime?)get("expires"); } }
        /// <summary>
        /// A record counts as expired only if it has an expiry date before today, so one expiring
        /// today or with no expiry is not expired.
        /// </summary>
        public bool Expired { get { return Expires != null && Expires < DateTime.Today; } }
    }

    public class SOFService
    {
        public SOFRecord.List_t GetRecords()
        {
            SOFRecord.List_t list = new SOFRecord.List_t();
            // client_name is built in the query as "last, first" and is also the first sort key;
            // rows for the same client are then sorted by signing date.
            Sql.LoadList("select s.*, concat(c.last_name, ', ', c.first_name) as client_name from sof s join clients c on c.id = s.client_id order by client_name, s.signed", list);
            return list;
        }
    }
}
