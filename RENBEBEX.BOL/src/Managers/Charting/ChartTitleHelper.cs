/*
 * Turns ids and codes used by chart settings into display text for chart titles. The name methods
 * open the repositories of the given database, load each id in turn and join the names with ", ".
 * Graphing options decide between long and short names for sample points and variables. The
 * summary methods map a code to a translation key and return its translation. Names keep the order
 * of the ids passed in, and an empty id list gives an empty string.
 */
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Charting
{
    public class ChartTitleHelper : IChartTitleHelper
    {
        /// <summary>
        /// Each repository is obtained per call from a factory keyed by database id, so every
        /// lookup reads from the database named in the request.
        /// </summary>
        private readonly Func<int, IGraphingOptionsRepository> _graphingOptionsRepositoryFactory;
        private readonly Func<int, ISamplePointRepository> _samplePointRepositoryFactory;
        private readonly Func<int, IVariableRepository> _variableRepositoryFactory;
        private readonly Func<int, ISiteRepository> _siteRepositoryFactory;
        private readonly ITranslationService _translationService;
        private readonly Func<int, IDataSourceRepository> _dataSourceRepositoryFactory;
        private readonly Func<int, ISampleTypeRepository> _sampleTypeRepositoryFactory;

        public ChartTitleHelper(Func<int, IGraphingOptionsRepository> graphingOptionsRepositoryFactory,
            Func<int, ISamplePointRepository> samplePointRepositoryFactory,
            Func<int, IVariableRepository> variableRepositoryFactory,
            Func<int, ISiteRepository> siteRepositoryFactory, ITranslationService translationService,
            Func<int, IDataSourceRepository> dataSourceRepositoryFactory,
            Func<int, ISampleTypeRepository> sampleTypeRepositoryFactory)
        {
            _graphingOptionsRepositoryFactory = graphingOptionsRepositoryFactory;
            _samplePointRepositoryFactory = samplePointRepositoryFactory;
            _variableRepositoryFactory = variableRepositoryFactory;
            _siteRepositoryFactory = siteRepositoryFactory;
            _translationService = translationService;
            _dataSourceRepositoryFactory = dataSourceRepositoryFactory;
            _sampleTypeRepositoryFactory = sampleTypeRepositoryFactory;
        }

        /// <summary>
        /// Loads each sample point with its own awaited call, one after another, so the cost grows
        /// with the number of ids. The options are read once per call.
        /// </summary>
        public async Task<string> SamplePointNamesAsync(int databaseId, IEnumerable<int> samplePointIds)
        {
            var options = await _graphingOptionsRepositoryFactory.Invoke(databaseId).GetAsync().ConfigureAwait(false);

            var names = new List<string>();
            var samplePointRepository = _samplePointRepositoryFactory.Invoke(databaseId);
            foreach (int id in samplePointIds)
            {
                var point = await samplePointRepository.GetAsync(id).ConfigureAwait(false);
                // UseSamplePointLongName switches every name in the list at once. For example, ids
                // [5, 9] give "LongA, LongB" or "ShortA, ShortB".
                if (options.UseSamplePointLongName)
                {
                    names.Add(point.LongName);
                }
                else
                {
                    names.Add(point.ShortName);
                }
            }

            return string.Join(", ", names);
        }

        public async Task<string> SampleTypeNamesAsync(int databaseId, IEnumerable<int> sampleTypeIds)
        {
            var names = new List<string>();
            var sampleTypeRepository = _sampleTypeRepositoryFactory.Invoke(databaseId);
            foreach (int id in sampleTypeIds)
            {
                // Ids of zero or less are not looked up; the translated NoSampleType text is used
                // instead. For example, ids [0, 4] give that text followed by the name of type 4.
                if (id > 0)
                {
                    var type = await sampleTypeRepository.GetAsync(id).ConfigureAwait(false);
                    names.Add(type.Name);
                }
                else
                {
                    names.Add(_translationService.GetTranslation("NoSampleType"));
                }
            }

            return string.Join(", ", names);
        }

        public async Task<string> VariableNamesAsync(int databaseId, IEnumerable<int> variableIds, bool includeUnit)
        {
            var options = await _graphingOptionsRepositoryFactory.Invoke(databaseId).GetAsync().ConfigureAwait(false);

            var names = new List<string>();
            var variableRepository = _variableRepositoryFactory.Invoke(databaseId);
            foreach (int id in variableIds)
            {
                var variable = await variableRepository.GetByIdAsync(id).ConfigureAwait(false);
                var unit = string.Empty;
                // The unit is added in brackets only when includeUnit is set and the variable has
                // a unit.
                if (includeUnit && !string.IsNullOrEmpty(variable.Unit))
                {
                    unit = string.Format(CultureInfo.CurrentCulture, "({0})", variable.Unit);
                }
                if (options.UseVariableLongName)
                {
                    // The space is added even with no unit, so such names keep a trailing space.
                    // For example, variable 3 (short name Temp, unit C) and variable 7 (short name
                    // pH, no unit) with includeUnit give "Temp (C), pH ".
                    names.Add(variable.LongName + " " + unit);
                }
                else
                {
                    names.Add(variable.ShortName + " " + unit);
                }
            }

            return string.Join(", ", names);
        }

        /// <summary>
        /// Sites always use LongName; no graphing options are read here.
        /// </summary>
        public async Task<string> SiteNamesAsync(int databaseId, IEnumerable<int> siteIds)
        {
            var names = new List<string>();
            var siteRepository = _siteRepositoryFactory.Invoke(databaseId);
            foreach (int id in siteIds)
            {
                var site = await siteRepository.GetAsync(id).ConfigureAwait(false);
                names.Add(site.LongName);
            }

            return string.Join(", ", names);
        }

        /// <summary>
        /// Data sources are named by Name, with no long or short choice.
        /// </summary>
        public async Task<string> DataSourceNamesAsync(int databaseId, IEnumerable<int> dataSourceIds)
        {
            var names = new List<string>();
            var dataSourceRepository = _dataSourceRepositoryFactory.Invoke(databaseId);
            foreach (int id in dataSourceIds)
            {
                var ds = await dataSourceRepository.GetAsync(id).ConfigureAwait(false);
                names.Add(ds.Name);
            }

            return string.Join(", ", names);
        }
        /// <summary>
        /// Maps a summary code to a translation key and returns its translation; for example, "AVG"
        /// becomes key "Average". Null or empty input returns an empty string without calling the
        /// translation service.
        /// </summary>
        public string GetSummaryTypeText(string summaryType)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(summaryType))
            {
                switch (summaryType)
                {
                    case "MAX":
                        result = "Maximum";
                        break;
                    case "MIN":
                        result = "Minimum";
                        break;
                    case "AVG":
                        result = "Average";
                        break;
                    case "SUM":
                        result = "Sum";
                        break;
                    case "STDEV":
                        result = "StandardDeviation";
                        break;
                    case "COUNT":
                        result = "Count";
                        break;
                    // Each of the three percentile codes has its own LineGraph key. Matching is
                    // exact and case-sensitive, so "avg" would go to the default branch.
                    case "PERCENT_80":
                        result = "LineGraph20Percentile";
                        break;
                    case "PERCENT_90":
                        result = "LineGraph10Percentile";
                        break;
                    case "PERCENT_95":
                        result = "LineGraph5Percentile";
                        break;
                    case "MOSTRECENT":
                        result = "MostRecent";
                        break;
                    // Unknown codes are passed to the translation service as their own key.
                    default:
                        result = summaryType;
                        break;
                }

                result = _translationService.GetTranslation(result);
            }

            return result;
        }

        /// <summary>
        /// Same scheme for the summary period; for example, "MONTH" translates key "Monthly".
        /// Unlike GetSummaryTypeText there is no empty check, so a null, empty or unknown period is
        /// passed on as its own key.
        /// </summary>
        public string GetSummaryPeriod(string period)
        {
            string result = string.Empty;
            switch (period)
            {
                case "HOUR":
                    result = "Hourly";
                    break;
                case "DAY":
                    result = "Daily";
                    break;
                case "WEEK":
                    result = "Weekly";
                    break;
                case "MONTH":
                    result = "Monthly";
                    break;
                case "YEAR":
                    result = "Yearly";
                    break;
                default:
                    result = period;
                    break;
            }

            return _translationService.GetTranslation(result);
        }
    }
}
