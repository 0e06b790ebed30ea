using RENBEBEX.BOL;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.Models.ViewModels.Graphing;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.ViewComponents.Graphing
{
    [ViewComponent(Name = "BarChartMap")]
    public class BarChartMap : BaseViewComponent
    {
        /// <summary>
        /// Only a multi-site selection gets markers. Otherwise an empty list goes to the map
        /// partial.
        /// </summary>
        public async Task<ViewViewComponentResult> InvokeAsync(GraphingViewModel viewModel)
        {
            var samplePoints = new List<SamplePointPopoverViewModel>();

            if (viewModel.SelectionDetails.MultiSite)
            {
                var samplePointGateway = await _RENBEBEXGatewayLookup.GetGatewayAsync<SamplePointGateway>();

                // The rows cover the whole organization's location list, and are narrowed below to
                // locations that actually have graph values.
                var locationData = await samplePointGateway.GetLocationListAsync(viewModel.SelectionDetails.OrganizationID, true, null, null, true, viewModel.SelectionDetails.ShowInactiveForLookup);

                var locations = new List<Location>();

                // Missing columns fall back to the defaults passed here: 0, 0.0 and false.
                foreach (DataRow dr in locationData.Rows)
                {
                    var location = EHSDAL.GetDataReaderValue(dr, "LocationID", 0);
                    var latitude = EHSDAL.GetDataReaderValue(dr, "Latitude", 0.0);
                    var longitude = EHSDAL.GetDataReaderValue(dr, "Longitude", 0.0);
                    var isActive = EHSDAL.GetDataReaderValue(dr, "IsActive", false);

                    // Inactive rows and rows whose latitude or longitude is exactly zero are
                    // skipped. This also drops a real location lying on the equator or the prime
                    // meridian.
                    if (isActive && latitude != 0 && longitude != 0)
                    {
                        locations.Add(new Location { LocationID = location, Latitude = latitude, Longitude = longitude });
                    }
                }

                foreach (var location in locations)
                {
                    // A location gets one marker when any graph value's sample point points to it,
                    // however many values it has.
                    var addPoint = viewModel.GraphValues.Any(x => x.SamplePoint.LocationId == location.LocationID);

                    if (addPoint)
                    {
                        var newSample = new SamplePointPopoverViewModel();

                        // The marker stands for a location rather than a sample point, so it
                        // carries a zero ID and empty keys and only the coordinates matter.
                        newSample.SamplePointID = 0;
                        newSample.ExternalID = "";
                        newSample.SamplePointUniqueKey = "";
                        newSample.LocationLatitude = location.Latitude;
                        newSample.LocationLongitude = location.Longitude;

                        samplePoints.Add(newSample);
                    }
                }
            }

            return View("/Views/Graphing/_BarChartMapPartial.cshtml", new HybridMapViewModel { SamplePoints = samplePoints, ShowLegend = false });
        }
    }
}
