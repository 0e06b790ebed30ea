/*
 * Holds an import id, a name and a base style; it has no logic.
 */
namespace RENBEBEX.DAL
{
    public class sproc_LoadBatchLog_ImportFolders_Result
    {
        public int lAutoImportID { get; set; }
        public string sName { get; set; }
        public string sBaseStyle { get; set; }
    }
}
