/*
 * Maps a graph type to the chart manager, or the list manager, that handles it, choosing from a
 * fixed set of managers passed in through the constructor. GetManager covers nine graph types and
 * GetListManager four; both throw NotImplementedException for anything else. The factory holds no
 * state beyond these references, so every request for a given type returns the same instance.
 */
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.BarCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ComboCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.CrossSectionCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.PieCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.PolarCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ScatterCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.SeasonalCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.WindRoseCharts;
using System;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Managers.Charting
{
    public class ChartManagerFactory : IChartManagerFactory
    {
        /// <summary>
        /// Chart managers, one per graph type that GetManager supports.
        /// </summary>
        private readonly ILineChartManager _lineChartManager;
        private readonly IBarChartManager _barChartManager;
        private readonly IPieChartManager _pieChartManager;
        private readonly IPolarChartManager _polarChartManager;
        private readonly IComboChartManager _comboChartManager;
        private readonly IScatterChartManager _scatterChartManager;
        private readonly ISeasonalChartManager _seasonalChartManager;
        private readonly ICrossSectionChartManager _crossSectionChartManager;
        private readonly IWindRoseChartManager _windRoseChartManager;
        /// <summary>
        /// List managers returned by GetListManager; only the Line, Combo, Scatter and WindRose
        /// graph types have one.
        /// </summary>
        private readonly ILineListManager _lineListManager;
        private readonly IComboListManager _comboListManager;
        private readonly IScatterListManager _scatterListManager;
        private readonly IWindRoseListManager _windRoseListManager;

        /// <summary>
        /// References are stored as given with no null check, so a null one would only show up when
        /// its graph type is requested.
        /// </summary>
        public ChartManagerFactory(
            ILineChartManager lineChartManager,
            IBarChartManager barChartManager,
            IPieChartManager pieChartManager,
            IPolarChartManager polarChartManager,
            IComboChartManager comboChartManager,
            IScatterChartManager scatterChartManager,
            ISeasonalChartManager seasonalChartManager,
            ICrossSectionChartManager crossSectionChartManager,
            IWindRoseChartManager windRoseChartManager,
            ILineListManager lineListManager,
            IComboListManager comboListManager,
            IScatterListManager scatterListManager,
            IWindRoseListManager windRoseListManager)
        {
            _lineChartManager = lineChartManager;
            _barChartManager = barChartManager;
            _pieChartManager = pieChartManager;
            _polarChartManager = polarChartManager;
            _comboChartManager = comboChartManager;
            _scatterChartManager = scatterChartManager;
            _seasonalChartManager = seasonalChartManager;
            _crossSectionChartManager = crossSectionChartManager;
            _windRoseChartManager = windRoseChartManager;
            _lineListManager = lineListManager;
            _comboListManager = comboListManager;
            _scatterListManager = scatterListManager;
            _windRoseListManager = windRoseListManager;
        }

        /// <summary>
        /// Returns the manager whose GenerateChartDataAsync and GenerateChartTitleAsync serve the
        /// given type. ChartGenerator calls this with ChartSettings.GraphType.
        /// </summary>
        public IChartManager GetManager(GraphType chartType)
        {
            switch (chartType)
            {
                case GraphType.Line:
                    return _lineChartManager;
                case GraphType.Bar:
                    return _barChartManager;
                case GraphType.Pie:
                    return _pieChartManager;
                case GraphType.Polar:
                    return _polarChartManager;
                case GraphType.Combo:
                    return _comboChartManager;
                case GraphType.Scatter:
                    return _scatterChartManager;
                case GraphType.Seasonal:
                    return _seasonalChartManager;
                case GraphType.CrossSection:
                    return _crossSectionChartManager;
                case GraphType.WindRose:
                    return _windRoseChartManager;
                // Gauge is listed explicitly but, like any unknown value, throws, so a gauge chart
                // fails here before any data is read.
                case GraphType.Gauge:
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Only the graph types whose list manager serves the paged table (IListManager) have one;
        /// any other value throws NotImplementedException, as GetManager does.
        /// </summary>
        public IListManager GetListManager(GraphType chartType)
        {
            switch (chartType)
            {
                case GraphType.Line:
                    return _lineListManager;
                case GraphType.Combo:
                    return _comboListManager;
                case GraphType.Scatter:
                    return _scatterListManager;
                case GraphType.WindRose:
                    return _windRoseListManager;
                // Bar, Pie, Polar, Seasonal and CrossSection land here: they have a chart manager,
                // but asking for their list manager throws.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
