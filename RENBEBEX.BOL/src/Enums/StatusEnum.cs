/*
 * Numbers an item's status: active is 0, the default, deleted is 1 and archived is 2.
 */
namespace RENBEBEX.BOL.Enums
{
    public enum StatusEnum
    {
        Active = 0,
        Deleted = 1,
        Archived = 2
    }
}
