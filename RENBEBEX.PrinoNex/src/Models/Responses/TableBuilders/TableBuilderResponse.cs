/*
 * Describes a table builder: owner, display options, summary and time series settings, edit
 * rights, its available columns and its selected columns with ordering. It inherits shared entity
 * fields from StandardEntityResponse.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.TableBuilders
{
    public class TableBuilderResponse : Responses.Objects.StandardEntityResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public int? OwnerId { get; set; }
        /// <summary>
        /// Nullable bools, like SuppressEmptyColumns, so null means not stated.
        /// </summary>
        public bool? HighlightBreaches { get; set; }
        public bool IsCommon { get; set; }
        public BOL.Domain.Enums.TableBuilders.SummaryType? SummaryType { get; set; }
        public BOL.Domain.Enums.TableBuilders.TimeSeries? TimeSeries { get; set; }
        public bool CanEdit { get; set; }
        public ICollection<TableBuilderColumnResponse> Columns { get; } = new List<TableBuilderColumnResponse>();
        /// <summary>
        /// Holds ordering entries, not full column descriptions like Columns; both lists are
        /// getter-only and never null.
        /// </summary>
        public ICollection<TableBuilderOrderedColumnResponse> SelectedColumns { get; } = new List<TableBuilderOrderedColumnResponse>();
        public bool? SuppressEmptyColumns { get; set; }
        public string? BaseType { get; set; }
        public int? DrillDownListTableId { get; set; }
        public bool AllowBulkEdit { get; set; }
    }
}
