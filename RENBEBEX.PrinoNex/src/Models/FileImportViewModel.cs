using System.Collections.Generic;
using RENBEBEX.DAL;
using RENBEBEX.DAL.ExtendedModels;

namespace RENBEBEX.PrinoNex.Models
{
    public class FileImportViewModel
    {
        /// <summary>
        /// global:: is needed here, because inside RENBEBEX a plain BOL would resolve to
        /// RENBEBEX.BOL.
        /// </summary>
        public List<global::BOL.ClientData.Importer> Importers { get; set; }
    }
}
