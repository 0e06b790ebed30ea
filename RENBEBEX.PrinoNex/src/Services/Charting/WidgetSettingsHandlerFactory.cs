/*
 * Picks the settings handler for a chart type from the two handlers supplied through the
 * constructor, so callers get an IWidgetSettingsHandler per GraphType without knowing the concrete
 * handler classes.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.PrinoNex.Interfaces.Managers.Charting;
using RENBEBEX.PrinoNex.Interfaces.Services.Charting;

namespace RENBEBEX.PrinoNex.Services.Charting
{
    public class WidgetSettingsHandlerFactory : IWidgetSettingsHandlerFactory
    {
        private readonly ILineSettingsHandler _lineSettingsHandler;
        private readonly IComboSettingsHandler _comboSettingsHandler;

        public WidgetSettingsHandlerFactory(ILineSettingsHandler lineSettingsHandler, IComboSettingsHandler comboSettingsHandler)
        {
            _lineSettingsHandler = lineSettingsHandler;
            _comboSettingsHandler = comboSettingsHandler;
        }

        public IWidgetSettingsHandler GetHandler(GraphType chartType)
        {
            switch (chartType)
            {
                case  GraphType.Line:
                    return _lineSettingsHandler;
                case GraphType.Combo:
                    return _comboSettingsHandler;
                // Any GraphType other than Line or Combo yields null rather than throwing, so
                // every caller must check the result before using it.
                default: return null;
            }
        }
    }
}
