/*
 * Checks that ChartManagerFactory returns the injected line list manager for line charts and
 * throws for pie charts. Also checks that ChartGenerator returns no chart, and never asks for a
 * title, when its chart manager produces no data.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Managers.Charting;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Choosing chart managers by graph type, and generating a chart through them.</summary>
public class ChartingTests
{
    [Fact]
    public void The_drill_down_table_of_a_line_chart_comes_from_the_line_list_manager_and_a_pie_chart_has_none()
    {
        var lineList = Fake<ILineListManager>.Create().Instance;
        var factory = Faked.Build<ChartManagerFactory>(lineList);

        Assert.Same(lineList, factory.GetListManager(GraphType.Line));
        Assert.Throws<NotImplementedException>(() => factory.GetListManager(GraphType.Pie));
    }

    [Fact]
    public async Task A_chart_manager_that_makes_no_data_gives_no_chart_and_no_title()
    {
        var (manager, fake) = Fake<IChartManager>.Create();
        var factory = Fake<IChartManagerFactory>.Create();
        // Only GetManager is given an answer, so the chart manager fake runs with no answers set.
        factory.Fake.Answers[nameof(IChartManagerFactory.GetManager)] = _ => manager;

        var chart = await new ChartGenerator(factory.Instance).GenerateChartAsync(new LineChartSettings { GraphType = GraphType.Line, DatabaseId = 2, SelectionId = 5 });

        Assert.Null(chart);
        // The fake records the names of called members in Calls.
        Assert.DoesNotContain(nameof(IChartManager.GenerateChartTitleAsync), fake.Calls);
    }
}
