/*
 * Declares async building of a redirect string for an object id.
 */
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Services.Objects;

public interface IObjectRedirectBuilder
{
    Task<string> GetRedirectAsync(int id);
}
