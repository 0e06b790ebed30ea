/*
 * Lists, reads, saves, deletes and restores factors through the data context. Single factors are
 * mapped to the domain Factor type, and lists come back as id/name pairs. Create and update share
 * SaveFactor and differ only in the id passed, 0 or the factor's Id. Both turn the factor's
 * LocationObjectType into a five-letter code with TranslateLocationObjectType.
 * GetDuplicateByNameAsync narrows a general name check down to factor keys, so a caller can detect
 * a name clash, including one with a deleted factor.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL.Results.Objects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class FactorRepository : BaseRepository, IFactorRepository
    {
        private readonly IMapper _mapper;

        public FactorRepository(Lazy<DataDBContext> context, IMapper mapper)
            : base(context) => _mapper = mapper;

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                return
                    Context.GetFactors()
                        .Select(x => new KeyValuePair<int, string>(x.lFactorID, x.sFactorName));
            });
        }

        /// <summary>
        /// Deleted factors come from a separate context call, whose rows use different property
        /// names (lFactorId, Name) from those of GetFactors.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                return
                    Context.GetDeletedFactors()
                        .Select(x => new KeyValuePair<int, string>(x.lFactorId, x.Name));
            });
        }

        public Task<Factor> GetAsync(int factorId)
        {
            return AsyncHelper.Async(() =>
                {
                    var data = Context.GetFactor(factorId);
                    return _mapper.Map<Factor>(data);
                });
        }

        /// <summary>
        /// Passes 0 as the id. The user id is the third argument and the comment the fourth, so
        /// these positions must match SaveFactor's parameter order.
        /// </summary>
        public Task<int> AddAsync(Factor factor, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveFactor(0, factor.Name, userPrincipalities.GetUpdateDesktopUserId(), factor.Comment ?? string.Empty,
                     TranslateLocationObjectType(factor.ObjectType));
            });
        }

        public Task UpdateAsync(Factor factor, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveFactor(factor.Id, factor.Name, userPrincipalities.GetUpdateDesktopUserId(), factor.Comment ?? string.Empty,
                    TranslateLocationObjectType(factor.ObjectType));
            });
        }

        public Task<DuplicateEntity> GetDuplicateByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // Keeps rows whose key starts with FACTG in any case, then parses the text after
                // those five characters as the id; for example, key factg42 gives ID 42. Returns
                // the first match, or null when none match. A non-numeric remainder makes
                // int.Parse throw FormatException. LongName and ShortName both receive sName.
                return
                    Context.sp_CheckForName(name)
                        .Where(x => x.sKey.StartsWith("FACTG", StringComparison.OrdinalIgnoreCase))
                        .Select(x => new DuplicateEntity
                        {
                            ID = int.Parse(x.sKey.Substring(5), CultureInfo.InvariantCulture),
                            LongName = x.sName,
                            ShortName = x.sName,
                            bDeleted = x.bDeleted
                        })
                        .FirstOrDefault();
            });
        }

        public Task RestoreAsync(int factorId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
                {
                    Context.RestoreFactor(factorId, userPrincipalities.GetUpdateDesktopUserId());
                });
        }

        public Task DeleteAsync(int factorId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
                {
                    Context.DeleteFactor(factorId, userPrincipalities.GetUpdateDesktopUserId());
                });
        }

        /// <summary>
        /// Any enum value without its own case falls to the default branch and is saved as DBASE,
        /// the same code as LocationObjectType.Database.
        /// </summary>
        private string TranslateLocationObjectType(LocationObjectType locationObjectType)
        {
            switch (locationObjectType)
            {
                case LocationObjectType.Database:
                    return "DBASE";
                case LocationObjectType.Location:
                    return "SAMPT";
                case LocationObjectType.Site:
                    return "SITES";
                case LocationObjectType.Group:
                    return "GROUP";
                default:
                    return "DBASE";
            }
        }
    }
}
