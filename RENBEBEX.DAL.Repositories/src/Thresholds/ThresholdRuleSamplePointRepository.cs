using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.DAL.Entities.Thresholds;
using RENBEBEX.DAL.Results.Thresholds;
using System.Linq;


#nullable enable
namespace RENBEBEX.DAL.Repositories.Thresholds {
   /// <summary>
   /// Represents a threshold rule sample point repository.
   /// </summary>
   public class ThresholdRuleSamplePointRepository : BaseRepository, IThresholdRuleSamplePointRepository {
      #region Fields

      /// <summary>
      /// This mapper converts stored procedure results into domain sample point assignments.
      /// </summary>
      private readonly IMapper _mapper;

      #endregion

      #region Constructors

      /// <summary>
      /// Initialises a new instance of the ThresholdRuleSamplePointRepository class.
      /// </summary>
      /// <param name="lazyContext"></param>
      /// <param name="mapper"></param>
      public ThresholdRuleSamplePointRepository(
         [Named(DependencyNames.LazyDataContext)] System.Lazy<DataDBContext> lazyContext, IMapper mapper)
         : base(lazyContext) {
         _mapper = mapper;
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Assigns the specified point to the threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <param name="samplePoint"></param>
      public Task AddAsync(int thresholdRuleId, ThresholdRuleSamplePoint samplePoint) => AsyncHelper.Async(
        () => Context.AddThresholdRuleSamplePoint(
          thresholdRuleId,
          samplePoint.SamplePointId,
          samplePoint.ComparisonSamplePointId,
          samplePoint.FilterSamplePointId));

      /// <summary>
      /// Gets all sample points assigned to a threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task<IEnumerable<ThresholdRuleSamplePoint>> GetForAsync(int thresholdRuleId) =>
        AsyncHelper.Async(
          () => {
             // Each row carries the comparison and filter sample point ids stored by AddAsync, as
             // well as the assigned point.
             var samplePoints = Context.GetThresholdRuleSamplePoints(thresholdRuleId);
             // The result is mapped as a sequence; a rule with no assigned points gives an empty
             // sequence, not null.
             return _mapper.Map<IEnumerable<ThresholdRuleSamplePoint>>(samplePoints);
          });

      /// <summary>
      /// Removes the specified point from the threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <param name="samplePointId"></param>
      public Task RemoveAsync(int thresholdRuleId, int samplePointId) => AsyncHelper.Async(
        () => Context.RemoveThresholdRuleSamplePoint(thresholdRuleId, samplePointId));

      #endregion
   }
}
