/*
 * Five plain values: four strings defaulting to null and lSuiteId defaulting to 0.
 */
namespace RENBEBEX.DAL.Results.Variables
{
    public class DeletedVariableSuiteResult
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public int lSuiteId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
    }
}
