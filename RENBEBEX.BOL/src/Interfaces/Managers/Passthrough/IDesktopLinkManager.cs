/*
 * Declares one synchronous call that takes no inputs and returns a desktop link as a string.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Passthrough
{
    public interface IDesktopLinkManager
    {
        string CreateDesktopLink();
    }
}
