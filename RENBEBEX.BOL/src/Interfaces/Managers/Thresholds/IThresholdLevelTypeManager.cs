/*
 * Declares threshold level type management. AddAsync returns an integer, DeleteAsync returns a
 * sequence of strings rather than nothing, and UpdateAsync takes a flag about renaming existing
 * levels. Reads cover all types as pairs or as full objects, one type by ID, its associations, and
 * ThresholdLevelTypeVariable items for calculations. ValidateNameAsync checks a name against an ID
 * and returns a DuplicateEntity.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Thresholds
{
    public interface IThresholdLevelTypeManager
    {
        Task<int> AddAsync(ThresholdLevelType thresholdLevelType, UserPrincipalities userPrincipalities);

        Task<IEnumerable<string>> DeleteAsync(int thresholdLevelTypeId, UserPrincipalities userPrincipalities);
        
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
        
        Task<IEnumerable<ThresholdLevelType>> GetAllDetailedAsync();
        
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int thresholdLevelTypeId);
        
        Task<ThresholdLevelType> GetAsync(int thresholdLevelTypeId);
        
        Task<IEnumerable<ThresholdLevelTypeVariable>> GetForCalculationsAsync();
        
        Task UpdateAsync(ThresholdLevelType thresholdLevelType, bool renameExistingLevels, UserPrincipalities userPrincipalities);
        
        Task<DuplicateEntity> ValidateNameAsync(string name, int thresholdLevelTypeId);
    }
}
