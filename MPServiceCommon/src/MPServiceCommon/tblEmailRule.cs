/*
 * Maps one email rule: sender, subject, message and file-type filters, the target database, an
 * auto-import ID, and deleted and inactive flags. It also holds the processor log rows and
 * rule-match rows that refer to the rule.
 */
namespace MPServiceCommon
{
    using System;
    using System.Collections.Generic;
    
    public class tblEmailRule
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblEmailRule()
        {
            // Both collections start empty, so a new rule never exposes a null collection.
            this.tblEmailProcessorLogs = new HashSet<tblEmailProcessorLog>();
            this.tblEmailRuleMatches = new HashSet<tblEmailRuleMatch>();
        }
    
        public int lEmailRuleID { get; set; }
        public string sRuleName { get; set; }
        public System.DateTime dtUpdate { get; set; }
        /// <summary>
        /// A Guid, unlike the int user IDs on tblContact and tblEmbeddedFile. It pairs with the
        /// aspnet_Users navigation below.
        /// </summary>
        public System.Guid uUpdateUserID { get; set; }
        public string sSenderFilter { get; set; }
        public string sSubjectFilter { get; set; }
        public string sMessageFilter { get; set; }
        public string sFileTypeFilter { get; set; }
        /// <summary>
        /// Required int, paired with the tblDatabase navigation.
        /// </summary>
        public int lDatabaseID { get; set; }
        public int lAutoImportID { get; set; }
        public bool bDeleted { get; set; }
        public bool bInactive { get; set; }
        /// <summary>
        /// A byte code whose meaning the shown code does not define.
        /// </summary>
        public byte lEmailRuleSubjectNameMatchTypeID { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblEmailProcessorLog> tblEmailProcessorLogs { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblEmailRuleMatch> tblEmailRuleMatches { get; set; }
        public virtual aspnet_Users aspnet_Users { get; set; }
        public virtual tblDatabase tblDatabase { get; set; }
    }
}
