/*
 * Entity Framework entity for table tblObjectLog: one log entry about an object, named by a type
 * id and a long object id. It holds the entry type, timestamp, an optional secondary object, and
 * the column changed with its old and new values. It refers to itself through a collection and a
 * single tblObjectLog navigation, and also links to its entry type and user. CODE_ANALYSIS is
 * defined so the SuppressMessage attributes stay in the build.
 */
#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblObjectLog")]
    public class tblObjectLog
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblObjectLog()
        {
            this.tblObjectLog1 = new HashSet<tblObjectLog>();
        }
    
        [Key]
        public int lObjectLogID { get; set; }
        public int lObjectTypeID { get; set; }
        public long lObjectID { get; set; }
        public int lObjectLogEntryTypeID { get; set; }
        /// <summary>
        /// dtLog is not nullable, so every entry must carry a timestamp.
        /// </summary>
        public System.DateTime dtLog { get; set; }
        public Nullable<int> lParentObjectLogID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<int> lSecondaryObjectTypeID { get; set; }
        public Nullable<long> lSecondaryObjectID { get; set; }
        [StringLength(100)]
        public string sColumn { get; set; }
        /// <summary>
        /// The old and new values have no StringLength, so validation puts no limit on their
        /// length.
        /// </summary>
        public string sOldValue { get; set; }
        public string sNewValue { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblObjectLog> tblObjectLog1 { get; set; }
        /// <summary>
        /// Both navigations are typed tblObjectLog, and the key column linking them is not set by
        /// annotations.
        /// </summary>
        public virtual tblObjectLog tblObjectLog2 { get; set; }
        public virtual tblObjectLogEntryType tblObjectLogEntryType { get; set; }
        public virtual tblUser tblUser { get; set; }
    }
}
