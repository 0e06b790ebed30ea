/*
 * A map area: name, colour, coordinates and type as strings, visibility, opacity and fill flags, a
 * selection id, an optional linked sample point, and user-defined field values with their optional
 * group.
 */
using RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Mapping
{
    public class MapAreaRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Colour { get; set; }
        public int SelectionId { get; set; }
        public string Coordinates { get; set; }
        public string Type { get; set; }
        public bool Visible { get; set; }
        public double Opacity { get; set; }
        public bool FillArea { get; set; }
        public int? SamplePointId { get; set; }
        public List<UdfValueRequest> UserDefinedFields { get; set; }
        public int? UserDefinedFieldGroupId { get; set; }
    }
}
