/*
 * Declares reading the product version as a VersionNumber.
 */
using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.PrinoNex.Services.Interface {
    public interface IVersionService {
        VersionNumber GetProductVersion();
    }
}
