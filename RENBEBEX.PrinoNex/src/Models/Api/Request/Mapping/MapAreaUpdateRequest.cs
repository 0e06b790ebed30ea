/*
 * Update payload for a map area: name, user-defined field values and their group, plus a nullable
 * visibility flag, sample point id and SamplePointSelected flag.
 */
using RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Mapping
{
    public class MapAreaUpdateRequest
    {
        public string Name { get; set; }
        public List<UdfValueRequest> UserDefinedFields { get; set; }
        public int? UserDefinedFieldGroupId { get; set; }
        public bool? Visibility { get; set; }
        public int? SamplePointId { get; set; }
        public bool? SamplePointSelected { get; set; }
    }
}
