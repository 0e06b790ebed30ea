/*
 * Links an incoming email to an embedded file, with a flag marking an HTML body part, and
 * navigation properties to the email, the file and related log rows.
 */
namespace MPServiceCommon
{
    using System.Collections.Generic;
    
    public partial class tblIncomingEmailAttachment
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblIncomingEmailAttachment()
        {
            // Starts the log collection as an empty HashSet, so callers can add entries without a
            // null check unless a caller later sets it to null.
            this.tblEmailProcessorLogs = new HashSet<tblEmailProcessorLog>();
        }
    
        public int lIncomingEmailAttachmentID { get; set; }
        public int lIncomingEmailID { get; set; }
        public int lEmbeddedFileID { get; set; }
        public bool bHTMLBodyPart { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblEmailProcessorLog> tblEmailProcessorLogs { get; set; }
        public virtual tblEmbeddedFile tblEmbeddedFile { get; set; }
        public virtual tblIncomingEmail tblIncomingEmail { get; set; }
    }
}
