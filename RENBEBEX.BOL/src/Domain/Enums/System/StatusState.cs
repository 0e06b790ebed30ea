/*
 * Lifecycle states of a record, with Active as the default value 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.System
{
    public enum StatusState
    {
        Active = 0, 
        Deleted = 1,
        Archived = 2,
        Unapproved = 3
    }
}
