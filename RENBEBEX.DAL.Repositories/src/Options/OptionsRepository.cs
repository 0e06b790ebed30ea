/*
 * Reads and writes key/value settings in tblOptions, where sDefault holds the key and sLocal holds
 * the stored text. Reads query the table directly through Entity Framework Core and take the first
 * row whose key matches. Writes go through the usp_SaveOptionValue procedure with an empty third
 * argument. A missing row gives null from the integer and generic lookups but an empty string from
 * the two report-folder getters. Text that does not parse as an integer also gives null.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    [RegisterInService]
    public class OptionsRepository : BaseRepository, IOptionsRepository
    {
        public OptionsRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        { }

        public async Task<int?> Schedule6SubmissionContactAsync()
        {
            // The key is a fixed string, so it must match the stored sDefault text exactly, spaces
            // included.
            var o = await Context.tblOptions.FirstOrDefaultAsync(v => v.sDefault == "Schedule 6 Submission Contact Id").ConfigureAwait(false);
            int? returnValue = null;
            // A stored value of "42" returns 42. A value of "abc", or no row at all, returns null.
            if(o != null && int.TryParse(o.sLocal, out int id)) { returnValue = id; }
            return returnValue;
        }

        /// <summary>
        /// Gets the report folder path from Options
        /// </summary>
        /// <returns>The report folder path</returns>
        public async Task<string> GetReportFolderAsync()
        {
            var option = await Context.tblOptions
                .Where(x => x.sDefault == "MP5 Report Folder")
                .FirstOrDefaultAsync()
                .ConfigureAwait(false);
            // A missing row returns string.Empty here rather than null, unlike
            // GetLocalValueByDefaultAsync.
            return option == null ? string.Empty : option.sLocal;
        }

        /// <summary>
        /// Gets the server report folder path from Options
        /// </summary>
        /// <returns>The server report folder path</returns>
        public async Task<string> GetServerReportFolderAsync()
        {
            var option = await Context.tblOptions
                .Where(x => x.sDefault == "Server Default Report Folder")
                .FirstOrDefaultAsync()
                .ConfigureAwait(false);
            return option == null ? string.Empty : option.sLocal;
        }

        /// <summary>
        /// Saves the given report folder path to Options
        /// </summary>
        /// <param name="filePath">Report folder path</param>
        public Task SaveReportFolderAsync(string filePath)
        {
            // The key must stay identical to the one GetReportFolderAsync reads, or a saved folder
            // will never be read back.
            return AsyncHelper.Async(() => Context.usp_SaveOptionValue("MP5 Report Folder", filePath, String.Empty));
        }

        /// <summary>
        /// Saves the given server report folder path to Options
        /// </summary>
        /// <param name="filePath">Report folder path</param>
        public Task SaveServerReportFolderAsync(string filePath)
        {
            return AsyncHelper.Async(() => Context.usp_SaveOptionValue("Server Default Report Folder", filePath, String.Empty));
        }

        public async Task<string> GetLocalValueByDefaultAsync(string defaultValue)
        {
            // Because of the null-conditional operator, the result is null both when no row
            // matches and when the matching row's sLocal is null.
            return (await Context.tblOptions.Where(x => x.sDefault == defaultValue).FirstOrDefaultAsync().ConfigureAwait(false))?.sLocal;
        }

        public async Task<int?> GetIntValueAsync(string key)
        {
            var option = await Context.tblOptions.FirstOrDefaultAsync(x => x.sDefault == key).ConfigureAwait(false);
            if (option != null)
            {
                int returnValue;
                // A value that fails to parse makes the method return null instead of throwing.
                if(int.TryParse(option.sLocal, out returnValue))
                {
                    return returnValue;
                }
            }
            return null;
        }

        public Task SaveIntValueAsync(string key, int value)
        {
            // The value is written with the invariant culture so the stored text is plain digits,
            // for example -5 becomes "-5", which GetIntValueAsync can parse back.
            return AsyncHelper.Async(() => Context.usp_SaveOptionValue(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture), string.Empty));
        }
    }
}
