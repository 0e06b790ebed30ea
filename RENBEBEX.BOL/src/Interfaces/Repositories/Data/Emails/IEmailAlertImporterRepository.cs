/*
 * Links importers to an email alert by int id: reads the importer ids, and adds or removes one
 * importer at a time.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
	using System.Collections.Generic;
	using System.Threading.Tasks;

    public interface IEmailAlertImporterRepository
    {
        Task<IEnumerable<int>> GetForAsync(int emailAlertId);

        Task RemoveAsync(int emailAlertId, int importerId);

        Task AddAsync(int emailAlertId, int importerId);
    }
}
