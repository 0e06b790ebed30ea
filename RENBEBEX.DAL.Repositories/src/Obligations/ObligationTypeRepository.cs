/*
 * Manages obligation types: it lists active or deleted ones, finds one by name, saves them, checks
 * whether any obligation uses a type, and sets the deleted flag. Every operation calls a context
 * method inside AsyncHelper.Async, and results are mapped to domain objects with the injected
 * AutoMapper instance. Deletion is a status change made by UpdateObligationTypeStatus, so a
 * deleted type can be listed by GetDeletedAsync and brought back by RestoreAsync.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Obligations;

public class ObligationTypeRepository : BaseRepository, IObligationTypeRepository
{
    private readonly IMapper _mapper;

    public ObligationTypeRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<ObligationType>> GetAsync()
    {
        return AsyncHelper.Async(() =>
        {
            var obligationTypeList = Context.GetObligationTypesWithStatus((int)StatusState.Active);
            // The entity and domain sequence types are named explicitly for the mapping.
            return _mapper.Map<IEnumerable<Entities.Obligations.tblObligation_Type>, IEnumerable<ObligationType>>(obligationTypeList);
        });
    }

    public Task<IEnumerable<ObligationType>> GetDeletedAsync()
    {
        return AsyncHelper.Async(() =>
        {
            // Same mapping as GetAsync, but only types whose status is Deleted are returned.
            var obligationTypeList = Context.GetObligationTypesWithStatus((int)StatusState.Deleted);
            return _mapper.Map<IEnumerable<Entities.Obligations.tblObligation_Type>, IEnumerable<ObligationType>>(obligationTypeList);
        });
    }

    public Task<ObligationType> GetByNameAsync(string name)
    {
        return AsyncHelper.Async(() =>
        {
            var obligationTypeEntity = Context.GetObligationTypeByName(name);
            return _mapper.Map<ObligationType>(obligationTypeEntity);
        });
    }

    public Task<int> AddAsync(ObligationType obligationType, UserPrincipalities userPrincipalities)
    {
        // The id is always passed as 0 for a new type, and SaveObligationType's int result is
        // returned.
        return AsyncHelper.Async(() => Context.SaveObligationType(0, obligationType.Name, userPrincipalities.GetUpdateDesktopUserId()));
    }

    public Task<int> UpdateAsync(ObligationType obligationType, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
                                     {
                                         // The result of SaveObligationType is ignored, and the
                                         // caller's own Id is returned instead.
                                         Context.SaveObligationType(obligationType.Id, obligationType.Name, userPrincipalities.GetUpdateDesktopUserId());
                                         return obligationType.Id;
                                     });

    }

    public Task<bool> IsLinkedAsync(int obligationTypeId)
    {
        return AsyncHelper.Async(() =>
                                     {
                                         // True as soon as one obligation references this type.
                                         return Context.GetObligationsByType(obligationTypeId).Any();
                                     });
    }

    public Task DeleteAsync(int authorityId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
                                     {
                                         // authorityId is used as the obligation type id. The flag
                                         // 1 marks the type deleted.
                                         Context.UpdateObligationTypeStatus(authorityId, userPrincipalities.GetUpdateDesktopUserId(), 1);
                                     });
    }

    public Task RestoreAsync(int authorityId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
                                     {
                                         // The flag 0 clears the deleted mark set by DeleteAsync.
                                         Context.UpdateObligationTypeStatus(authorityId, userPrincipalities.GetUpdateDesktopUserId(), 0);
                                     });
    }
}
