using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using System.Linq;

#nullable enable
namespace RENBEBEX.DAL.Repositories.Thresholds {
   /// <summary>
   /// Represents a repository used to perform CRUD operations on sample points against thresholds.
   /// </summary>
   public class ThresholdSamplePointRepository : BaseRepository, IThresholdSamplePointRepository {
      /// <summary>
      /// Initialises a new instance of the ThresholdSamplePointRepository class.
      /// </summary>
      /// <param name="lazyContext"></param>
      public ThresholdSamplePointRepository([Named(DependencyNames.LazyDataContext)] System.Lazy<DataDBContext> lazyContext)
        : base(lazyContext) {
      }

      #region Public Methods

      /// <summary>
      /// Gets all sample points assigned to the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <returns></returns>
      public Task<IEnumerable<int>> GetForAsync(int thresholdId) =>
      AsyncHelper.Async(
        () => Context.GetThresholdSamplePoints(thresholdId).Select(x => x.lSamplePointID));

      /// <summary>
      /// Assigns the specified sample point to the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <param name="samplePointId"></param>
      public Task AddAsync(int thresholdId, int samplePointId) => AsyncHelper.Async(
        () => Context.AddThresholdToSamplePoint(samplePointId, thresholdId));

      /// <summary>
      /// Removes the specified sample point from the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <param name="samplePointId"></param>
      public Task RemoveAsync(int thresholdId, int samplePointId) => AsyncHelper.Async(
        () => Context.RemoveThresholdFromSamplePoint(samplePointId, thresholdId));

      #endregion
   }
}
