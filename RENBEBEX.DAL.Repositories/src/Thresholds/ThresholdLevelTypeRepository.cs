/*
 * Manages threshold level types: listing, detail reads, saving, renaming levels that use a type,
 * deletion with a pre-check, name validation and association lookups. Each method wraps its
 * context calls in AsyncHelper.Async. Some map rows with AutoMapper, while the short list and the
 * delete errors are projected by hand.
 */
namespace RENBEBEX.DAL.Repositories.Thresholds
{
    using AutoMapper;
    using RENBEBEX.BOL.ClientData;
    using RENBEBEX.BOL.Domain.Infrastructure;
    using RENBEBEX.BOL.Domain.Objects;
    using RENBEBEX.BOL.Domain.Thresholds;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class ThresholdLevelTypeRepository : BaseRepository, IThresholdLevelTypeRepository
    {
        private readonly IMapper _mapper;

        public ThresholdLevelTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Projects straight to id and name pairs from lThresholdLevelTypeID and
                // sThresholdLevelType, in the order the database returns them.
                return Context.GetThresholdLevelTypes().Select(x => new KeyValuePair<int, string>(x.lThresholdLevelTypeID, x.sThresholdLevelType));
            });
        }

        public Task<IEnumerable<ThresholdLevelType>> GetAllDetailedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetThresholdLevelTypes();
                // Unlike GetAllAsync, the mapped types are sorted by Name; OrderBy is stable, so
                // equal names keep their database order.
                return _mapper.Map<IEnumerable<ThresholdLevelType>>(results).OrderBy(x => x.Name).AsEnumerable();
            });
        }

        public Task<IEnumerable<ThresholdLevelTypeVariable>> GetForCalculationsAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Passes CurrentCultureName from the base class to the calculations query.
                return _mapper.Map<IEnumerable<ThresholdLevelTypeVariable>>(Context.GetThresholdLevelTypesForCalculations(CurrentCultureName));
            });
        }

        public Task<ThresholdLevelType> GetAsync(int thresholdLevelTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetThresholdLevelType(thresholdLevelTypeId);
                return _mapper.Map<ThresholdLevelType>(result);
            });
        }

        public Task<int> AddAsync(ThresholdLevelType thresholdLevelType)
        {
            return AsyncHelper.Async(() =>
            {
                // Adding and updating use the same SaveThresholdLevelType call; a null Comment is
                // sent as an empty string, and the returned int is given back as is.
                return Context.SaveThresholdLevelType(thresholdLevelType.Id, thresholdLevelType.Name, thresholdLevelType.Comment ?? string.Empty, thresholdLevelType.CategoryId);
            });
        }

        public Task UpdateAsync(ThresholdLevelType thresholdLevelType, bool renameExistingLevels, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SaveThresholdLevelType(thresholdLevelType.Id, thresholdLevelType.Name, thresholdLevelType.Comment ?? string.Empty, thresholdLevelType.CategoryId);
                // Renaming runs only when asked and only after the save call returns, and it
                // records the caller's update desktop user id.
                if (renameExistingLevels)
                {
                    Context.AutoRenameThresholdLevelsByType(thresholdLevelType.Id, userPrincipalities.GetUpdateDesktopUserId());
                }
            });
        }

        public Task DeleteAsync(int thresholdLevelTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveThresholdLevelType(thresholdLevelTypeId);
                // The type is removed first, then its favourites entry under the "THRLT" code; if
                // the first call throws, the second is skipped.
                Context.RemoveFromFavourites("THRLT", thresholdLevelTypeId);
            });
        }

        public Task<IEnumerable<DeleteCheckError>> CheckDeleteAsync(int thresholdLevelTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                // Copies the six fields of each check row into a DeleteCheckError; Select is
                // deferred, so this happens as the caller enumerates.
                return Context.CheckDeleteThresholdLevelType(thresholdLevelTypeId).Select(x => new DeleteCheckError
                {
                    lPriority = x.lPriority,
                    sType = x.sType,
                    sObjectName = x.sObjectName,
                    lObjectID = x.lObjectID,
                    bAssociation = x.bAssociation,
                    bNameBlank = x.bNameBlank
                });
            });
        }

        public Task<DuplicateEntity> ValidateNameAsync(string name, int thresholdLevelTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the first row of the name check is used. With no row the method returns
                // null; otherwise it returns that row mapped to a DuplicateEntity. The current
                // type's id is passed along with the name.
                var result = Context.CheckThresholdLevelTypeName(thresholdLevelTypeId, name).FirstOrDefault();

                if (result != null)
                {
                    return _mapper.Map<DuplicateEntity>(result);
                }

                return null;
            });
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int thresholdLevelTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetThresholdLevelTypeAssociations(thresholdLevelTypeId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(results);
            });
        }
    }
}
