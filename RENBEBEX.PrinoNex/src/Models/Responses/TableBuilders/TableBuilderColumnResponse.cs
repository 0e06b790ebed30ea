/*
 * Describes an available column: id, name, type and optional mandatory grouping rules.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.TableBuilders
{
    public class TableBuilderColumnResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public BOL.Domain.Enums.TableBuilders.ColumnType ColumnType { get; set; }
        /// <summary>
        /// Both are nullable, so null means not stated.
        /// </summary>
        public int? MandatoryGrouping { get; set; }
        public bool? AllowMultipleFromMandatoryGroup { get; set; }
    }
}
