/*
 * A map area tied to owner and selection ids. It carries its name, type and style settings
 * (colour, fill, opacity, visibility), its coordinates as one string, an optional sample point and
 * site with their names, and lists of user-defined field values and data points.
 */
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Api.Response.Mapping;
using RENBEBEX.PrinoNex.Models.Api.Response.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MapArea;

public class MapAreaItemResponse
{
    public int Id { get; set; }

    public int OwnerId { get; set; }

    public int SelectionId { get; set; }

    public string Name { get; set; }

    public string Type { get; set; }

    public string Colour { get; set; }

    /// <summary>
    /// Coordinates is a single string rather than CoordinateResponse values, and nothing in this
    /// class sets its format.
    /// </summary>
    public string Coordinates { get; set; }

    public bool Visible { get; set; }
    
    public bool FillArea { get; set; }
    
    public double Opacity { get; set; }

    public int? UserDefinedFieldGroupId { get; set; }

    public int? SamplePointId { get; set; }

    public string SamplePointName { get; set; }

    public int? SiteId { get; set; }

    public string SiteName { get; set; }

    /// <summary>
    /// Both lists are settable and stay null until assigned, unlike the get-only lists found on
    /// other responses.
    /// </summary>
    public IEnumerable<UserDefinedFieldWithValuesResponse> UserDefinedFields { get; set; }

    public IEnumerable<DataPointResponse> SamplePointVariables { get; set; }
}
