/*
 * Describes a data source family with names, comment and status; LongName and ShortName start as
 * null despite non-nullable types, and DataSources holds plain integers.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.DataSources;

public class DataSourceFamilyResponse : StandardEntityResponse
{
    public int Id { get; set; }
    public string LongName { get; set; } = null!;
    public string ShortName { get; set; } = null!;
    public string? Comment { get; set; }
    public StatusState Status { get; set; }
    public ICollection<int> DataSources { get; } = new List<int>();
}
