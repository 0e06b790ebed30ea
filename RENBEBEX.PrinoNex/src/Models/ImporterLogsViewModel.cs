/*
 * Carries the import log and whether the importer feature is enabled for the page.
 */
using System.Net.Http;
using System.Web.UI.WebControls;
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.PrinoNex.AppCode.ResourceManagers;

namespace RENBEBEX.PrinoNex.Models
{
    public class ImporterLogsViewModel
    {
        public ImportLog Importers { get; set; }
        public bool FeatureEnabled { get; set; }
    }
}
