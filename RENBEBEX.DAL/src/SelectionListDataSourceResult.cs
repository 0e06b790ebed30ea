/*
 * Flat record for one data-source row. It carries a display name, a deletion flag, an optional
 * update time, the update user id and five free-text UDF strings.
 */
using System;

namespace RENBEBEX.DAL
{
    public class SelectionListDataSourceResult
    {
        public string DisplayName { get; set; }
        public int lSourceID { get; set; }
        public string sSource { get; set; }
        public bool bDeleted { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
    }
}
