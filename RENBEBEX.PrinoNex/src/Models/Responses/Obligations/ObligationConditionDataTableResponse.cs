/*
 * Names the data-table page type for obligation condition rows; adds no members.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;

public class ObligationConditionDataTableResponse : DataTableResponse<ObligationConditionResponse>
{
}
