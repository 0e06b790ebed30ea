/*
 * Holds only a picture's ID and description, without file or image columns.
 */
namespace RENBEBEX.DAL
{
    public class sp_ListPictureFast_Result
    {
        public int lPictureID { get; set; } // lPictureID
        public string sDescription { get; set; } // sDescription
    }
}
