/*
 * Holds one source row with the same columns as sp_ListSource_Result; only the class name differs.
 */
using System;

namespace RENBEBEX.DAL
{
    public class sp_ListSourceByFamily_Result
    {
        public int lSourceID { get; set; } // lSourceID
        public string sName { get; set; } // sName
        /// <summary>
        /// A flag typed as a nullable int rather than a bool.
        /// </summary>
        public int? bSourceEquipment { get; set; } // bSourceEquipment
        /// <summary>
        /// Non-nullable although dtUpdate beside it is nullable, so a null user ID in the result
        /// fails when the row is read.
        /// </summary>
        public int lUpdateUserID { get; set; } // lUpdateUserID
        public DateTime? dtUpdate { get; set; } // dtUpdate
        public int lContactID { get; set; } // lContactID
        public string sModel { get; set; } // sModel
        public string sDescription { get; set; } // sDescription
        public string sCertificate { get; set; } // sCertificate
        public DateTime? dtInspected { get; set; } // dtInspected
        public DateTime? dtNextInspection { get; set; } // dtNextInspection
        /// <summary>
        /// The error and range bounds are nullable doubles; null means no value was returned, not
        /// zero.
        /// </summary>
        public double? dNegativeError { get; set; } // dNegativeError
        public double? dPositiveError { get; set; } // dPositiveError
        public double? dMax { get; set; } // dMax
        public double? dMin { get; set; } // dMin
        public string sComment { get; set; } // sComment
        /// <summary>
        /// bDeleted and lUserPermissions are plain ints, while bPreset and bShowInMPField are
        /// non-nullable bools.
        /// </summary>
        public int bDeleted { get; set; } // bDeleted
        public int lUserPermissions { get; set; } // lUserPermissions
        public bool bPreset { get; set; } // bPreset
        public string sUDF1 { get; set; } // sUDF1
        public string sUDF2 { get; set; } // sUDF2
        public string sUDF3 { get; set; } // sUDF3
        public string sUDF4 { get; set; } // sUDF4
        public string sUDF5 { get; set; } // sUDF5
        public byte? lStatusID { get; set; } // lStatusID
        public bool bShowInMPField { get; set; } // bShowInMPField
    }
}
