/*
 * Optional user id, user name and date of an update.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class UpdateInformationResponse
{
    public int? UserId { get; set; }
    public string? UserName { get; set; }
    public DateTime? Date { get; set; }
}
