/*
 * Exposes the data database context to code that holds the repository.
 */
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IMP5DatabaseRepository
    {
        DataDBContext MP5DB { get; }
    }
}
