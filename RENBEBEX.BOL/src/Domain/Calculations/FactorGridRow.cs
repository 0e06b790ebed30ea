/*
 * Holds an object's id, name and cells as a list of date and cell pairs, so duplicate dates are
 * not prevented.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Calculations;

public class FactorGridRow
{
    public int ObjectId { get; set; }

    public string Name { get; set; } = string.Empty;

    public ICollection<KeyValuePair<DateTime, FactorGridCell>> Cells { get; } = new List<KeyValuePair<DateTime, FactorGridCell>>();
}
