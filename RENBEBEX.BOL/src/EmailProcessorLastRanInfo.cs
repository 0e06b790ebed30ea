/*
 * Records when the email processor last ran, with an accompanying message.
 */
using System;

namespace RENBEBEX.BOL
{
    public class EmailProcessorLastRanInfo
    {
        public DateTime? LastRan { get; set; }

        public string Message { get; set; }
    }
}
