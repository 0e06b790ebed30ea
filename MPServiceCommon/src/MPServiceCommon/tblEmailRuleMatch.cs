/*
 * Records one rule applied to one incoming email: when it ran and whether it succeeded.
 */
namespace MPServiceCommon
{
    using System;
    
    public class tblEmailRuleMatch
    {
        public int lEmailRuleMatchID { get; set; }
        public System.DateTime dtProcessed { get; set; }
        /// <summary>
        /// Both IDs are required, so every match row links to exactly one email and one rule.
        /// </summary>
        public int lIncomingEmailID { get; set; }
        public int lEmailRuleID { get; set; }
        public bool bSuccess { get; set; }
    
        public virtual tblEmailRule tblEmailRule { get; set; }
        public virtual tblIncomingEmail tblIncomingEmail { get; set; }
    }
}
