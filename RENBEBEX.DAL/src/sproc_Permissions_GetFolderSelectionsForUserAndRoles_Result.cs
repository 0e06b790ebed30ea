/*
 * Holds a selection's ID and name, with ReadAccess and WriteAccess as nullable ints so that null
 * stays distinct from zero.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Permissions_GetFolderSelectionsForUserAndRoles_Result
    {
        public int lSelectionID { get; set; } // lSelectionID
        public string sSelectionStoreName { get; set; } // sSelectionStoreName
        public int? ReadAccess { get; set; } // ReadAccess
        public int? WriteAccess { get; set; } // WriteAccess
    }
}
