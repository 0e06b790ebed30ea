/*
 * Plain values; sVariableIds is one string, not a collection, and lStatusId is a non-nullable byte
 * that reads 0 when unset.
 */
namespace RENBEBEX.DAL.Results.Variables
{
    public class GetVariableSuiteWithStatusResult
    {
        public int lSuiteId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public byte lStatusId { get; set; }
        public string sVariableIds { get; set; }
    }
}
