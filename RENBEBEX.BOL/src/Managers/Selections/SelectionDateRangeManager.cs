/*
 * Builds display text for a selection's date range. The selection is loaded through a repository
 * created for the given database id, and its DateOption chooses how the text is put together from
 * translated words and the stored dates or multiple.
 */
#nullable enable

using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Globalization;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionDateRangeManager : ISelectionDateRangeManager
    {
        private readonly Func<int, ISelectionRepository> _selectionRepositoryFactory;
        private readonly ITranslationService _translationService;

        public SelectionDateRangeManager(Func<int, ISelectionRepository> selectionRepositoryFactory, ITranslationService translationService)
        {
            _selectionRepositoryFactory = selectionRepositoryFactory;
            _translationService = translationService;
        }

        /// <summary>
        /// Blocks on the async repository read, so the whole method runs synchronously on the
        /// calling thread.
        /// </summary>
        public string Generate(int selectionId, int databaseId)
        {
            Selection selection = _selectionRepositoryFactory(databaseId).GetAsync(selectionId).GetAwaiter().GetResult();

            string displayValue = string.Empty;
            string tag = selection.DateOption.ToString();

            switch (selection.DateOption)
            {
                // Fixed dates and any option not listed below share this branch. A start year of
                // 1800 is treated as all dates, so the tag is switched and the AllDates
                // translation is shown instead of a range.
                case DateOption.FixedDate:
                default:
                    if ((selection.StartDate.HasValue) &&
                        (selection.StartDate.Value.Year == 1800))
                    {
                        tag = DateOption.AllDates.ToString();
                        displayValue = _translationService.GetTranslation(tag);
                    }
                    else
                    {
                        // The dates are formatted with the current culture around the translated
                        // "To"; a null date formats as empty text.
                        displayValue = string.Format(CultureInfo.CurrentCulture, "{0} {1} {2}",
                                                     selection.StartDate, _translationService.GetTranslation("To"), selection.EndDate);
                    }
                    break;

                case DateOption.LastComplete:
                case DateOption.Last:
                    // E.g. a DateMultiple of 3 gives the translated option name, then 3, then the
                    // translated unit name.
                    displayValue = string.Format(CultureInfo.CurrentCulture, "{0} {1} {2}",
                                                 _translationService.GetTranslation(selection.DateOption.ToString()),
                                                 selection.DateMultiple, _translationService.GetTranslation(selection.DateMultipleUnit.ToString()));
                    break;

                case DateOption.AllDates:
                case DateOption.Today:
                case DateOption.Yesterday:
                case DateOption.ThisWeek:
                case DateOption.Last7Days:
                case DateOption.LastWeek:
                case DateOption.ThisMonth:
                case DateOption.LastMonth:
                case DateOption.ThisQuarter:
                case DateOption.LastQuarter:
                case DateOption.ThisYear:
                case DateOption.LastYear:
                    // These named periods need no numbers; the option name itself is the
                    // translation key.
                    displayValue = _translationService.GetTranslation(tag);
                    break;
            }

            return displayValue;
        }
    }
}
