/*
 * Reads and writes named values in the options table, where sDefault holds the name and sLocal
 * holds the value. The report token hash is stored together with the UTC time it was saved. Saving
 * goes through Context.OptionSave inside AsyncHelper.Async. Reading takes the first row that has
 * the given name.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class OptionsRepository : BaseRepository, IOptionsRepository
    {
        private const string _reportTokenHash = "ReportTokenHash";
        private const string _reportTokenGeneratedOn = "ReportTokenGeneratedOn";
        
        public OptionsRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<string> ReportTokenHashAsync() => GetOptionsValueAsync(_reportTokenHash);
        public Task<DateTime?> ReportTokenGeneratedOnAsync() => GetDateValueAsync(_reportTokenGeneratedOn);
        public Task SaveReportTokenHashAsync(string tokenHash) => AsyncHelper.Async(() =>
        {
            Context.OptionSave(_reportTokenHash, tokenHash);
            // A null or empty hash also blanks the timestamp, so ReportTokenGeneratedOnAsync then
            // returns null. Otherwise the time is written in an invariant sortable format that
            // TryParse can read back.
            Context.OptionSave(_reportTokenGeneratedOn,
                string.IsNullOrEmpty(tokenHash) ? string.Empty : DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        });

        public async Task<string> GetOptionsValueAsync(string optionName)
        {
            var option = await Context.tblOptions.FirstOrDefaultAsync(x => x.sDefault == optionName).ConfigureAwait(false);

            // A missing option gives null instead of throwing.
            return option?.sLocal;
        }

        public async Task<DateTime?> GetDateValueAsync(string optionName)
        {
            var option = await Context.tblOptions.FirstOrDefaultAsync(x => x.sDefault == optionName).ConfigureAwait(false);

            // TryParse uses the current culture, and an empty, null or unparsable value yields
            // null.
            return DateTime.TryParse(option?.sLocal, out var result) ? result : (DateTime?) null;
        }
    }
}
