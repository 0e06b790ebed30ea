/*
 * Distinguishes batch files, 1, from embedded files, 2.
 */
using System.Web;

namespace RENBEBEX.BOL.ClientData.FilesAndHyperlinks
{
    public enum eFileType : int
    {
        BatchFile = 1,
        EmbeddedFile = 2
    }
}
