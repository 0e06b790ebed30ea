using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;

namespace RENBEBEX.BOL.Services.Infrastructure
{
    /// <summary>
    /// Holds selection ids and user roles in memory for as long as its scope lives (the web
    /// application binds one per signed-in principal).
    /// </summary>
    public class ShortTermCacheService : IShortTermCacheService
    {
        public int? CurrentSelectionId { get; set; }

        public int? TemporarySelectionId { get; set; }

        public IDictionary<Guid, IEnumerable<UserRole>> UserRoles { get; } = new Dictionary<Guid, IEnumerable<UserRole>>();
    }
}
