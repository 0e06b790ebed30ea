/*
 * Holds one template's code record: id, code text, optional variable and source links, a deleted
 * flag, description, status, update details and ten numbered free strings. Apart from lDetCodeID,
 * every field is nullable or a reference type.
 */
using System;

namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class SampleTemplateResult
    {
        public int lDetCodeID { get; set; }
        public string? sDetCode { get; set; }
        public Nullable<int> lVariableID { get; set; }
        public Nullable<int> lSourceID { get; set; }
        /// <summary>
        /// bDeleted is a nullable bool here, so there are three states: true, false and unknown.
        /// </summary>
        public Nullable<bool> bDeleted { get; set; }
        public string? sDescription { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// sUDF1 to sUDF10 are ten free strings with no rules attached in this class.
        /// </summary>
        public string? sUDF1 { get; set; }
        public string? sUDF2 { get; set; }
        public string? sUDF3 { get; set; }
        public string? sUDF4 { get; set; }
        public string? sUDF5 { get; set; }
        public string? sUDF6 { get; set; }
        public string? sUDF7 { get; set; }
        public string? sUDF8 { get; set; }
        public string? sUDF9 { get; set; }
        public string? sUDF10 { get; set; }
    }
}
