/*
 * Link entity joining one obligation to one picture by lObligationId and lPictureId, with virtual
 * navigation properties to both rows.
 */
namespace RENBEBEX.DAL
{
    // tblObligation_Picture
    public class tblObligation_Picture
    {
        public int lObligation_PictureId { get; set; } // lObligation_PictureId (Primary key)
        public int lObligationId { get; set; } // lObligationId
        public int lPictureId { get; set; } // lPictureId

        public virtual tblPicture tblPicture { get; set; }
        public virtual tblObligation tblObligation { get; set; }
    }
}
