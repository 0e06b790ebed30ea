/*
 * A named folder with a base style, listing its auto imports as int and string pairs in a get-only
 * list.
 */
using RENBEBEX.BOL.Extensions;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Importers
{
    public class AutoImportFolder
    {
        public string BaseStyle { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public ICollection<KeyValuePair<int, string>> AutoImports { get; } = new List<KeyValuePair<int, string>>();
    }
}
