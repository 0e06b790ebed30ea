/*
 * Loads one selection's details asynchronously. The constructor keeps the injected AutoMapper
 * instance, and GetDetailsAsync runs usp_Selection_Details on the lazily supplied context inside
 * AsyncHelper.Async. It maps only the first row to SelectionDetails, or returns null when there is
 * none.
 */
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;

namespace RENBEBEX.DAL.Repositories.Selections
{
    public class SelectionDetailsRepository : BaseRepository, ISelectionDetailsRepository
    {
        private readonly IMapper _mapper;
        public SelectionDetailsRepository(
            System.Lazy<DataDBContext> lazyContext,
            IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<SelectionDetails> GetDetailsAsync(int selectionId)
        {
            return AsyncHelper.Async(() => 
                Context.usp_Selection_Details(selectionId)
                    .Select(d => _mapper.Map<SelectionDetails>(d))
                    .FirstOrDefault());
        }
    }
}
