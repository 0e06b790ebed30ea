/*
 * Flat row for one obligation condition. The ids, the deleted flag and the status are
 * non-nullable, so an unset one reads as 0 or false. The type, condition status, responsible
 * contact, selection and dashboard links are nullable. Fifteen free-text strings follow in three
 * blocks of five, marked only by the prefixes none, S1 and S2.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_Conditions_List_Result
    {
        public int lConditionID { get; set; }
        public string sConditionName { get; set; }
        public string sConditionComment { get; set; }
        public int lObligationID { get; set; }
        public bool bDeleted { get; set; }
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// Because this is nullable, a row can lack a condition type, and code reading it must
        /// check HasValue before using Value.
        /// </summary>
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
    }
}
