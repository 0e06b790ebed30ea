/*
 * Flat row for one obligation condition, with the obligation's name added in sObligationName. The
 * ids, the flag and the status are non-nullable value types, so they always hold a value. The
 * type, condition status, responsible contact, selection and dashboard links are nullable and may
 * be empty. Three blocks of five free-text strings follow, kept apart only by their prefix: none,
 * S1 and S2.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_ConditionsByType_List_Result
    {
        public int lConditionID { get; set; }
        public string sConditionName { get; set; }
        public string sConditionComment { get; set; }
        public int lObligationID { get; set; }
        public bool bDeleted { get; set; }
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
        public int? lObligationConditionTypeID { get; set; }
        public byte? iConditionStatus { get; set; }
        public int? lResponsibleContactId { get; set; }
        public int? lSelectionID { get; set; }
        public int? lDashboardID { get; set; }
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
        /// <summary>
        /// This is the only field the class adds to the plain conditions-list result. The other
        /// fields match that result name for name and type for type.
        /// </summary>
        public string sObligationName { get; set; }
    }
}
