/*
 * Keeps application settings as name/text rows in the options table, with the name in sDefault and
 * the value in sLocal. Reads use EF Core FirstOrDefaultAsync on tblOptions and parse the text into
 * ints, dates, an enum or a comma list, giving null or a default when a row is missing or
 * unparsable. Writes go through the context's OptionSave inside the Async helper, with numbers and
 * dates formatted in the invariant culture. The report-token hash and its timestamp are saved
 * together so they stay in step.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.DAL.Gateway.Entities.Options;
using Microsoft.EntityFrameworkCore;

using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Options;

[RegisterInService]
public class OptionsRepository : BaseRepository, IOptionsRepository
{
    #region Fields

    /// <summary>
    /// These constants are row names compared exactly against sDefault, so changing one leaves any
    /// value already stored under the old name unreachable.
    /// </summary>
    private const string _reportTokenHash = "ReportTokenHash";
    private const string _reportTokenGeneratedOn = "ReportTokenGeneratedOn";
    private const string _documentUploadAllowExtensions = "DocumentUploadFileExtensionsAllowList";
    private const string _responseToEmailSenderTypeOptionName = "Email Processor Sender Response Mode";

    #endregion

    #region Constructors

    public OptionsRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
    {
    }
    #endregion

    #region Properties

    public async Task<SenderResponseMode> GetSenderResponseModeAsync()
    {
        var value = await GetOptionsValueAsync(_responseToEmailSenderTypeOptionName).ConfigureAwait(false);
        // A missing, empty or non-numeric value falls back to NoResponse. A numeric value is cast
        // without a range check, so an undefined number still comes back as a mode.
        var mode = SenderResponseMode.NoResponse;
        if (!string.IsNullOrEmpty(value) && int.TryParse(value, out var intMode))
        {
            mode = (SenderResponseMode)intMode;
        }

        return mode;
    }

    public Task SaveSenderResponseModeAsync(SenderResponseMode mode)
    {
        return Async(() =>
        {
            // The mode is stored as its integer so that int.TryParse in GetSenderResponseModeAsync
            // can read it back.
            Context.OptionSave(
                _responseToEmailSenderTypeOptionName,
                ((int)mode).ToString(CultureInfo.InvariantCulture));
        });
    }

    public Task<string> ReportTokenHashAsync()
    {
        return GetOptionsValueAsync(_reportTokenHash);
    }

    public Task<DateTime?> ReportTokenGeneratedOnAsync()
    {
        return GetDateValueAsync(_reportTokenGeneratedOn);
    }

    public async Task<string[]> DocumentUploadExtensionsAllowListAsync()
    {
        var extensions = await GetOptionsValueAsync(_documentUploadAllowExtensions).ConfigureAwait(false);
        // For example, " pdf, Docx ,.txt" becomes ["PDF", "DOCX", ".TXT"]. Entries are only
        // trimmed and upper-cased, so a leading dot is kept. An empty value gives one empty entry
        // [""], while a missing row gives an empty array.
        return extensions == null ? [] : extensions.Split(",").Select(s => s.Trim().ToUpperInvariant()).ToArray();
    }

    public Task SaveReportTokenHashAsync(string tokenHash)
    {
        return Async(() =>
        {
            Context.OptionSave(_reportTokenHash, tokenHash);
            // Clearing the hash with null or empty also blanks the timestamp, and
            // GetDateValueAsync then returns null because empty text does not parse. The stored
            // time has no zone marker, so it reads back with an unspecified Kind.
            Context.OptionSave(
                _reportTokenGeneratedOn,
                string.IsNullOrEmpty(tokenHash) ? string.Empty : DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        });
    }

    #endregion

    #region Methods

    public async Task<string> GetOptionsValueAsync(string optionName)
    {
        // The query has no ordering, so if a name is duplicated which row wins is not fixed. A
        // missing row gives null.
        var option = await Context.tblOptions.FirstOrDefaultAsync(x => x.sDefault == optionName).ConfigureAwait(false);
        return option?.sLocal;
    }

    public async Task<int?> GetIntValueAsync(string key)
    {
        Expression<Func<tblOption, bool>> wh = x => x.sDefault == key;
        var option = await Context.tblOptions.FirstOrDefaultAsync(wh).ConfigureAwait(false);
        // A missing row and an unparsable value both yield null, so callers cannot tell the two
        // apart.
        if (option != null && int.TryParse(option.sLocal, out var value))
        {
            return value;
        }

        return null;
    }

    public Task SaveIntValueAsync(string key, int value)
    {
        return Async(() =>
        {
            Context.OptionSave(key, value.ToString(CultureInfo.InvariantCulture));
        });
    }

    public async Task<DateTime?> GetDateValueAsync(string optionName)
    {
        var option = await Context.tblOptions.FirstOrDefaultAsync(x => x.sDefault == optionName).ConfigureAwait(false);
        // Parsing uses the current culture's rules, unlike the invariant format used when saving.
        if (option != null && DateTime.TryParse(option.sLocal, out var value))
        {
            return value;
        }

        return null;
    }

    #endregion
}
