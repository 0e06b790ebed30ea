/*
 * Holds one user record: identifiers, names, activity dates and the set of tblEmailRule objects
 * belonging to that user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace MPServiceCommon
{
    public class aspnet_Users
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public aspnet_Users()
        {
            // Starts as an empty HashSet, so a new instance never has a null collection and rules
            // can be added without a check; the setter can still replace it.
            this.tblEmailRules = new System.Collections.Generic.HashSet<tblEmailRule>();
        }
        public System.Guid ApplicationId { get; set; }

        public System.Guid UserId { get; set; }
        public string UserName { get; set; }

        public string LoweredUserName { get; set; }
        public string MobileAlias { get; set; }
        public bool IsAnonymous { get; set; }
        public System.DateTime LastActivityDate { get; set; }
        /// <summary>
        /// Null means no update time has been recorded.
        /// </summary>
        public Nullable<System.DateTime> dtUpdate { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MPServiceCommon.tblEmailRule> tblEmailRules { get; set; }
    }
}
