/*
 * One row of a factor grid: an object id, its name and a list of date and nullable factor pairs.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class FactorGridRowResponse
{
    public int ObjectId { get; set; }
    public string Name { get; set; } = string.Empty;
    public ICollection<KeyValuePair<DateTime, double?>> Cells { get; } = new List<KeyValuePair<DateTime, double?>>();
}
