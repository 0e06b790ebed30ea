/*
 * Maps one email-processor log row. Only the action ID is required, and the email, rule,
 * attachment and error fields may be null. The context's usp_EmailProcessorLog takes these same
 * fields except the key and dtCreated.
 */
namespace MPServiceCommon
{
    using System;
    
    public class tblEmailProcessorLog
    {
        public int lEmailProcessorLogID { get; set; }
        public System.DateTime dtCreated { get; set; }
        public int lEmailProcessorActionID { get; set; }
        /// <summary>
        /// A null ID here leaves the matching navigation property below empty. The same holds for
        /// the rule and attachment IDs.
        /// </summary>
        public Nullable<int> lIncomingEmailID { get; set; }
        public Nullable<int> lEmailRuleID { get; set; }
        public Nullable<int> lIncomingEmailAttachmentID { get; set; }
        public Nullable<int> lErrorNumber { get; set; }
        public string sErrorDescription { get; set; }
    
        public virtual tblEmailProcessorAction tblEmailProcessorAction { get; set; }
        public virtual tblEmailRule tblEmailRule { get; set; }
        public virtual tblIncomingEmail tblIncomingEmail { get; set; }
        public virtual tblIncomingEmailAttachment tblIncomingEmailAttachment { get; set; }
    }
}
