/*
 * Holds a preservative's id and name, with optional update user and update time.
 */
using System;

namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class PreservativeResult
    {
        public int lPreservativeId { get; set; }
        public string? sPreservative { get; set; }
        public Nullable<int> lUpdateUserId { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
    }
}
