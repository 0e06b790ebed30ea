/*
 * Supplies the activation endpoint, which, unlike the app settings, can also be set.
 */
namespace RENBEBEX.BOL.Interfaces.Domain.Infrastructure;

public interface IServiceConfiguration
{
    string ActivationEndPoint { get; set; }
}
