/*
 * A row with an id, a name and a list of rule strings. Rules is settable and stays null until set.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationConditionThresholdRow
{
    public int Id { get; set; }
    
    public string Name { get; set; }
    
    public List<string> Rules { get; set; }
}
