/*
 * A data-table page of threshold rows, each an id, a name and an optional list of rule texts, with
 * the row type declared in the same file.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;

public class ObligationConditionThresholdDataTableResponse : DataTableResponse<ObligationConditionThresholdRow>
{
}

public class ObligationConditionThresholdRow
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public List<string>? Rules { get; set; }
}
