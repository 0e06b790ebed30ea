/*
 * Row model for a data table: one measured value with its site, sample point, variable, source,
 * date, references and comments, a breach flag, and extra named columns that carry their own
 * breach flags.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace RENBEBEX.PrinoNex.Models.TableSelection
{
    public class TableColumnItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public bool Breach { get; set; }
    }

    public class TableSelectionViewModel
    {
        public int Id { get; set; }
        public string Site { get; set; }
        public string SamplePoint { get; set; }
        public int VariableId { get; set; }
        public string Variable { get; set; }
        public string Source { get; set; }
        public DateTime Date { get; set; }
        public string Value { get; set; }
        public string SampleRef { get; set; }
        public string LabReference { get; set; }
        public string SampleType { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Nullable, so a row can leave its breach status unset, unlike TableColumnItem.Breach.
        /// </summary>
        public bool? Breach { get; set; }
        public List<TableColumnItem> Columns { get; set; }
    }
}
