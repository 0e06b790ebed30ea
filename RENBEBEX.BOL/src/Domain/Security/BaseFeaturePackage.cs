using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Domain.Security
{
    /// <summary>
    /// Marked serializable, and its derived feature types are too.
    /// </summary>
    [Serializable]
    public abstract class BaseFeaturePackage
    {
        public int Granted { get; set; }

        /// <summary>
        /// Duplicate ids are removed before joining with ":"; an empty list gives an empty string.
        /// </summary>
        public string AssignedToString => string.Join(":", AssignedTo.Distinct());

        public ICollection<Guid> AssignedTo { get; set; } = new List<Guid>();

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseFeaturePackage"/> class.
        /// </summary>
        protected BaseFeaturePackage(){}
    }
}
