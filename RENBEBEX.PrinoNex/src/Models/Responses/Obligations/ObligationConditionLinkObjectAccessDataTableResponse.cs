/*
 * A data-table page of key and value rows that each carry an accessibility flag, with the row type
 * declared in the same file.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;

public class ObligationConditionLinkObjectAccessDataTableResponse : DataTableResponse<ObligationConditionObjectAccessRow>
{
}

public class ObligationConditionObjectAccessRow
{
    public int Key { get; set; }
    public string? Value { get; set; }
    public bool IsAccessible { get; set; }
}
