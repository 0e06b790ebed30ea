/*
 * Turns the selection export configurations into ExportDetails entries, where one entry holds a
 * root configuration and all the configurations whose parent id points at it. GetAllAsync loads
 * the configurations and hands them to BuildExportDetails. BuildExportDetails runs AddToExports
 * twice: first for roots, then for children, because a child finds its entry by searching the
 * formats already added. The result is ordered by Grouping, then Name.
 */
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Selections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionExportManager : ISelectionExportManager
    {
        private IExportManager _exportManager;

        public SelectionExportManager(IExportManager exportManager)
        {
            _exportManager = exportManager;
        }

        public async Task<IEnumerable<ExportDetails>> GetAllAsync()
        {
            var exports = await _exportManager.GetSelectionExportsAsync().ConfigureAwait(false);
            return BuildExportDetails(exports);
        }

        private IEnumerable<ExportDetails> BuildExportDetails(IEnumerable<ExportConfiguration> exports)
        {
            var exportDetails = new List<ExportDetails>();
            // Roots are the configurations whose ParentExportId equals their own ExportId. They
            // must be added before any child, or the child's lookup at the foreach below finds
            // nothing and opens a separate entry.
            AddToExports(exports.Where(x => x.ParentExportId == x.ExportId), exportDetails);
            AddToExports(exports.Where(x => x.ParentExportId != x.ExportId), exportDetails);
            return exportDetails.OrderBy(x => x.Grouping).ThenBy(x => x.Name);
        }

        private void AddToExports(IEnumerable<ExportConfiguration> exports, List<ExportDetails> exportDetails)
        {
            foreach (var export in exports)
            {
                // The entry is found by parent id, not by name. Example: root 5 "Results" creates
                // an entry with format 5, and child 7 with parent 5 then adds format 7 to that
                // same entry. A child whose parent is absent gets a new entry named after the
                // child itself.
                var formatsWithSameName = exportDetails.FirstOrDefault(x => x.ExportFormats.FirstOrDefault(y => y.Id == export.ParentExportId) != null);
                if (formatsWithSameName == null)
                {
                    formatsWithSameName = new ExportDetails()
                    {
                        Name = export.Name,
                        Grouping = export.Grouping
                    };
                    exportDetails.Add(formatsWithSameName);
                }

                formatsWithSameName.ExportFormats.Add(new ExportFormat()
                {
                    Id = export.ExportId,
                    Format = export.Format
                });
            }
        }
    }
}
