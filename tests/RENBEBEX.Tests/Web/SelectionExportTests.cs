using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.PrinoNex.Controllers.Selections;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// The selection export download's own check: only an export whose parameters are Selection or Selection | Other
    /// runs for a selection; any other is sent to the error page before the selection is even looked up.
    /// </summary>
    public class SelectionExportTests
    {
        [Theory]
        [InlineData(ExportParameterType.ALL, false)]          // what a saved export of the selection list ('O') maps to
        [InlineData(ExportParameterType.Maintenance, false)]
        [InlineData(ExportParameterType.Selection, true)]
        [InlineData(ExportParameterType.Other, true)]         // Selection | Other
        public async Task ExportDownload_RunsOnlySelectionExports(ExportParameterType parameters, bool passes)
        {
            var selectionLookedUp = false;
            var controller = new SelectionController(null,
                Fake<IExportManager>.Create((m, a) => Task.FromResult(new ExportConfiguration { ExportParameters = parameters })),
                null,
                Fake<ISelectionRepository>.Create((m, a) => { selectionLookedUp = true; return Task.FromResult<Selection>(null); }),
                null, null);

            var result = Assert.IsType<RedirectToActionResult>(await controller.ExportDataAsync(3, 7));

            Assert.Equal(("Error", "Error"), (result.ActionName, result.ControllerName));
            Assert.Equal(passes, selectionLookedUp);   // a passing export reaches the selection, which is not there here
        }
    }
}
