/*
 * Looks up, adds and repoints hyperlinks between filenames and embedded files; GetHyperLink
 * returns an id or null.
 */
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using RENBEBEX.BusinessLayer;
using RENBEBEX.BusinessLayer.Builder;
using RENBEBEX.DAL;
using System.Data.SqlClient;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IHyperLinkRepository
    {
        int? GetHyperLink(string filename);

        void AddHyperLink(string filename, int embeddedFileID);

        void ReplaceEmbeddedFileForHyperLink(int pictureID, int embeddedFileID, string filename);
    }
}
