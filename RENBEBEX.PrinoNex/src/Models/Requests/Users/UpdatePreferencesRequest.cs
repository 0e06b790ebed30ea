/*
 * Updates four data entry display preferences, each nullable so a request can leave any of them
 * out.
 */
using RENBEBEX.PrinoNex.Models.Requests.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.Users;

public class UpdatePreferencesRequest
{
	public PartialValueRequest<bool>? ShowSampleTypeColumnInDataEntry { get; set; }
	public PartialValueRequest<bool>? ShowAllVariablesInDataEntry { get; set; }
	public PartialValueRequest<bool>? ShowSampleReferencesInDataEntry { get; set; }
	public PartialValueRequest<bool>? ShowTimeColumnInDataEntry { get; set; }
}
