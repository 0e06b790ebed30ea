/*
 * Manages the variables attached to a sample template: adding one link with its order, reading the
 * linked variables as domain Variable objects, and deleting all links of a template. Adding and
 * reading go through named context calls, removal through the SampleTemplateVariables set, and
 * each runs inside AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.SampleTemplates
{
    /// <summary>
    /// Repository layer for dealing with <see cref="BOL.Domain.SampleTemplates.SampleTemplateVariable"/>.
    /// </summary>
    public class SampleTemplateVariableRepository : BaseRepository, ISampleTemplateVariableRepository
    {
        #region Private Properties

        /// <summary>
        /// Used only by GetForIdAsync to turn call results into Variable objects.
        /// </summary>
        private readonly IMapper _mapper;

        #endregion Private Properties

        #region Constructor

        /// <summary>
        /// Constructor for <see cref="SampleTemplateVariableRepository"/> class.
        /// </summary>
        /// <param name="lazyContext"></param>
        /// <param name="mapper"></param>
        public SampleTemplateVariableRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        #endregion Constructor

        #region Public Methods

        public Task AddAsync(BOL.Domain.SampleTemplates.SampleTemplateVariable sampleTemplateVariable)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the template id, variable id and order reach the context call; other
                // members of the domain object are not sent.
                Context.AddSampleTemplateVariable(sampleTemplateVariable.SampleTemplateId, sampleTemplateVariable.VariableId, sampleTemplateVariable.Order);
            });
        }

        public Task<IEnumerable<Variable>> GetForIdAsync(int sampleTemplateId, bool orderByLongName)
        {
            return AsyncHelper.Async<IEnumerable<Variable>>(() =>
            {
                // orderByLongName is handed to the context call, which decides the sort.
                var results = Context.GetSampleTemplateVariables(sampleTemplateId, orderByLongName);
                return _mapper.Map<IEnumerable<Variable>>(results);
            });
        }

        public Task RemoveAllAsync(int sampleTemplateId)
        {
            return AsyncHelper.Async(() =>
            {
                // Deletes every link row for the template and saves in one step; a template with
                // no links leaves nothing to remove.
                Context.SampleTemplateVariables.RemoveRange(Context.SampleTemplateVariables.Where(x => x.SampleTemplateId == sampleTemplateId));
                Context.SaveChanges();
            });
        }

        #endregion Public Methods
    }
}
