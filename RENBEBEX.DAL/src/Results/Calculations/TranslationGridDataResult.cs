/*
 * Holds one translation grid data row, mapping sSourceVal to sTargetVal for an object. Both
 * strings default to "".
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class TranslationGridDataResult
    {
        public int lTranslationDataId { get; set; }
        public int lTranslationId { get; set; }
        public int lObjectId { get; set; }
        public string sSourceVal{ get; set; } = "";
        public string sTargetVal { get; set; } = "";
    }
}
