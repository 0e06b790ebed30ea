using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Data access for eQuotes. An eQuote is added from an already saved file identifier rather
    /// than from an object, so the file must be stored before AddAsync is called. Recheck and
    /// import return their result as a string instead of throwing, so callers must read that string
    /// to learn the outcome.
    /// </summary>
    public interface IEQuoteRepository
    {
        /// <summary>
        /// Retrieves the available eQuotes
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<EQuoteListItem>> GetAllAsync();

        /// <summary>
        /// Retrieves the eQuote
        /// </summary>
        /// <param name="id">Equote Id.</param>
        /// <returns>The Equote Object</returns>
        Task<EQuote> GetAsync(int id);

        /// <summary>
        /// Updates an Equote
        /// </summary>
        /// <param name="userPrincipalities"> Identifiers for the user updating the eQuote. </param>
        /// <param name="eQuote">The Equote Object to update.</param>
        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, EQuote eQuote);

        /// <summary>
        /// Adds an eQuote.
        /// </summary>
        /// <param name="userPrincipalities"> Identifiers for the user adding the eQuote. </param>
        /// <param name="fileId">File Id of the saved file</param>
        /// <returns></returns>
        Task<int> AddAsync(UserPrincipalities userPrincipalities, int fileId);

        /// <summary>
        /// Rechecks an eQuote
        /// </summary>
        /// <param name="userPrincipalities"> Identifiers for the user rechecking the eQuote. </param>
        /// <param name="id">eQuote Id</param>
        /// <returns>Recheck Result</returns>
        Task<string> RecheckAsync(UserPrincipalities userPrincipalities, int id);

        /// <summary>
        /// Imports an eQuote.
        /// </summary>
        /// <param name="userPrincipalities"> Identifiers for the user importing the eQuote. </param>
        /// <param name="id">EQuote Id</param>
        /// <returns>Import Result</returns>
        Task<string> ImportAsync(UserPrincipalities userPrincipalities, int id);
   }
}
