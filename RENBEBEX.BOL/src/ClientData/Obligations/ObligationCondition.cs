/*
 * Carries one obligation condition: name, comment, status, type, condition status, responsible
 * contact, selection, dashboard and parent obligation, plus fifteen free-text UDF fields in three
 * groups of five. Each UDF setter turns null or empty input into string.Empty, while the getter
 * returns the stored field unchanged. A UDF that was never assigned therefore reads null, but one
 * assigned null reads "".
 */
namespace RENBEBEX.BOL.ClientData.Obligations
{
    public class ObligationCondition
    {
        public long ID { get; set; }
        public string sName { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// The property has the same name as its type, so inside this class eStatus can mean either
        /// the enum or the property, depending on context.
        /// </summary>
        public eStatus eStatus { get; set; }
        public int? lObligationConditionTypeID { get; set; }
        public short? ConditionStatus { get; set; }
        public int? ResponsibleContact { get; set; }
        public int? SelectionID { get; set; }
        public int? DashboardId { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// The backing field starts null; only the setter below replaces missing text, so UDF1 =
        /// null stores string.Empty.
        /// </summary>
        private string _udf1;
        public string UDF1
        {
            get => _udf1;
            // string.IsNullOrEmpty covers both null and "", so both store the same empty string;
            // whitespace such as " " is kept unchanged.
            set { if (string.IsNullOrEmpty(value)) _udf1 = string.Empty; else _udf1 = value; }
        }
        private string _udf2;
        public string UDF2
        {
            get => _udf2;
            set { if (string.IsNullOrEmpty(value)) _udf2 = string.Empty; else _udf2 = value; }
        }
        private string _udf3;
        public string UDF3
        {
            get => _udf3;
            set { if (string.IsNullOrEmpty(value)) _udf3 = string.Empty; else _udf3 = value; }
        }
        private string _udf4;
        public string UDF4
        {
            get => _udf4;
            set { if (string.IsNullOrEmpty(value)) _udf4 = string.Empty; else _udf4 = value; }
        }
        private string _udf5;
        public string UDF5
        {
            get => _udf5;
            set { if (string.IsNullOrEmpty(value)) _udf5 = string.Empty; else _udf5 = value; }
        }

        /// <summary>
        /// The S1 group repeats the same rule for its own five fields; changing the rule means
        /// editing each setter separately.
        /// </summary>
        private string _s1Udf1;
        public string S1UDF1
        {
            get => _s1Udf1;
            set { if (string.IsNullOrEmpty(value)) _s1Udf1 = string.Empty; else _s1Udf1 = value; }
        }
        private string _s1Udf2;
        public string S1UDF2
        {
            get => _s1Udf2;
            set { if (string.IsNullOrEmpty(value)) _s1Udf2 = string.Empty; else _s1Udf2 = value; }
        }
        private string _s1Udf3;
        public string S1UDF3
        {
            get => _s1Udf3;
            set { if (string.IsNullOrEmpty(value)) _s1Udf3 = string.Empty; else _s1Udf3 = value; }
        }
        private string _s1Udf4;
        public string S1UDF4
        {
            get => _s1Udf4;
            set { if (string.IsNullOrEmpty(value)) _s1Udf4 = string.Empty; else _s1Udf4 = value; }
        }
        private string _s1Udf5;
        public string S1UDF5
        {
            get => _s1Udf5;
            set { if (string.IsNullOrEmpty(value)) _s1Udf5 = string.Empty; else _s1Udf5 = value; }
        }

        /// <summary>
        /// The S2 group follows the same null-to-empty rule as the other two groups.
        /// </summary>
        private string _s2Udf1;
        public string S2UDF1
        {
            get => _s2Udf1;
            set { if (string.IsNullOrEmpty(value)) _s2Udf1 = string.Empty; else _s2Udf1 = value; }
        }
        private string _s2Udf2;
        public string S2UDF2
        {
            get => _s2Udf2;
            set { if (string.IsNullOrEmpty(value)) _s2Udf2 = string.Empty; else _s2Udf2 = value; }
        }
        private string _s2Udf3;
        public string S2UDF3
        {
            get => _s2Udf3;
            set { if (string.IsNullOrEmpty(value)) _s2Udf3 = string.Empty; else _s2Udf3 = value; }
        }
        private string _s2Udf4;
        public string S2UDF4
        {
            get => _s2Udf4;
            set { if (string.IsNullOrEmpty(value)) _s2Udf4 = string.Empty; else _s2Udf4 = value; }
        }
        private string _s2Udf5;
        public string S2UDF5
        {
            get => _s2Udf5;
            set { if (string.IsNullOrEmpty(value)) _s2Udf5 = string.Empty; else _s2Udf5 = value; }
        }
        /// <summary>
        /// The owning obligation's ID and name are plain properties with no normalising, so they
        /// can be null.
        /// </summary>
        public int? lObligationID { get; set; }
        public string sObligationName { get; set; }
    }
}
