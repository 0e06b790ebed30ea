/*
 * Gives access to the gateway context and looks up the application, its ID, and a user by Guid.
 */
using System;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IGatewayRepository
    {
        GatewayContext Gateway { get; }

        // Methods
        aspnet_Applications GetApplication();
        Guid GetApplicationID();
        aspnet_Users GetUser(Guid id);
    }
}
