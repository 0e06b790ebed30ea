using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Domain.SampleTemplates
{
    /// <summary>
    /// A sample template bundles a data source, its variables, containers, cost history and
    /// documents. The collections are get-only, so callers add to them rather than replace them.
    /// </summary>
    public class SampleTemplate
    {
        /// <summary>
        /// 1 Gets/Sets the id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 2 Gets/Sets the name
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// 3 Gets/Sets the sampling group
        /// </summary>
        public DataSource DataSource { get; set; } = null!;

        /// <summary>
        /// 4 Gets/Sets the description
        /// </summary>
        public string? Description { get; set; }

        /// <summary>
        /// 5 Gets/Sets de status of the SamplingTemplate
        /// </summary>
        public StatusState Status { get; set; }

        /// <summary>
        /// 6 Gets/Set the update userId
        /// </summary>
        public int UpdateUserId { get; set; }

        /// <summary>
        /// Starts as null! to satisfy nullability, so it stays null until a loader or caller sets
        /// it.
        /// </summary>
        public string UpdateUsername { get; set; } = null!;

        /// <summary>
        /// 7 Gets/Sets the updated date
        /// </summary>
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// 9 Gets the user values
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(10);

        /// <summary>
        /// Gets the variables
        /// </summary>
        public ICollection<Variable> Variables { get; } = [];

        /// <summary>
        /// Each entry is a dated cost. Nothing here orders the entries or picks a current one.
        /// </summary>
        public ICollection<SampleTemplateCostHistory> CostHistory { get; } = [];

        /// <summary>
        /// 12 Gets the containers to be used
        /// </summary>
        public ICollection<SampleTemplateContainer> Containers { get; } = new List<SampleTemplateContainer>();

        /// <summary>
        /// The documents attached to this template. Like the other collections it starts empty and
        /// is never null.
        /// </summary>
        public ICollection<Document> Documents { get; } = [];

        /// <summary>
        /// Suite ids only, not suite objects, which keeps this list separate from the Variables
        /// collection.
        /// </summary>
        public ICollection<int> VariableSuiteIds { get; } = [];
    }
}
