using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class FactorGridResponse
{
   /// <summary>
   /// Rows map values by date and location.
   /// </summary>
   public int       Id    { get; set; }

   /// <summary>
   /// A collection of all the dates for which factors have been specified.
   /// </summary>
   public ICollection<DateTime> Dates { get; } = new List<DateTime>();

   /// <summary>
   /// A map of the factor values keyed for each date and location.
   /// </summary>
   public ICollection<FactorGridRowResponse> Rows { get; } = new List<FactorGridRowResponse>();
}
