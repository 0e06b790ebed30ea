/*
 * Exposes the shared default Settings instance through a static Settings property on an internal
 * sealed holder, so callers read configuration from one object.
 */
namespace MPServiceCommon.My
{
    [global::Microsoft.VisualBasic.HideModuleName(), global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal sealed class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeyword("My.Settings")]
        internal static global::MPServiceCommon.My.Settings Settings {
            get {
                return global::MPServiceCommon.My.Settings.Default;
            }
        }
    }
}
