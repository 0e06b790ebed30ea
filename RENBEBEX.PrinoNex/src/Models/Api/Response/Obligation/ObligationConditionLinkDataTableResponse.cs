/*
 * Gives DataTableResponse of integer-string pairs a name of its own and adds no members.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationConditionLinkDataTableResponse : DataTableResponse<KeyValuePair<int, string>>
{
}
