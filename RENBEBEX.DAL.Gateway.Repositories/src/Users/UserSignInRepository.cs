/*
 * Records a sign-in for a user and returns that user's sign-ins. Both calls run on the thread pool
 * via AsyncHelper, and the read maps context result rows to domain UserSignIn objects.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.DAL.Gateway.Results.Users;

namespace RENBEBEX.DAL.Gateway.Repositories.Users
{
    public class UserSignInRepository : BaseRepository, IUserSignInRepository
    {
        private readonly IMapper _mapper;

        public UserSignInRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task CreateAsync(Guid userId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddUserSignIn(userId);
            });
        }

        public Task<IEnumerable<UserSignIn>> GetAsync(Guid userId)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<UserSignInResult> result = Context.GetUserSignIns(userId);
                // AutoMapper turns the UserSignInResult sequence into the domain type that
                // IUserSignInRepository callers expect.
                return _mapper.Map<IEnumerable<UserSignIn>>(result);
            });
        }
    }
}
