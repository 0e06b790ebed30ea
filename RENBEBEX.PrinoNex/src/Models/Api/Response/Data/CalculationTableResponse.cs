/*
 * Wraps a sequence of rows of any type under a Data property.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Data
{
    public class CalculationTableResponse<T>
    {
        public IEnumerable<T> Data { get; set; }
    }
}
