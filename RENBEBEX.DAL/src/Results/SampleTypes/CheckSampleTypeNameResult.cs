/*
 * Holds a sample type's id, name, deleted marker and optional status and alias flag.
 */
using System;

namespace RENBEBEX.DAL.Results.SampleTypes
{
    public class CheckSampleTypeNameResult
    {
        public int lSampleTypeId { get; set; }
        public string? sName { get; set; }
        /// <summary>
        /// bDeleted is an int, not a bool, so callers compare it numerically.
        /// </summary>
        public int bDeleted { get; set; }
        public Nullable<int> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
}
