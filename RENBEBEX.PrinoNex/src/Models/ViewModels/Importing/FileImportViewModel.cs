using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Importing
{
    /// <summary>
    /// global:: makes BOL resolve to the top-level namespace rather than RENBEBEX.BOL.
    /// </summary>
    public class FileImportViewModel
    {
        /// <summary>
        /// List of configured and available importers to show on the upload screen
        /// </summary>
        public List<global::BOL.ClientData.Importer> Importers { get; set; }
    }
}
