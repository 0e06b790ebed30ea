using System;
using System.Collections.Generic;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.TableBuilders;

namespace RENBEBEX.BOL.Domain.TableBuilders
{
    /// <summary>
    /// A table the user has built. Columns lists what can be shown and SelectedColumns lists what
    /// was chosen, with its ordering. Most settings are nullable, so null means the option has not
    /// been set.
    /// </summary>
    public class TableBuilder
    {
        /// <summary>
        ///  Gets/Sets the id 
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets/Sets the name
        /// </summary>
        public string Name { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// Gets/Sets the owner id
        /// </summary>
        public int? OwnerId { get; set; }

        /// <summary>
        /// Gets/Sets the update userId
        /// </summary>
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Gets/Sets the update username
        /// </summary>
        public string? UpdatedByName { get; set; }

        /// <summary>
        /// Gets/Sets date updated
        /// </summary>
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// Gets/Sets the highlight breaches status
        /// </summary>
        public bool? HighlightBreaches { get; set; }

        /// <summary>
        /// Gets/Sets whether this belongs to every user 
        /// </summary>
        public bool IsCommon { get; set; }

        /// <summary>
        /// Gets/Sets the summary type (none, column or row)
        /// </summary>
        public SummaryType? SummaryType { get; set; }

        /// <summary>
        /// Gets/Sets the time series type (none or interim)
        /// </summary>
        public TimeSeries? TimeSeries { get; set; }

        /// <summary>
        /// Gets/Sets the stored procedure that runs the query
        /// </summary>
        public string? StoredProcedure { get; set; }

        /// <summary>
        /// Gets/Sets if empty columns should
        /// not be shown
        /// </summary>
        public bool? SuppressEmptyColumns { get; set; }

        /// <summary>
        /// Gets the list of columns that can be viewed
        /// </summary>
        public ICollection<TableBuilderColumn> Columns { get; } = new List<TableBuilderColumn>();

        /// <summary>
        /// Gets the list of columns that have already been selected
        /// </summary>

        public ICollection<TableBuilderOrderedColumn> SelectedColumns { get; } = new List<TableBuilderOrderedColumn>();

        /// <summary>
        /// Gets/Sets the base type
        /// </summary>
        public string? BaseType { get; set; }

        /// <summary>
        /// 15 Gets/Sets the drilldown list table ID
        /// </summary>
        public int? DrillDownListTableId { get; set; }

        /// <summary>
        /// Shows whether the table can be edited
        /// </summary>
        public bool AllowBulkEdit { get; set; }
    }
}
