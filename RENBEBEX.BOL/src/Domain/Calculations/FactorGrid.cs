/*
 * Lays out values as a grid with a list of column dates and a list of rows, each row carrying its
 * own date-keyed cells.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Domain.Calculations;

public class FactorGrid
{
    public int Id { get; set; }

    public ICollection<DateTime> Dates { get; } = new List<DateTime>();

    public ICollection<FactorGridRow> Rows { get; } = new List<FactorGridRow>();
}
