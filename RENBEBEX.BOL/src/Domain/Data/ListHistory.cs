/*
 * Pairs a data history id with an optional update date.
 */
using System;

namespace RENBEBEX.BOL.Domain.Data
{
    public class ListHistory
    {
        public DateTime? UpdateDate { get; set; }

        public long DataHistoryId { get; set; }
    }
}
