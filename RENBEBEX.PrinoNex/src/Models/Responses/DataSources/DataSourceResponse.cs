/*
 * Describes one data source with its optional contact, text fields, status, display flag,
 * documents, aliases, user-defined values and family ids.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.DataSources;

public class DataSourceResponse : StandardEntityResponse
{
    /// <summary>
    /// Nullable, unlike most ids in these responses, so a response may carry no id.
    /// </summary>
    public int? Id { get; set; }
    public string Name { get; set; } = null!;
    public int? ContactId { get; set; }
    public string? Description { get; set; }
    public StatusState Status { get; set; }
    public string? Comment { get; set; }
    public bool? ShowInMpField { get; set; }

    public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
    public ICollection<AliasResponse> Aliases { get; } = new List<AliasResponse>();
    /// <summary>
    /// These two are typed IEnumerable, so through the property they can only be read, not added
    /// to.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
    public IEnumerable<int> DataSourceFamilies { get; } = new List<int>();
}
