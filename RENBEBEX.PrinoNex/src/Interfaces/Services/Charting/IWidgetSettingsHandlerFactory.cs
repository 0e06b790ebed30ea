/*
 * Declares selection of a widget settings handler for a given graph type.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.PrinoNex.Interfaces.Managers.Charting;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Charting
{
    public interface IWidgetSettingsHandlerFactory
    {
        IWidgetSettingsHandler GetHandler(GraphType chartType);
    }
}
