/*
 * Maps one metadata value attached to a hyperlink and tied to a metadata title through
 * HyperlinkMetaDataTitleKey.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("ytblHyperlinkMetaData")]
    public partial class ytblHyperlinkMetaData
    {
        [Key]
        public int HyperlinkMetaDataKey { get; set; }

        public int HyperlinkId { get; set; }

        public int HyperlinkMetaDataTitleKey { get; set; }

        [Required]
        [StringLength(250)]
        public string MetaDataValue { get; set; }
        
        /// <summary>
        /// Virtual so Entity Framework can load the title lazily; it pairs with the title's
        /// ytblHyperlinkMetaDatas collection.
        /// </summary>
        public virtual ytblHyperlinkMetaDataTitle ytblHyperlinkMetaDataTitle { get; set; }
    }
}
