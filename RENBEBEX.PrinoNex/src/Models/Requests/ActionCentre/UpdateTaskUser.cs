/*
 * Pairs a task id with a user id that may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.ActionCentre
{
    public class UpdateTaskUser
    {
        public int taskID { get; set; }

        public int? userID { get; set; }
    }
}
