/*
 * Sends data-table issue edits and resolutions straight to stored procedures on the database named
 * by ISettings.CurrentDatabaseID. Each method makes exactly one procedure call and reads nothing
 * back, so all validation and data changes happen in the database. Most methods share one context
 * that is created in the constructor and kept for the repository's lifetime. The three bulk
 * operations (auto-create for one issue type, ignore all of one issue type, auto-create all)
 * instead open their own context and dispose it when the call ends. These bulk methods read
 * CurrentDatabaseID again at call time, while the shared context keeps the id that was read at
 * construction.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class DataTableIssueRepository : IDataTableIssueRepository
    {
        /// <summary>
        /// Kept so that the bulk methods can read CurrentDatabaseID again each time they run.
        /// </summary>
        private readonly ISettings _settings;
        /// <summary>
        /// Created once per repository from the database id current at construction, and used by
        /// every method except the three bulk operations.
        /// </summary>
        private DataDBContext _context;
        public long lIssueID = 0;
        public string sIssueKey;
        public string sData1;
        public string sData2;
        public int? lColumnID;
        public int? lRowID;
        public int lDataRowStartID = 0;

        /// <summary>
        /// Builds its own Settings, so the target database is whatever that Settings reports as
        /// current when the constructor runs.
        /// </summary>
        public DataTableIssueRepository()
        {
            _settings = new Settings();
            _context = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }

        /// <summary>
        /// There is no null check, so a null settings throws NullReferenceException on the next
        /// line, where CurrentDatabaseID is read.
        /// </summary>
        public DataTableIssueRepository(ISettings settings)
        {
            _settings = settings;
            _context = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }

        /// <summary>
        /// Updates text addressed by issue id. A null rowIndex is passed to the procedure
        /// unchanged, and a trailing null is passed after it.
        /// </summary>
        public void UpdateTextValue(int issueId, string newTextValue, int? rowIndex)
        {
            _context.usp_Batch_DataTable_Issue_UpdateTextValue(issueId, newTextValue, rowIndex, null);
        }

        public void UpdateDateTimeValue(int issueId, System.DateTime newDateTime)
        {
            _context.usp_Batch_DataTable_Issue_UpdateDateTimeValue(issueId, newDateTime, null);
        }

        /// <summary>
        /// This method uses the current database of the settings passed to the constructor.
        /// </summary>
        public void AutoCreateForIssueType(int dataTableId, int issueTypeId)
        {
            var settings = _settings;
            
            // The using block disposes this context even if the procedure throws, and the shared
            // _context is never used here.
            using (var context = DalManager.MP5DAL(settings.CurrentDatabaseID)) 
            {
                context.usp_Batch_DataTable_IssueType_AutoCreate(dataTableId, issueTypeId, null);
            }
        }

        /// <summary>
        /// Uses the constructor's settings and a short-lived context, the same way
        /// AutoCreateForIssueType does.
        /// </summary>
        public void IssueType_IgnoreAll(int dataTableId, int issueTypeId)
        {
            var settings = _settings;

            using (var context = DalManager.MP5DAL(settings.CurrentDatabaseID))
            {
                context.usp_Batch_DataTable_IssueType_IgnoreAll(dataTableId, issueTypeId, null);
            }
        }

        /// <summary>
        /// Unlike AutoCreateForIssueType, this takes no issue type id, so the procedure receives
        /// only the table id and a trailing null.
        /// </summary>
        public void AutoCreateAll(int dataTableId)
        {
            var settings = _settings;

            using (var context = DalManager.MP5DAL(settings.CurrentDatabaseID))
            {
                context.usp_Batch_DataTable_Issues_AutoCreate(dataTableId, null);
            }
        }

        public void UpdateResolvedValue(int issueId, 
                                        int resolvedId, 
                                        int updateUserId, 
                                        string newTextValue,
                                        bool createAlias, 
                                        int rowId, 
                                        int columnId)
        {
            // The procedure's argument order differs from the method's parameters: newTextValue
            // comes third, then null, createAlias, and only then updateUserId, rowId and columnId.
            // Keep this mapping when changing either signature.
            _context.usp_Batch_DataTable_Issue_ResolveValue(issueId, resolvedId, newTextValue, null, createAlias, updateUserId, rowId, columnId);
        }

        /// <summary>
        /// The arguments go to the procedure in parameter order (resolvedId, rowId, dataTableId),
        /// and no trailing null is passed.
        /// </summary>
        public void AddSiteWhenNoIssuesFound(int resolvedId, int rowId, int dataTableId)
        {
            _context.usp_Batch_DataTable_AddNewSite(resolvedId, rowId, dataTableId);
        }

        

        /// <summary>
        /// Same argument shape as AddSiteWhenNoIssuesFound, but the call goes to the procedure that
        /// adds a sample point.
        /// </summary>
        public void AddSamplePointWhenNoIssuesFound(int resolvedId, int rowId, int dataTableId)
        {
            _context.usp_Batch_DataTable_AddNewSamplePoint(resolvedId, rowId, dataTableId);
        }

        /// <summary>
        /// This overload addresses a cell by table, culture, row and column rather than by issue
        /// id. C# picks it by signature: five arguments here against three in the issue-id
        /// overload.
        /// </summary>
        public void UpdateTextValue(int dataTableID, 
                                    string cultureId, 
                                    int rowIndex, 
                                    int columnIndex, 
                                    string newValue)
        {
            _context.usp_Batch_DataTable_Cells_UpdateTextValue(dataTableID, cultureId, rowIndex, columnIndex, newValue, null);
        }

        public void SaveSamplePointResolution(int dataTableId, 
                                              int siteId, 
                                              string siteName, 
                                              int samplePointId, 
                                              string samplePointName, 
                                              int issueId, 
                                              int rowId, 
                                              int columnId, 
                                              bool createAlias)
        {
            // The arguments keep the method's parameter order, and a trailing null is appended
            // after createAlias.
            _context.usp_Batch_DataTable_SaveSamplePointResolution(dataTableId, siteId, siteName, samplePointId, samplePointName, issueId, rowId, columnId,createAlias, null);
        }

        public void SaveDateResolution(int dataTableId, 
                                       System.DateTime newDate, 
                                       int rowId, 
                                       int columnId, 
                                       int issueId)
        {
            // The arguments are reordered: rowId and columnId go before newDate, and issueId is
            // passed last.
            _context.usp_Batch_DataTable_SaveDateResolution(dataTableId, rowId, columnId, newDate, issueId);
        }

        /// <summary>
        /// Takes the same parameters as SaveSamplePointResolution but calls the AllInstances
        /// procedure, which receives no trailing null.
        /// </summary>
        public void SaveSamplePointResolution_AllInstances(int dataTableId, 
                                                           int siteId, 
                                                           string siteName, 
                                                           int samplePointId, 
                                                           string samplePointName, 
                                                           int issueId, 
                                                           int rowId, 
                                                           int columnId, 
                                                           bool createAlias)
        {
            _context.usp_Batch_DataTable_SaveSamplePointResolution_AllInstances(dataTableId, siteId, siteName, samplePointId, samplePointName, issueId, rowId, columnId, createAlias);
        }

        /// <summary>
        /// Site, sample type, source, variable and unit resolution all share the signature
        /// (dataTableId, rowIndex, columnIndex, resolvedId, newText). Each passes its arguments in
        /// that order and differs only in which procedure it calls.
        /// </summary>
        public void SaveSiteResolution(int dataTableId, 
                                       int rowIndex, 
                                       int columnIndex, 
                                       int resolvedId, 
                                       string newText)
        {
            _context.usp_Batch_DataTable_SaveSiteResolution(dataTableId, rowIndex, columnIndex, resolvedId, newText);
        }

        public void SaveSampleTypeResolution(int dataTableId, 
                                             int rowIndex, 
                                             int columnIndex, 
                                             int resolvedId, 
                                             string newText)
        {
            _context.usp_Batch_DataTable_SaveSampleTypeResolution(dataTableId, rowIndex, columnIndex, resolvedId, newText);
        }

        public void SaveSourceResolution(int dataTableId,
                                         int rowIndex,
                                         int columnIndex,
                                         int resolvedId,
                                         string newText)
        {
            // The procedure called is usp_Batch_DataTable_SourceResolution, without the Save
            // prefix the sibling procedures use, so a name built from that pattern would not
            // match.
            _context.usp_Batch_DataTable_SourceResolution(dataTableId, rowIndex, columnIndex, resolvedId, newText);
        }

        public void SaveVariableResolution(int dataTableId, 
                                           int rowIndex, 
                                           int columnIndex, 
                                           int resolvedId, 
                                           string newText)
        {
            _context.usp_Batch_DataTable_SaveVariableResolution(dataTableId, rowIndex, columnIndex, resolvedId, newText);
        }

        public void SaveUnitResolution(int dataTableId, 
                                       int rowIndex, 
                                       int columnIndex, 
                                       int resolvedId, 
                                       string newText)
        {
            _context.usp_Batch_DataTable_SaveUnitResolution(dataTableId, rowIndex, columnIndex, resolvedId, newText);
        }

        public void SaveObjectResolution_All(int dataTableId, 
                                             int resolvedId, 
                                             string newText, 
                                             int rowIndex, 
                                             int columnIndex, 
                                             int resolutionTypeId)
        {
            
                // Unlike the per-type Save*Resolution methods, resolvedId and newText go before
                // rowIndex and columnIndex here, and resolutionTypeId is passed last.
                _context.usp_Batch_DataTable_SaveObject_AllInstances(
                                                        dataTableId, 
                                                        resolvedId, 
                                                        newText, 
                                                        rowIndex, 
                                                        columnIndex, 
                                                        resolutionTypeId);
        }
    }
}
