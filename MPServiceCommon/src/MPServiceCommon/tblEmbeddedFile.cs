/*
 * Maps one stored file, held as raw bytes with its file name, MIME type, MD5 text and update
 * details. It also holds the incoming-email attachments that reference it.
 */
namespace MPServiceCommon
{
    using System;
    using System.Collections.Generic;
    
    public class tblEmbeddedFile
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblEmbeddedFile()
        {
            // Starts the attachment collection empty, so attachments can be linked to a new file
            // before it is saved.
            this.tblIncomingEmailAttachments = new HashSet<tblIncomingEmailAttachment>();
        }
    
        public int lEmbeddedFileID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// The whole file lives in this array. EF loads scalar properties with the entity, so
        /// querying tblEmbeddedFiles pulls every matched file's content unless the query projects
        /// other columns.
        /// </summary>
        public byte[] oFile { get; set; }
        public string sMD5 { get; set; }
        public string sFileName { get; set; }
        public Nullable<int> lAutoImportID { get; set; }
        public string sMimeType { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblIncomingEmailAttachment> tblIncomingEmailAttachments { get; set; }
    }
}
