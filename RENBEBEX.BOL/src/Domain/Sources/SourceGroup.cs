/*
 * Input to SaveSourceGroup, whose GroupId travels in an input-output parameter; the remaining
 * fields pass through unchanged.
 */
using System;

namespace RENBEBEX.BOL.Domain.Sources
{
    public class SourceGroup
    {
        public int? GroupId { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public string Comment { get; set; }
        public int UpdateUserId { get; set; }
        public DateTime Updated { get; set; }
    }
}
