using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    /// <summary>
    /// Interface describing a repository that has access to a database.
    /// </summary>
    public interface IMP5DatabaseRepository
    {
        /// <summary>
        /// Gets the MP5 database.
        /// </summary>
        /// <value>
        /// The MP5 database.
        /// </value>
        DataDBContext MP5DB { get; }
    }
}
