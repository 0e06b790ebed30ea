/*
 * Lists users, moves a deleted user's associations to another user, and reads a user's audit
 * history. Each runs a GatewayContext call on the thread pool through AsyncHelper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.DAL.Gateway.Entities.Users;

namespace RENBEBEX.DAL.Gateway.Repositories.Users
{
    public class UserRepository : BaseRepository, IUserRepository
    {
        private readonly IMapper _mapper;

        public UserRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<AspNetUser>> GetAllAsync(bool? deactivated, bool? deleted)
        {
            return AsyncHelper.Async(() =>
            {
                // The nullable deactivated and deleted filters are passed to GetUsers unchanged.
                return Context.GetUsers(deactivated, deleted);
            });
        }

        public Task TransferAndDeleteAsync(Guid userDeleting, Guid userToTransferTo, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The audit parameters for the transfer come from the principalities object rather
                // than being built here.
                Context.TransferAndDeleteUserAssociations(userDeleting, userToTransferTo, userPrincipalities.GetUpdateParameters());
            });
        }

        public Task<IEnumerable<AuditHistory>> GetAuditHistoryAsync(Guid userId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetUserAuditHistory(userId);
                // The context's result rows are mapped to domain AuditHistory items with the
                // injected AutoMapper instance.
                return _mapper.Map<IEnumerable<AuditHistory>>(result);
            });
        }

    }
}
