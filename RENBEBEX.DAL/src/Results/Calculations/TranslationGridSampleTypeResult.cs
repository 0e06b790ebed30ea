using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class TranslationGridSampleTypeResult
    {
        /// <summary>
        /// Holds one row linking a translation to a sample type.
        /// </summary>
        public int lTranslationId { get; set; }
        public int lSampleTypeId { get; set; }
        public string sSampleType { get; set; } = "";
    }
}
