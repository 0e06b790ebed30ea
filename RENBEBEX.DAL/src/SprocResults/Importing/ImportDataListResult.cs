/*
 * Describes one imported row: a 64-bit id, several text fields, an optional date and a set of
 * integer status values. Every string and the date are nullable, so a missing value stays null
 * rather than becoming empty or DateTime.MinValue. The status integers are plain ints that read
 * zero when unset. No code here links a status value to the field it sits beside.
 */
namespace RENBEBEX.DAL.SprocResults.Importing
{
    public class ImportDataListResult
    {
        /// <summary>
        /// Typed long, so ids beyond the int range still fit.
        /// </summary>
        public long      lImportDataId         { get; set; }
        public string?   sVariable             { get; set; }
        public string?   sSite                 { get; set; }
        public string?   sSamplePoint          { get; set; }
        public string?   sSource               { get; set; }
        public DateTime? dtDate                { get; set; }
        public string?   sText                 { get; set; }
        public string?   sComment              { get; set; }
        public string?   sSampleType           { get; set; }
        public string?   sSampleRef            { get; set; }
        public string?   sLabRef               { get; set; }
        public int       lVariableStatus       { get; set; }
        public int       lSamplePointStatus    { get; set; }
        public int       lSiteStatus           { get; set; }
        public int       lDataSourceStatus     { get; set; }
        public int       lSampleTypeStatus     { get; set; }
        public int       lSampleReferenceStatus { get; set; }
        public int       lLabReferenceStatus   { get; set; }
        public int       lDateStatus           { get; set; }
        public int       lValueStatus          { get; set; }
    }
}
