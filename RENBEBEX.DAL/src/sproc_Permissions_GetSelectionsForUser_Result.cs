/*
 * Same columns as the user-and-roles selection result: ID, name, and nullable ReadAccess and
 * WriteAccess.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Permissions_GetSelectionsForUser_Result
    {
        public int lSelectionID { get; set; } // lSelectionID
        public string sSelectionStoreName { get; set; } // sSelectionStoreName
        public int? ReadAccess { get; set; } // ReadAccess
        public int? WriteAccess { get; set; } // WriteAccess
    }
}
