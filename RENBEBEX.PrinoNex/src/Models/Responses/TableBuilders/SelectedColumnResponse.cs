/*
 * Names a chosen table column with its column type and whether it is used for the legend.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.TableBuilders
{
    public class SelectedColumnResponse
    {
        public string Name { get; set; } = string.Empty;
        public BOL.Domain.Enums.TableBuilders.ColumnType ColumnType { get; set; }
        public bool UseForLegend { get; set; }
    }
}
