/*
 * Maps metadata titles, each owning a collection of ytblHyperlinkMetaData values that carry its
 * key.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL
{
    [Table("ytblHyperlinkMetaDataTitle")]
    public partial class ytblHyperlinkMetaDataTitle
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ytblHyperlinkMetaDataTitle()
        {
            // Starts with an empty set so new titles can add values without a null check;
            // assigning this virtual property in the constructor is what the CA2214 suppression
            // covers.
            ytblHyperlinkMetaDatas = new HashSet<ytblHyperlinkMetaData>();
        }

        [Key]
        public int HyperlinkMetaDataTitleKey { get; set; }
        
        [Required]
        [StringLength(250)]
        public string MetaDataTitle { get; set; }

        /// <summary>
        /// Left settable, which CA2227 would flag; the attribute silences that warning.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ytblHyperlinkMetaData> ytblHyperlinkMetaDatas { get; set; }
    }
}
