/*
 * Renders the bar chart container view for a graphing request, passing the incoming
 * GraphingViewModel through without changing it.
 */
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Models.ViewModels.Graphing;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using System.Data.Common;
using System.Data.SqlClient;

namespace RENBEBEX.PrinoNex.ViewComponents.Graphing
{
    [ViewComponent(Name = "BarChart")]
    public class BarChart : BaseViewComponent
    {
        /// <summary>
        /// Does no preparation of its own, so whatever the view reads must already be set on the
        /// model by the caller.
        /// </summary>
        public ViewViewComponentResult Invoke(GraphingViewModel viewModel)
        {
            return View("/Views/Graphing/_BarChartView.cshtml", viewModel);
        }
    }
}
