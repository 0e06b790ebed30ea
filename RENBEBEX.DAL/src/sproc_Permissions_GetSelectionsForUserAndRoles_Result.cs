/*
 * Holds a selection's ID and name with nullable ReadAccess and WriteAccess ints, matching the
 * user-only selection result.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Permissions_GetSelectionsForUserAndRoles_Result
    {
        public int lSelectionID { get; set; } // lSelectionID
        public string sSelectionStoreName { get; set; } // sSelectionStoreName
        public int? ReadAccess { get; set; } // ReadAccess
        public int? WriteAccess { get; set; } // WriteAccess
    }
}
