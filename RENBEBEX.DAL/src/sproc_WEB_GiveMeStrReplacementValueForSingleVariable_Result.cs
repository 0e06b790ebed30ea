/*
 * Wraps a single string replacement value, which may be null.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_GiveMeStrReplacementValueForSingleVariable_Result
    {
        public string StrReplacementValue { get; set; }
    }
}
