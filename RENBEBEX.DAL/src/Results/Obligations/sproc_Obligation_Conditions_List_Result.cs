/*
 * Describes one obligation condition: its id, name and comment, its parent obligation id, deleted
 * and status markers, the updating user, several optional links, and fifteen free-form strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Obligations
{
    #nullable disable
    public class sproc_Obligation_Conditions_List_Result
    {
        public int lConditionID { get; set; }
        public string sConditionName { get; set; }
        public string sConditionComment { get; set; }
        public int lObligationID { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// lStatusID is a byte, so only values from 0 to 255 fit.
        /// </summary>
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// The condition type id, the iConditionStatus byte, and the responsible contact, selection
        /// and dashboard ids are all nullable, so any of them may be null.
        /// </summary>
        public int? lObligationConditionTypeID { get; set; }
        public byte? iConditionStatus { get; set; }
        public int? lResponsibleContactId { get; set; }
        public int? lSelectionID { get; set; }
        public int? lDashboardID { get; set; }
        /// <summary>
        /// The free-form strings come in three groups of five: UDF1 to UDF5, S1UDF1 to S1UDF5 and
        /// S2UDF1 to S2UDF5.
        /// </summary>
        public string UDF1 { get; set; }
        public string UDF2 { get; set; }
        public string UDF3 { get; set; }
        public string UDF4 { get; set; }
        public string UDF5 { get; set; }
        public string S1UDF1 { get; set; }
        public string S1UDF2 { get; set; }
        public string S1UDF3 { get; set; }
        public string S1UDF4 { get; set; }
        public string S1UDF5 { get; set; }
        public string S2UDF1 { get; set; }
        public string S2UDF2 { get; set; }
        public string S2UDF3 { get; set; }
        public string S2UDF4 { get; set; }
        public string S2UDF5 { get; set; }
    }
}
