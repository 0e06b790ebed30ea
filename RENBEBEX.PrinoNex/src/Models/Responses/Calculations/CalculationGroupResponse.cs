/*
 * Describes one calculation group with long and short names, a comment, a result sample point,
 * status, a deleted flag and lists of sample point ids, sample point group ids and documents.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class CalculationGroupResponse : StandardEntityResponse
{
    public int Id { get; set; }
    public string LongName { get; set; } = string.Empty;
    public string ShortName { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    /// <summary>
    /// Not nullable, so it reads 0 when never assigned.
    /// </summary>
    public int ResultSamplePointId { get; set; }
    public StatusState Status { get; set; }
    public bool IsDeleted { get; set; }

    public ICollection<int> SamplePointIds { get; } = new List<int>();
    public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
    public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
}
