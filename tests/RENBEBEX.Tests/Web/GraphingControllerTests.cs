/*
 * Registers three option rows on a scripted server and reads them through the real DataDBContext
 * and GraphingOptionsRepository. GraphingController then builds wind-rose inputs for selection 0,
 * and the test checks the partial view name and the segment and speed defaults left in ViewBag.
 */
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Managers.Selections;
using RENBEBEX.BOL.Services.Options;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Entities.Options;
using RENBEBEX.DAL.Repositories.Options;
using RENBEBEX.PrinoNex.Controllers;
using RENBEBEX.PrinoNex.Models.ViewModels.Graphing;
using RENBEBEX.Tests.DataRepositories;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// The graphing page's chart inputs, with the graphing options read through the real repository and
    /// context against a scripted server.
    /// </summary>
    public class GraphingControllerTests
    {
        [Fact]
        public async Task WindRoseInputs_TakeTheirDefaultSegmentsAndRangeFromTheGraphingOptions()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            // Each tuple is a row id, the option name stored as sDefault, and its local value as
            // text; the server answers that option's query with the one row.
            foreach (var (id, option, value) in new[] { (1, "Web_Polar_Segments", "16"), (2, "Web_Polar_Variable_Min", "1"), (3, "Web_Polar_Variable_Max", "30") })
                server.Answer(option, ScriptedServer.RowsOf<tblOption>(context, new Dictionary<string, object> { ["lOptionsID"] = id, ["sDefault"] = option, ["sLocal"] = value }));
            // The context is wrapped in an already-built Lazy, and the conversion service turns
            // the stored text into typed values.
            var options = new GraphingOptionsRepository(new Lazy<DataDBContext>(context), new OptionsTypeConversionService());

            // Selection 0 is no selection: its details are not looked up.
            var controller = new GraphingController(new SelectionDetailsManager(null), null, options, null, null, null, null);
            var result = (PartialViewResult)await controller.GraphInputs(0, GraphInputType.WindRose);

            // "16", "1" and "30" come back as the ints 16, 1 and 30, alongside the view name
            // "_WindRoseInputs".
            Assert.Equal(("_WindRoseInputs", 16, 1, 30), (result.ViewName, (int)controller.ViewBag.DefaultSegments, (int)controller.ViewBag.DefaultMinSpeed, (int)controller.ViewBag.DefaultMaxSpeed));
        }
    }
}
