/*
 * A summary series record: a required integer identifier, a name, a JSON text payload, a required
 * decimal-place count and a colour string.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_Graphing_FilteredDataSummary_Json_Result
    {
        public int SeriesID { get; set; }
        public string SeriesName { get; set; }
        public string JSONData { get; set; }
        /// <summary>
        /// Plain int, unlike the nullable decimal places elsewhere, so an unset value reads 0.
        /// </summary>
        public int DecimalPlaces { get; set; }
        public string SeriesColour { get; set; }
    }
}
