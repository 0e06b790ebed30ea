/*
 * Carries a level type's name, comment and category id, with a bool that defaults to false.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold;

public class ThresholdLevelTypeRequest
{
    public int Id { get; set; }
    public string Comment { get; set; }
    public string Name { get; set; }
    public int CategoryId { get; set; }
    public bool RenameExistingLevels { get; set; }
}
