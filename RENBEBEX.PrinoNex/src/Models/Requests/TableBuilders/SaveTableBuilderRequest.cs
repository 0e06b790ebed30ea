/*
 * Carries a table builder's settings and its ordered columns. The optional settings are nullable
 * so each can be left unset, and SelectedColumns is get-only and starts empty, so it is filled by
 * adding columns, never by assigning a new collection.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.TableBuilders;
using RENBEBEX.BOL.Domain.TableBuilders;

namespace RENBEBEX.PrinoNex.Models.Requests.TableBuilders
{
    public class SaveTableBuilderRequest
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;

        public bool? HighlightBreaches { get; set; }

        public bool IsCommon { get; set; }

        public SummaryType? SummaryType { get; set; }

        public TimeSeries? TimeSeries { get; set; }

        public bool? SuppressEmptyColumns { get; set; }

        public int? CloneId { get; set; }

        public int? DrillDownListTableId { get; set; }

        public ICollection<TableBuilderOrderedColumn> SelectedColumns { get; } = new List<TableBuilderOrderedColumn>();
    }
}
