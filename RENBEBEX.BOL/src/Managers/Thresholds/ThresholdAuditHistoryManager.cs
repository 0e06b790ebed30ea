/*
 * Loads the audit rows of one threshold from the threshold repository and returns them with their
 * previous and new values run through the translation service. Rows whose Field is Name or Comment
 * keep their values, and every other field is translated, including fields this class does not
 * name. The list is built eagerly, so callers get finished rows and the repository is read once
 * per call.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Thresholds;

public class ThresholdAuditHistoryManager : IThresholdAuditHistoryManager
{
    private readonly IThresholdRepository _thresholdRepository;
    private readonly ITranslationService _translationService;

    /// <summary>
    /// Compared exactly and case-sensitively with each row's Field, so a field spelled differently,
    /// such as "name", falls through to translation.
    /// </summary>
    public const string NameKey = "Name";
    public const string CommentKey = "Comment";

    public ThresholdAuditHistoryManager(IThresholdRepository thresholdRepository,
        ITranslationService translationService)
    {
        _thresholdRepository = thresholdRepository;
        _translationService = translationService;
    }

    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id)
    {
        var auditHistoryResults = await _thresholdRepository.GetHistoryAsync(id).ConfigureAwait(false);

        // The conversion changes the repository's rows in place once, before the result is
        // returned. Name and Comment hold free text and are shown as stored.
        return auditHistoryResults.Select(x =>
        {
            bool translate = true;
            switch (x.Field)
            {
                case NameKey:
                case CommentKey:
                    translate = false;
                    break;
            }
            if (translate)
            {
                x.NewValue = _translationService.GetTranslation(x.NewValue);
                x.PreviousValue = _translationService.GetTranslation(x.PreviousValue);
            }
            return x;
        }).ToList();
    }
}
