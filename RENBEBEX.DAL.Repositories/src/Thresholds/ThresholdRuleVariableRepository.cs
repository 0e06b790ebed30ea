using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using System.Linq;

#nullable enable
namespace RENBEBEX.DAL.Repositories.Thresholds {
   /// <summary>
   /// Represents a repository used to perform CRUD operations on variables against threshold rules.
   /// </summary>
   public class ThresholdRuleVariableRepository : BaseRepository, IThresholdRuleVariableRepository {
      #region Constructors

      /// <summary>
      /// Initialises a new instance of the ThresholdRuleVariableRepository class.
      /// </summary>
      /// <param name="lazyContext"></param>
      public ThresholdRuleVariableRepository([Named(DependencyNames.LazyDataContext)] System.Lazy<DataDBContext> lazyContext)
        : base(lazyContext) {
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Assigns the specified variable to the threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <param name="variableId"></param>
      public Task AddAsync(int thresholdRuleId, int variableId) => AsyncHelper.Async(
        () => Context.AddThresholdRuleVariable(thresholdRuleId, variableId));

      /// <summary>
      /// Gets all variables assigned to the threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task<IEnumerable<int>> GetForAsync(int thresholdRuleId) =>
         AsyncHelper.Async(
            () => Context.GetThresholdRuleVariables(thresholdRuleId).Select(x => x.lVariableID));

      /// <summary>
      /// Removes the specified variable from the threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <param name="variableId"></param>
      public Task RemoveAsync(int thresholdRuleId, int variableId) => AsyncHelper.Async(
        () => Context.RemoveThresholdRuleVariable(thresholdRuleId, variableId));

      #endregion
   }
}
