using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

/// <summary>
/// One entry of a calculation list, mapped by matching names from BOL.Domain.Calculations.CalculationListItem (CalculationProfile).
/// </summary>
public class CalculationListItemResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public CalculationType CalculationType { get; set; }
    public bool IsActive { get; set; }
}
