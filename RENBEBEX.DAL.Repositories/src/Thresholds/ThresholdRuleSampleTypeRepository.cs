using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using System.Linq;

#nullable enable
namespace RENBEBEX.DAL.Repositories.Thresholds {
   /// <summary>
   /// Represents a repository used to perform CRUD operations on sample types assigned to threshold rules.
   /// </summary>
   public class ThresholdRuleSampleTypeRepository : BaseRepository, IThresholdRuleSampleTypeRepository {
      /// <summary>
      /// Initialises a new instance of the ThresholdRuleSampleTypeRepository class.
      /// </summary>
      /// <param name="lazyContext"></param>
      public ThresholdRuleSampleTypeRepository([Named(DependencyNames.LazyDataContext)] System.Lazy<DataDBContext> lazyContext)
        : base(lazyContext) {
      }

      #region Public Methods

      /// <summary>
      /// Assigns the specified sample type to the threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <param name="sampleTypeId"></param>
      public Task AddAsync(int thresholdRuleId, int sampleTypeId) => AsyncHelper.Async(
        () => Context.AddThresholdRuleSampleType(thresholdRuleId, sampleTypeId));

      /// <summary>
      /// Gets all sample types assigned to the threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task<IEnumerable<int>> GetForAsync(int thresholdRuleId) =>
        AsyncHelper.Async(
          () => Context.GetThresholdRuleSampleTypes(thresholdRuleId).Select(x => x.lSampleTypeID));

      /// <summary>
      /// Removes the specified sample type from the threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <param name="sampleTypeId"></param>
      public Task RemoveAsync(int thresholdRuleId, int sampleTypeId) => AsyncHelper.Async(
        () => Context.RemoveThresholdRuleSampleType(thresholdRuleId, sampleTypeId));

      #endregion
   }
}
