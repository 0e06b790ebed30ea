// Stand-in for WixToolset.Dtf.WindowsInstaller (not served): only the members the project calls.
namespace WixToolset.Dtf.WindowsInstaller
{
    /// <summary>What a custom action tells the installer.</summary>
    public enum ActionResult
    {
        Success = 0,
        Failure = 3,
    }
}
