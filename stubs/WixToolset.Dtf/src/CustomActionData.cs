// Stand-in for WixToolset.Dtf.WindowsInstaller (not served): only the members the project calls.
using System;
using System.Collections.Generic;

namespace WixToolset.Dtf.WindowsInstaller
{
    /// <summary>
    /// The values a deferred custom action gets, written by the scheduling action as "KEY=value;KEY2=value2".
    /// </summary>
    public sealed class CustomActionData
    {
        private readonly Dictionary<string, string> _data = new Dictionary<string, string>();

        public CustomActionData(string keyValueList)
        {
            foreach (string pair in keyValueList.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                _data[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }
        }

        public string this[string key] => _data[key];
    }
}
