/*
 * Holds a single nullable factor for an object on one date, with its own row id.
 */
using System;

namespace RENBEBEX.BOL.Domain.Calculations;

public class FactorValueRow
{
    public int Id { get; set; }

    public int ObjectId { get; set; }

    public string Name { get; set; } = string.Empty;

    public double? Factor { get; set; }

    public DateTime Date { get; set; }
}
