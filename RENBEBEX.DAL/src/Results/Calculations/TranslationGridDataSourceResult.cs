/*
 * Links a translation id to a source id and a name that defaults to "".
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class TranslationGridDataSourceResult
    {
        public int lTranslationId { get; set; }
        public int lSourceId { get; set; }
        public string sName { get; set; } = "";
    }
}
