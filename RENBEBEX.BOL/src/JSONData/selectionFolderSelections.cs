/*
 * Ties a folder id and selection id to a list of int ids; constructible only within this assembly
 * or subclasses.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.JSONData
{
    public class selectionFolderSelections
    {
        public int IDFolder;
        public int IDSelection;
        public List<int> vars;

        protected internal selectionFolderSelections()
        {
        }
    }
}
