/*
 * Maps tblEmbeddedFile, the bytes of a file with its name and a stored MD5 string, and holds the
 * email attachments that refer to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Emails;

namespace RENBEBEX.DAL.Entities.Documents
{
    [Table("tblEmbeddedFile")]
    public class tblEmbeddedFile
    {
        /// <summary>
        /// Starts the attachment set empty so attachments can be linked to a new file before it is
        /// saved.
        /// </summary>
        public tblEmbeddedFile()
        {
            tblEmail_Attachment = new HashSet<tblEmail_Attachment>();
        }

        [Key]
        public int lEmbeddedFileID { get; set; }

        public int? lUpdateUserID { get; set; }

        public System.DateTime? dtUpdate { get; set; }

        public byte[] oFile { get; set; }

        [StringLength(50)]
        public string sMD5 { get; set; }

        [StringLength(400)]
        public string sFileName { get; set; }

        public int? lAutoImportID { get; set; }

        public virtual ICollection<tblEmail_Attachment> tblEmail_Attachment { get; set; }
    }
}
