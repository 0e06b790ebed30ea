/*
 * Carries a suite's summary fields as settable properties: id, names, update user and time,
 * comment, deletion and status values, sample and data type ids, key and five user-defined text
 * fields.
 */
using System;

namespace RENBEBEX.BOL.ClientData.Variables
{
    // DTO object for displaying a suite summary
    public class VariableSuiteSuiteShort
    {
        public int? lSuiteID { get; set; }

        public string sName { get; set; }

        public string sLongName { get; set; }

        public string sShortName { get; set; }

        public int? lUpdateUserID { get; set; }

        public string sUpdateUser { get; set; }

        public DateTime? dtUpdate { get; set; }
        /// <summary>
        /// stUpdate is a separate string beside dtUpdate; nothing in this class keeps the two in
        /// step.
        /// </summary>
        public string stUpdate { get; set; }

        public string sComment { get; set; }

        /// <summary>
        /// bDeleted is an int? here, not a bool.
        /// </summary>
        public int? bDeleted { get; set; }  

        public int? lStatusID { get; set; }

        public int? lSampleTypeID { get; set; }

        public int? lDataTypeID { get; set; }

        public DateTime? Date_Deleted { get; set; }

        public string sDate_Deleted { get; set; }

        public string sKey { get; set; }

        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
    }
}
