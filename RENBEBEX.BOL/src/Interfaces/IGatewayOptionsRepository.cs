/*
 * Reads gateway options by name as text, nullable integer or nullable boolean. It also exposes
 * satellite layer settings and an email reply mode, and the reply mode can be saved as well.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IGatewayOptionsRepository
	{
		bool? GetHERESatelliteLayerState();

		string GetSentinelSatelliteLayers();

		bool? GetSentinelSatelliteLayerState();

		ResponseToEmailSenderType GetResponseToEmailSenderType();

		void SaveResponseToEmailSenderType(ResponseToEmailSenderType responseType);

		int? GetIntegerOptionsValue(string optionName);

		bool? GetBooleanOptionsValue(string optionName);

		string GetOptionsValue(string optionName);
	}
}
