/*
 * Holds when the email processor last ran, as a nullable time.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Emails
{
    public class EmailProcessorLastRanResult
    {
        public DateTime? EmailProcessorLastRan { get; set; }
    }
}
