/*
 * Declares a single asynchronous write that stores one import message, with no read method.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Importing;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Importing
{
    public interface IImportMessageRepository
    {
        Task AddAsync(ImportMessage importMessage);
    }
}
