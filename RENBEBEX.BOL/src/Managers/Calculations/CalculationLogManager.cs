/*
 * Fetches a page of calculation log entries and replaces fixed English phrases in each entry's
 * calculation and user name lists with translated text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class CalculationLogManager : ICalculationLogManager
    {
        private readonly ICalculationLogRepository _calculationLogRepository;
        private readonly ITranslationService _translationService;

        public CalculationLogManager(ICalculationLogRepository calculationLogRepository, ITranslationService translationService)
        {
            _calculationLogRepository = calculationLogRepository;
            _translationService = translationService;
        }

        public async Task<IEnumerable<CalculationLog>> GetAsync(int userId, CalculationType? calculationType, int calculationId, CalculationLogDateFilter dateFilter, DateTime startDate, DateTime endDate, int startRow, int pageSize)
        {
            // All filters and the paging values startRow and pageSize are passed to the repository
            // unchanged.
            var logs = await _calculationLogRepository.GetAsync(userId, calculationType, calculationId, dateFilter, startDate, endDate, startRow, pageSize).ConfigureAwait(false);

            foreach (var log in logs)
            {
                // The matching ignores case, and the entries are changed in place, so the returned
                // log objects are the same ones the repository gave back.
                log.CalcNames = log.CalcNames.Replace("Unknown", _translationService.GetTranslation("Unknown"), StringComparison.InvariantCultureIgnoreCase);
                log.CalcNames = log.CalcNames.Replace("and others", _translationService.GetTranslation("AndOthers"), StringComparison.InvariantCultureIgnoreCase);
                // The full phrase "Unknown/Automated Process" is replaced in UserNames, while
                // CalcNames only has the single word "Unknown" replaced.
                log.UserNames = log.UserNames.Replace("Unknown/Automated Process", _translationService.GetTranslation("UnknownOrAutomatedProcess"), StringComparison.InvariantCultureIgnoreCase);
                log.UserNames = log.UserNames.Replace("and others", _translationService.GetTranslation("AndOthers"), StringComparison.InvariantCultureIgnoreCase);
            }

            return logs;
        }
    }
}
