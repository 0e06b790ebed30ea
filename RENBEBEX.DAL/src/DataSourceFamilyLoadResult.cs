/*
 * Plain record with settable properties and no logic. lStatusID is a nullable byte and may be
 * empty, while the other value-type fields always hold a value.
 */
using System;

namespace RENBEBEX.DAL
{
    public class DataSourceFamilyLoadResult
    {
        public int lGroupID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public DateTime dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public byte? lStatusID { get; set; }
        public string sUpdateUser { get; set; }
    }
}
