/*
 * Carries a sequence of ExportDetails for its view.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Selection
{
    public class ExportsViewModel
    {
        public IEnumerable<ExportDetails> Exports { get; set; }
    }
}
