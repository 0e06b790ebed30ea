/*
 * Maps tblIncomingProtocol, keyed by a byte so it holds at most 256 protocols, each linked to a
 * collection of email account settings. CODE_ANALYSIS is defined because SuppressMessage is
 * conditional on that symbol and is dropped without it.
 */
#define CODE_ANALYSIS

namespace RENBEBEX.DAL
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel.DataAnnotations;

    [Table("tblIncomingProtocol")]
    public class tblIncomingProtocol
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblIncomingProtocol()
        {
            tblEmailAccountSettings = new HashSet<tblEmailAccountSetting>();
        }

        [Key]
        public byte yIncomingProtocol { get; set; }

        [StringLength(50)]
        public string sIncomingProtocol { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblEmailAccountSetting> tblEmailAccountSettings { get; set; }
    }
}
