/*
 * Reads constants from the data context and maps them to domain Constant objects with the injected
 * AutoMapper instance. Create and update both write through a single SaveConstant call. The three
 * reads differ only in the lookup used: all constants, one by id, or one by name. Both writes pass
 * the acting user's id taken from UserPrincipalities.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class ConstantRepository : BaseRepository, IConstantRepository
    {
        private readonly IMapper _mapper;

        public ConstantRepository(Lazy<DataDBContext> context, IMapper mapper)
            : base(context) => _mapper = mapper;

        public Task<IEnumerable<Constant>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
                {
                    var data = Context.GetConstants();
                    return _mapper.Map<IEnumerable<Constant>>(data);
                });
        }

        public Task<Constant> GetAsync(int constantId)
        {
            return AsyncHelper.Async(() =>
                {
                    var data = Context.GetConstant(constantId);
                    return _mapper.Map<Constant>(data);
                });
        }

        public Task<Constant> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
                {
                    var data = Context.GetConstantByName(name);
                    return _mapper.Map<Constant>(data);
                });
        }

        /// <summary>
        /// An id of 0 is passed to SaveConstant here, while UpdateAsync passes the existing Id. The
        /// int that SaveConstant returns is handed back to the caller, and a null Comment is sent
        /// as an empty string.
        /// </summary>
        public Task<int> AddAsync(Constant constant, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
                {
                    return Context.SaveConstant(
                        0,
                        constant.Name,
                        constant.Value,
                        constant.Comment ?? string.Empty,
                        userPrincipalities.GetUpdateDesktopUserId());
                });
        }

        /// <summary>
        /// Makes the same call as AddAsync but with constant.Id. The save result is not exposed,
        /// because the method returns a plain Task.
        /// </summary>
        public Task UpdateAsync(Constant constant, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
                {
                    return Context.SaveConstant(
                        constant.Id,
                        constant.Name,
                        constant.Value,
                        constant.Comment ?? string.Empty,
                        userPrincipalities.GetUpdateDesktopUserId());
                });
        }
    }
}
