/*
 * A data-table page whose rows are int-to-string key and value pairs; adds no members.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;

public class ObligationConditionLinkDataTableResponse : DataTableResponse<KeyValuePair<int, string>>
{
}
