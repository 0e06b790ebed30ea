using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Managers;
using Xunit;

namespace RENBEBEX.Tests.BOL;

public class DashboardWidgetCopyTests
{
    // A moved widget is copied first and its source deleted after; a copy that fails keeps the source.
    [Fact]
    public void Move_DeletesTheSourceOnlyAfterTheCopy()
    {
        var (gateway, gatewayFake) = Fake<IGatewayDashboardRepository>.Create();
        var (deletion, deletionFake) = Fake<IDashboardDeletionManager>.Create();
        var manager = new DashboardWidgetCopyManager(deletion, gateway);

        manager.Copy(4, 9, true);
        Assert.Equal(new[] { "DeleteWidget" }, deletionFake.Calls);

        deletionFake.Calls.Clear();
        gatewayFake.Answers["CopyWidget"] = _ => throw new InvalidOperationException("copy failed");
        Assert.ThrowsAny<Exception>(() => manager.Copy(4, 9, true));
        Assert.Empty(deletionFake.Calls);
    }
}
