/*
 * Keeps the links between a sample template and its variable suites as plain ids, with no mapper:
 * adding one link, reading the linked suite ids and removing all links of a template, each through
 * a context call inside AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.SampleTemplates
{
    /// <summary>
    /// Repository layer for dealing with the variable suites of sample templates.
    /// </summary>
    public class SampleTemplateVariableSuiteRepository : BaseRepository, ISampleTemplateVariableSuiteRepository
    {

        #region Constructor

        /// <summary>
        /// Constructor for <see cref="SampleTemplateVariableSuiteRepository"/> class.
        /// </summary>
        /// <param name="lazyContext"></param>
        public SampleTemplateVariableSuiteRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        #endregion Constructor

        #region Public Methods

        public Task AddAsync(int sampleTemplateId, int variableSuiteId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddSampleTemplateVariableSuite(sampleTemplateId, variableSuiteId);
            });
        }

        public Task<IEnumerable<int>> GetForIdAsync(int sampleTemplateId)
        {
            return AsyncHelper.Async<IEnumerable<int>>(() =>
            {
                var results = Context.GetSampleTemplateVariableSuites(sampleTemplateId);
                // Only lSuiteId is kept from each row the call returns, so callers get suite ids
                // and no other suite data.
                return results.Select(x => x.lSuiteId);
            });
        }

        public Task RemoveAllAsync(int sampleTemplateId)
        {
            return AsyncHelper.Async(() =>
            {
                // Removal is one context call for the whole template with no SaveChanges here,
                // unlike the RemoveRange approach in SampleTemplateVariableRepository.
                Context.RemoveSampleTemplateVariableSuites(sampleTemplateId);
            });
        }
        #endregion Public Methods
    }
}
