/*
 * One data reading: variable, sample point and source ids, the date and time, sample and lab
 * references, value, comment, coordinates and analysis details.
 */
namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public class DataRecord
    {
        public int lVariableID { get; set; }
        public int lSamplePointID { get; set; }

        public int lSourceID { get; set; }
        /// <summary>
        /// Date and time are held as separate strings, so no parsing or format checks happen in
        /// this class.
        /// </summary>
        public string sDate { get; set; }
        public string sTime { get; set; }
        public string sSampleRef { get; set; }
        public string sText { get; set; }
        /// <summary>
        /// dValue is nullable and sits next to sText, so a record can carry text with no number.
        /// </summary>
        public double? dValue { get; set; }
        public int? lSampleTypeID { get; set; }
        public string sComment { get; set; }
        public string sLabRef { get; set; }
        public double? dLocationX { get; set; }
        public double? dLocationY { get; set; }
        /// <summary>
        /// Five free user-defined text slots, sUDF1 to sUDF5.
        /// </summary>
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public string analysisDate { get; set; }
        public string analysisTime { get; set; }
        public string method { get; set; }
    }
}
