/*
 * Base response recording who last updated an entity and when; the user id, user name and date may
 * each be null.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Application
{
    public class StandardEntityResponse
    {
        public UpdateInformationResponse UpdateInfo { get; set; }
    }

    public class UpdateInformationResponse
    {
        public int? UserId { get; set; }

        public string UserName { get; set; }

        public DateTime? Date { get; set; }
    }
}
