/*
 * Reports an import outcome as a Success flag and a get-only error list; neither is derived from
 * the other.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class FactorGridImportResponse
{
    public bool Success { get; set; }
    public ICollection<FactorGridImportErrorResponse> Errors { get; } = new List<FactorGridImportErrorResponse>();
}
