/*
 * Returns the product version as a VersionNumber.
 */
using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

public interface IVersionService
{
    VersionNumber GetProductVersion();
}
