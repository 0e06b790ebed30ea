/*
 * A named group with an id and its ImporterEventResponse items. ImportEvents is settable and stays
 * null until it is assigned.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class ImporterEventGroupResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
    public IEnumerable<ImporterEventResponse> ImportEvents { get; set; }
}
