using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using System.Linq;

#nullable enable
namespace RENBEBEX.DAL.Repositories.Thresholds {
   /// <summary>
   /// Represents a repository used to perform CRUD operations on sample types against thresholds.
   /// </summary>
   public class ThresholdSampleTypeRepository : BaseRepository, IThresholdSampleTypeRepository {
      /// <summary>
      /// Initialises a new instance of the ThresholdSampleTypeRepository class.
      /// </summary>
      /// <param name="lazyContext"></param>
      public ThresholdSampleTypeRepository([Named(DependencyNames.LazyDataContext)] System.Lazy<DataDBContext> lazyContext)
        : base(lazyContext) {
      }

      #region Public Methods

      /// <summary>
      /// Assigns the specified sample type to the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <param name="sampleTypeId"></param>
      public Task AddAsync(int thresholdId, int sampleTypeId) => AsyncHelper.Async(
        () => Context.AddThresholdSampleType(thresholdId, sampleTypeId));

      /// <summary>
      /// Gets all sample types assigned to the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <returns></returns>
      public Task<IEnumerable<int>> GetForAsync(int thresholdId) =>
        AsyncHelper.Async(
          () => Context.GetThresholdSampleTypes(thresholdId).Select(x => x.lSampleTypeID));

      /// <summary>
      /// Removes the specified sample type from the threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <param name="sampleTypeId"></param>
      public Task RemoveAsync(int thresholdId, int sampleTypeId) => AsyncHelper.Async(
        () => Context.RemoveThresholdSampleType(thresholdId, sampleTypeId));

      #endregion
   }
}
