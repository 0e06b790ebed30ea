/*
 * Describes one file or link attached to an obligation, with a name, description, display text and
 * nullable embedded file ID.
 */
namespace RENBEBEX.BOL.ClientData.Obligations {
    public class ObligationHyperlink {
        public int PictureId { get; set; }
        public string HyperLink_FileName { get; set; }
        public string HyperLink_Description { get; set; }
        public string HyperLink_FileDisplay { get; set; }
        public int? HyperLink_EmbeddedFileID { get; set; }
    }
}
