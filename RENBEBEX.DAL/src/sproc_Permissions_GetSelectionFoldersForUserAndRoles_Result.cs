/*
 * Holds a selection folder's ID and name, with ReadAccess, WriteAccess and CanGrantOthers as
 * nullable ints, each of which may be null rather than zero.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Permissions_GetSelectionFoldersForUserAndRoles_Result
    {
        public int lSelectionFolderID { get; set; } // lSelectionFolderID
        public string sFolder { get; set; } // sFolder
        public int? ReadAccess { get; set; } // ReadAccess
        public int? WriteAccess { get; set; } // WriteAccess
        public int? CanGrantOthers { get; set; } // CanGrantOthers
    }
}
