/*
 * Pairs an object id with a name that defaults to "".
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class TranslationGridLocationResult
    {
        public int lObjectId { get; set; }
        public string sObjectName { get; set; } = "";
    }
}
