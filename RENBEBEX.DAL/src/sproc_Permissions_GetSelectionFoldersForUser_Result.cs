/*
 * Same columns as the user-and-roles folder result: folder ID, sFolder, and nullable ReadAccess,
 * WriteAccess and CanGrantOthers ints.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Permissions_GetSelectionFoldersForUser_Result
    {
        public int lSelectionFolderID { get; set; } // lSelectionFolderID
        public string sFolder { get; set; } // sFolder
        public int? ReadAccess { get; set; } // ReadAccess
        public int? WriteAccess { get; set; } // WriteAccess
        public int? CanGrantOthers { get; set; } // CanGrantOthers
    }
}
