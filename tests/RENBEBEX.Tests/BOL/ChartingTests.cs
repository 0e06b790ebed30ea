using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Managers.Charting;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Choosing chart managers by graph type.</summary>
public class ChartingTests
{
    [Fact]
    public void The_drill_down_table_of_a_line_chart_comes_from_the_line_list_manager_and_a_pie_chart_has_none()
    {
        var lineList = Fake<ILineListManager>.Create().Instance;
        // lineList fills the constructor parameter of its type; every other parameter gets a new
        // Fake.
        var factory = Faked.Build<ChartManagerFactory>(lineList);

        Assert.Same(lineList, factory.GetListManager(GraphType.Line));
        // A pie chart has no drill-down list manager, so asking for one throws.
        Assert.Throws<NotImplementedException>(() => factory.GetListManager(GraphType.Pie));
    }
}
