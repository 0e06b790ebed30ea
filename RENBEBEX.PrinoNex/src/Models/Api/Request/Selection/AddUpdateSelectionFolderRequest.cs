/*
 * Carries a folder name together with a set of selection ids.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selection
{
    public class AddUpdateSelectionFolderRequest
    {
        public string Name { get; set; }
        public IEnumerable<int> Selections { get; set; }
    }
}
