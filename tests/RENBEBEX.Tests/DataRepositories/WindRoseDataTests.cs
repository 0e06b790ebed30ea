/*
 * Each test scripts one stored procedure's answer on a fake server, then builds DataDBContext and
 * ChartingDataRepository over it. It runs a manager with the shared settings and checks the single
 * command the server received. The chart test pins the parameter order and how one answer row
 * becomes one series. The list test pins the paging, sort and filter values and how the row's
 * total reaches the page.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Managers.Charting;
using RENBEBEX.BOL.Managers.Charting.WindRoseCharts;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Repositories.Charting;
using RENBEBEX.DAL.Results.Charting;
using RENBEBEX.DAL.SprocResults;
using Xunit;

namespace RENBEBEX.Tests.DataRepositories
{
    /// <summary>
    /// The wind rose chart and its data list, read by the chart managers through the real charting
    /// repository and context against a scripted server.
    /// </summary>
    public class WindRoseDataTests
    {
        private static WindRoseChartSettings Settings() => new()
        {
            DatabaseId = 3, SelectionId = 124, SiteId = 2, StartDate = new DateTime(2024, 1, 1), SamplePointId = 7,
            WindSpeedVariableId = 11, WindDirectionVariableId = 12, MinSpeed = 0.5m, MaxSpeed = 20m, NumberOfSegments = 16
        };

        [Fact]
        public async Task WindRoseChart_SendsTheSettingsToTheWindRoseProcedure_AndMakesASeriesPerSpeedBand()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            // One row is one speed band, 0.5 to 5.5, with its points as a comma list that ends in
            // a trailing comma.
            server.Answer("usp_Graphing_WindRose_DataPoint", ScriptedServer.RowsOf<usp_Graphing_WindRose_DataPoint_Result>(context,
                new Dictionary<string, object> { ["WindSpeedMin"] = 0.5m, ["WindSpeedMax"] = 5.5m, ["DecimalPlaces"] = 1, ["JSONData"] = "1,2," }));
            var repository = new ChartingDataRepository(new Lazy<DataDBContext>(context));

            // Only the repository factory is supplied, and it ignores its argument; the test
            // relies on this path leaving the null dependencies unused.
            var chart = (WindRoseChartData)await new WindRoseChartManager(null, null, _ => repository, null, null, null).GenerateChartDataAsync(Settings());

            var command = server.Commands.Single();
            Assert.StartsWith("dbo.usp_Graphing_WindRose_DataPoint @SelectionID, @dtFrom, @dtTo", command.Text);
            // The values are in the procedure's parameter order: selection, start, missing end,
            // sample point, speed and direction variables, min and max speed, segments.
            Assert.Equal(new object[] { 124, new DateTime(2024, 1, 1), DBNull.Value, 7, 11, 12, 0.5m, 20m, 16 }, command.Values);
            // The trailing comma of "1,2," is dropped and the list bracketed as "[1,2]"; the
            // band's upper speed 5.5 becomes MaxValue.
            Assert.Equal(("[1,2]", (decimal?)5.5m, 1), (chart.Data.Single(), chart.SeriesDetails.Single().MaxValue, chart.DecimalPlaces));
        }

        [Fact]
        public async Task WindRoseList_SortsByTheColumnInTheDirection_OverTheSamplePointAndBothVariables()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            server.Answer("usp_Graphing_FilteredDataPoints", ScriptedServer.RowsOf<usp_Graphing_FilteredDataPoints_Result>(context,
                new Dictionary<string, object> { ["lDataID"] = 5L, ["lVariableID"] = 11, ["TotalRows"] = 31L }));
            var repository = new ChartingDataRepository(new Lazy<DataDBContext>(context));

            var page = await new WindRoseListManager(_ => repository).GetDataAsync(Settings(), 2, 10, "desc", "dtDate");

            var values = server.Commands.Single().Values;
            // The range [3..11] skips three parameters and takes eight: sample point "7", both
            // variables joined "11,12", then the sort column, the direction, page 2 as a long, and
            // size 10.
            Assert.Equal(new object[] { "7", "11,12", "", "2", "dtDate", "desc", 2L, 10 }, values[3..11]);
            // TotalRows is 31 even though one row comes back, so the total is read from the row
            // and not counted.
            Assert.Equal((5L, 31L), (page.Page.Single().DataId, page.TotalRows));
        }
    }
}
