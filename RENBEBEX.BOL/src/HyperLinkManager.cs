/*
 * Reads document links and embedded files from the main database. A HyperLinkManager opens one
 * context in its constructor and keeps it for the instance's lifetime. GetHyperLinks reuses that
 * context. The static GetEmbeddedFile opens its own context and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL;
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;

namespace RENBEBEX.BOL
{
  public sealed class HyperLinkManager
  {
    readonly DataDBContext _mp5Db;

    public HyperLinkManager()
    {
      var mySettings = new Settings();
      _mp5Db = DalManager.MP5DAL(mySettings.CurrentDatabaseID);
    }

    public List<HyperLink> GetHyperLinks(string searchString, bool bShowDeleted = false)
    {
      if (bShowDeleted == false)
      {
        // Null goes in as the first argument and the search text as the second; each document
        // becomes a HyperLink named by its description.
        var results = from x in _mp5Db.GetAllDocuments(null, searchString)
          select new HyperLink { ID = x.lDocumentId, sName = x.sDescription };

        return results.ToList();
      }
      else
      {
        throw new Exception("GetHyperLinks show deleted not yet implemented");
      }

    }

    public static FileBlob GetEmbeddedFile(long plEmbeddedFileID)
    {
      var mySettings = new Settings();
      using (var ctx = DalManager.MP5DAL(mySettings.CurrentDatabaseID))
      {

        // First throws InvalidOperationException when no embedded file has this ID, so a missing
        // file is an exception, not null.
        var results = ctx.tblEmbeddedFiles.Where(pFile => pFile.lEmbeddedFileID == plEmbeddedFileID).First();

        var fileBlob = new FileBlob
        {
          sFileName = results.sFileName,
          Blob = results.oFile,
          ID = Convert.ToInt64(results.lEmbeddedFileID)
        };

        return fileBlob;
      }

    }
  }
}
