using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using System.Linq;

#nullable enable
namespace RENBEBEX.DAL.Repositories.Thresholds {
   /// <summary>
   /// Represents a repository used to perform CRUD operations on point groups against thresholds.
   /// </summary>
   public class ThresholdSamplePointGroupRepository : BaseRepository, IThresholdSamplePointGroupRepository {
      /// <summary>
      /// Initialises a new instance of the ThresholdSamplePointGroupRepository class.
      /// </summary>
      /// <param name="lazyContext"></param>
      public ThresholdSamplePointGroupRepository([Named(DependencyNames.LazyDataContext)] System.Lazy<DataDBContext> lazyContext)
        : base(lazyContext) {
      }

      #region Public Methods

      /// <summary>
      /// Assigns the specified point group to the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <param name="samplePointGroupId"></param>
      public Task AddAsync(int thresholdId, int samplePointGroupId) => AsyncHelper.Async(
        () => Context.AddThresholdSamplePointGroup(thresholdId, samplePointGroupId));

      /// <summary>
      /// Gets all point groups assigned to the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <returns></returns>
      public Task<IEnumerable<int>> GetForAsync(int thresholdId) =>
        AsyncHelper.Async(
          () => Context.GetThresholdSamplePointGroups(thresholdId).Select(x => x.lGroupID));

      /// <summary>
      /// Removes the specified point group from the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <param name="samplePointGroupId"></param>
      /// <returns></returns>
      public Task RemoveAsync(int thresholdId, int samplePointGroupId) => AsyncHelper.Async(
        () => Context.RemoveThresholdSamplePointGroup(thresholdId, samplePointGroupId));

      #endregion
   }
}
