/*
 * Describes one drawn map area: owner and selection ids, name, type, colour, a coordinates string,
 * visibility, fill and opacity, plus optional links to a sample point, a site and a user-defined
 * field group with their loaded values.
 */
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;
public class MapAreaItemResponse
{
    public int Id { get; set; }
    public int OwnerId { get; set; }
    public int SelectionId { get; set; }
    public string? Name { get; set; }
    public string? Type { get; set; }
    public string? Colour { get; set; }
    /// <summary>
    /// Coordinates stays a single string here; nothing in this type parses or checks it.
    /// </summary>
    public string? Coordinates { get; set; }
    public bool Visible { get; set; }
    public bool FillArea { get; set; }
    public double Opacity { get; set; }

    public int? UserDefinedFieldGroupId { get; set; }
    public int? SamplePointId { get; set; }
    public string? SamplePointName { get; set; }
    public int? SiteId { get; set; }
    public string? SiteName { get; set; }

    public IEnumerable<UserDefinedFieldWithValuesResponse>? UserDefinedFields { get; set; }
    /// <summary>
    /// Reuses DataPointResponse, so each entry carries its summary as string lists.
    /// </summary>
    public IEnumerable<DataPointResponse>? SamplePointVariables { get; set; }
}
