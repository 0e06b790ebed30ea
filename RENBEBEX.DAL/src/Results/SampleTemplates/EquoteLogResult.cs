/*
 * Wraps one log string, sLog, which starts as an empty string rather than null on a new instance.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class EQuoteLogResult
    {
        public string sLog { get; set; } = string.Empty;
    }
}
