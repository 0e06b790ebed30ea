/*
 * Creates batch data tables, changes column types and reads pending import batches, all through
 * stored procedures. CreateNew takes the database from the ISettings it is given. The other
 * methods build a new Settings and use its current database ID. ListPendingBatches and
 * GetSelectedBatch call the same pending-list procedure and copy the same five columns into Batch
 * objects; they differ only in the argument and in whether a list or a single item is returned.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL
{
  public sealed class DataTables : IDataTables
  {
    public static string CreateNew(int batchId, string name, int columnCount, string creatingUserName, int? rowCount, int? dataTableTypeId, string culture, string autoDetectedFormat, ISettings settings)
    {
      using (var context = DalManager.MP5DAL(settings))
      {
        var results = context.usp_Batch_DataTable_CreateNew(batchId, name, columnCount, creatingUserName, rowCount, dataTableTypeId, culture, autoDetectedFormat);
        // FirstOrDefault returns null on an empty result instead of throwing, and the first value
        // is returned unchanged.
        var id = results.FirstOrDefault();
        return id;
      }
    }

    public void ChangeColumnType(int dataTableId, int columnId, int columnTypeId)
    {
      // Settings is created here rather than passed in, so the database is whatever Settings
      // reports as current when the call runs.
      var mySettings = new Settings();
      using (var context = DalManager.MP5DAL(mySettings.CurrentDatabaseID))
      {
        context.usp_Batch_DataTable_ChangeColumnType(dataTableId, columnId, columnTypeId, null);
      }
    }

    public static List<ClientData.Importer.Batch> ListPendingBatches()
    {
      var mySettings = new Settings();
      using (var context = DalManager.MP5DAL(mySettings.CurrentDatabaseID))
      {
        // Passes 0 where GetSelectedBatch passes a caller's id, and materialises the rows before
        // the context is disposed.
        var list = (from item in context.usp_Batch_DataTables_ListPending(0)
          select new ClientData.Importer.Batch
          {
            sFileName = item.sFileName,
            sAutoImportName = item.sAutoImportName,
            sAutoImportBaseStyle = item.sAutoImportBaseStyle,
            lBatchID = item.lBatchID,
            lImportStatusID = item.lImportStatusID
          }).ToList();
        
        return list;
      }
    }

    public static ClientData.Importer.Batch GetSelectedBatch(int id)
    {
      var mySettings = new Settings();
      using (var context = DalManager.MP5DAL(mySettings.CurrentDatabaseID))
      {
        // FirstOrDefault gives null when the procedure returns no row for this id, so callers must
        // check for null.
        var list = (from item in context.usp_Batch_DataTables_ListPending(id)
                    select new ClientData.Importer.Batch
                    {
                      sFileName = item.sFileName,
                      sAutoImportName = item.sAutoImportName,
                      sAutoImportBaseStyle = item.sAutoImportBaseStyle,
                      lBatchID = item.lBatchID,
                      lImportStatusID = item.lImportStatusID
                    }).FirstOrDefault();

        return list;
      }
    }
  }
}
