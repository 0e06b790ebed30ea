/*
 * Describes one factor by name, comment, location object type, status and deleted flag, with the
 * integer ids of its locations kept in a get-only list.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class FactorResponse : StandardEntityResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Comment { get; set; }
    public LocationObjectType ObjectType { get; set; }
    public StatusState Status { get; set; }
    public bool IsDeleted { get; set; }

    public ICollection<int> LocationIds { get; } = new List<int>();
}
