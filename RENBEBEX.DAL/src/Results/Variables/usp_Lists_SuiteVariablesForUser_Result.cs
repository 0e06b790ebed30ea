/*
 * Pairs lSuiteId with lVariableID as two plain ints, each 0 when unset.
 */
namespace RENBEBEX.DAL.Results.Variables
{
    public class usp_Lists_SuiteVariablesForUser_Result
    {
        public int lSuiteId { get; set; }
        public int lVariableID { get; set; }
    }
}
