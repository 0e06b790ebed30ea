/*
 * Produces one page of list-table rows for a graph widget. The chart type in the graph settings
 * picks two managers. A list manager fetches the data page, and a chart manager loads the widget's
 * chart settings that the list query runs against. The fetched page is mapped to table rows and
 * paired with a last page number. The pagination service derives that number from the page size
 * and the total row count.
 */
using RENBEBEX.PrinoNex.Interfaces.Managers.Charting;
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.DAL;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Data;
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using System.Collections.Generic;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.PrinoNex.Managers.Charting
{
    public class GraphWidgetListGenerator : IGraphWidgetListGenerator
    {
        private readonly Func<int, IGetEntity<int, tblDataWidget>> _getDataWidgetFactory;
        private readonly IChartManagerFactory _chartManagerFactory;
        private readonly IMapper _mapper;
        private readonly IPaginationService _paginationService;

        public GraphWidgetListGenerator(Func<int, IGetEntity<int, tblDataWidget>> getDataWidgetFactory, IChartManagerFactory chartManagerFactory, IMapper mapper, IPaginationService paginationService)
        {
            this._getDataWidgetFactory = getDataWidgetFactory;
            this._chartManagerFactory = chartManagerFactory;
            this._mapper = mapper;
            this._paginationService = paginationService;
        }

        public async Task<ListTablePageResponse> GetTableDataAsync(BOL.Domain.Dashboards.DashboardWidget widget, GraphWidgetSettings graphSettings, int page, int size, string direction, string sort)
        {
            // This is never assigned again. Its default value is what comes back when
            // graphSettings is null or no chart settings load for the widget, so callers must
            // expect that value.
            var result = default(ListTablePageResponse);

            if (graphSettings != null)
            {
                var listManager = _chartManagerFactory.GetListManager(graphSettings.ChartType);
                var chartManager = _chartManagerFactory.GetManager(graphSettings.ChartType);
                var chartSettings = await chartManager.LoadSettingsAsync(widget).ConfigureAwait(false);

                if (chartSettings != null)
                {
                    // Page, size, direction and sort reach the list manager unchanged, with no
                    // range or value checks here.
                    var listResults = await listManager.GetDataAsync(chartSettings, page, size, direction, sort).ConfigureAwait(false);

                    var tableRows = _mapper.Map<List<ListTableRow>>(listResults.Page);
                    var lastPageNumber = _paginationService.GetLastPageNumber(size, listResults.TotalRows);

                    return new ListTablePageResponse(tableRows, lastPageNumber);
                }
            }
            return result;

        }
    }
}
