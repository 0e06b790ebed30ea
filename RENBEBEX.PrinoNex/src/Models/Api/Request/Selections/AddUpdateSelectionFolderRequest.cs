/*
 * Names a selection folder and carries a list of selection ids that is null unless set.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selections
{
    public class AddUpdateSelectionFolderRequest
    {
        public string Name { get; set; }

        public IEnumerable<int> Selections { get; set; }
    }
}
