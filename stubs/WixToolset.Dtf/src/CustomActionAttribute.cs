// Stand-in for WixToolset.Dtf.WindowsInstaller (not served): only the members the project calls.
// The real host is Windows Installer; here the caller (see example/) plays the host's part.
using System;

namespace WixToolset.Dtf.WindowsInstaller
{
    /// <summary>Marks a method as a custom action entry point.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute
    {
    }
}
