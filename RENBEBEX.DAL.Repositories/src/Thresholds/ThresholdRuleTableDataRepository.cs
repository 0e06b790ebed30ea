using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.DAL.Results.Thresholds;

#nullable enable
namespace RENBEBEX.DAL.Repositories.Thresholds {
   /// <summary>
   /// Represents a repository used to perform CRUD operations on the threshold rule table data.
   /// </summary>
   public class ThresholdRuleTableDataRepository : BaseRepository, IThresholdRuleTableDataRepository {
      #region Fields

      /// <summary>
      /// This mapper converts compliance grid cell rows into table values.
      /// </summary>
      private readonly IMapper _mapper;

      #endregion

      #region Constructors

      /// <summary>
      /// Initialises a new instance of the ThresholdRuleTableDataRepository class.
      /// </summary>
      /// <param name="lazyContext"></param>
      /// <param name="mapper"></param>
      public ThresholdRuleTableDataRepository(
         [Named(DependencyNames.LazyDataContext)] System.Lazy<DataDBContext> lazyContext, IMapper mapper)
         : base(lazyContext) {
         _mapper = mapper;
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Gets the user data for the threshold rule.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task<IEnumerable<ThresholdTableValue>> GetForAsync(int thresholdId, int thresholdRuleId) =>
        AsyncHelper.Async(
          () => {
             // Both the threshold id and the rule id are passed, so the cells are limited to this
             // rule within that threshold.
             var result = Context.usp_ComplianceGrid_CellDetailsForRULE(thresholdId, thresholdRuleId);
             // The mapped sequence is returned as it is, without filtering or ordering, so any
             // ordering comes from the procedure.
             return _mapper.Map<IEnumerable<ThresholdTableValue>>(result);
          });

      #endregion
   }
}
