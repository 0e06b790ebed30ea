/*
 * Defines a named factor over a set of location ids with a LocationObjectType, comment, deleted
 * flag, status and optional update details.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.Domain.Calculations;

public class Factor
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// LocationIds is get-only and starts empty.
    /// </summary>
    public ICollection<int> LocationIds { get; } = new List<int>();
    public string Comment { get; set; }
    public LocationObjectType ObjectType { get; set; }
    public bool IsDeleted { get; set; }
    public StatusState Status { get; set; }
    public int? UpdateUserId { get; set; }
    public string UpdateUsername { get; set; }
    public DateTime? UpdateDate { get; set; }
}
