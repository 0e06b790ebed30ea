/*
 * Schedule 6 submission states, from Unsaved (0) to SubmittedPartB (3).
 */
namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public enum Schedule6Status
    {
        Unsaved = 0,
        Draft = 1,
        SubmittedPartA = 2,
        SubmittedPartB = 3
    }
}
