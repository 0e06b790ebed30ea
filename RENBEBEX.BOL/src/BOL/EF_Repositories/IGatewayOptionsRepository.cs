using System;
using BOL.Enums;
using RENBEBEX.DAL.Gateway;

namespace BOL.EF_Repositories
{
    /// <summary>
    /// Contract for reading gateway option values and map layer settings, together with access to
    /// the membership application.
    /// </summary>
    public interface IGatewayOptionsRepository
    {
        /// <summary>
        /// Gets the state of the HERE satellite layer.
        /// </summary>
        /// <returns>
        /// The Satellite Layer current state.
        /// </returns>
        Nullable<bool> GetHERESatelliteLayerState();

        /// <summary>
        /// Gets the sentinel satellite layers.
        /// </summary>
        /// <returns>
        /// The sentinel satellite layers.
        /// </returns>
        string GetSentinelSatelliteLayers();

        /// <summary>
        /// Gets the state of the sentinel satellite layer.
        /// </summary>
        /// <returns>
        /// The sentinel satellite layer current state.
        /// </returns>
        Nullable<bool> GetSentinelSatelliteLayerState();

        /// <summary>
        /// Gets the type of the response to email sender.
        /// </summary>
        ResponseToEmailSenderType GetResponseToEmailSenderType();

        /// <summary>
        /// Saves the type of the response to email sender.
        /// </summary>
        /// <param name="responseType">Type of the response.</param>
        void SaveResponseToEmailSenderType(ResponseToEmailSenderType responseType);

        /// <summary>
        /// Gets an integer options value.
        /// </summary>
        /// <param name="optionName">Options name.</param>
        /// <returns>
        /// The value of the options value.
        /// </returns>
        Nullable<int> GetIntegerOptionsValue(string optionName);

        /// <summary>
        /// Gets a boolean options value.
        /// </summary>
        /// <param name="optionName">Options name.</param>
        /// <returns>
        /// The value of the options value.
        /// </returns>
        Nullable<bool> GetBooleanOptionsValue(string optionName);

        /// <summary>
        /// Gets the options value.
        /// </summary>
        /// <param name="optionName">Name of the option.</param>
        string GetOptionsValue(string optionName);

        /// <summary>
        /// Exposes the context directly, so the implementer owns its lifetime through Dispose.
        /// </summary>
        GatewayContext Gateway { get; }

        // Methods
        aspnet_Applications GetApplication();
        Guid GetApplicationID();
        aspnet_Users GetUser(Guid id);
        void Dispose();
    }
}
