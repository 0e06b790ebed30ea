/*
 * Base class that gives derived responses optional update information.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class StandardEntityResponse
{
    public UpdateInformationResponse? UpdateInfo { get; set; }
}
