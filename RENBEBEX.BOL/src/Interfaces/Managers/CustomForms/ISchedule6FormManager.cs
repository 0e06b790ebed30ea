using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.CustomForms
{
    /// <summary>
    /// Checkout and upload form a pair: UploadForm requires that a Checkout has already been done
    /// on the same action plan task.
    /// </summary>
    public interface ISchedule6FormManager
    {
        /// <summary>
        /// Check out a Schedule 6 form for a given database and actionPlanTaskId.
        /// Username is required to ensure existing CheckIn occurs for original user.
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="actionPlanTaskId"></param>
        /// <param name="forceCheckout"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        ActionPlanSchedule6Data Checkout(int databaseId, int actionPlanTaskId, bool forceCheckout, string username);

        /// <summary>
        /// Upload a Schedule 6 form for a given database and actionPlanTaskId.
        /// Returns the secure external reference for the upload.
        /// Replaces existing data in entirety, deleting associated data.
        /// Empty data will complete the Customisation for the Action Plan Task.
        /// Requires prior CheckOut on the current Action Plan Task.
        /// Requires Action Plan Task - Official Compliance permissions.
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="databaseId"></param>
        /// <param name="actionPlanTaskId"></param>
        /// <param name="formData"></param>
        /// <returns></returns>
        string UploadForm(UserPrincipalities userPrincipalities, int databaseId, int actionPlanTaskId, ActionPlanSchedule6Data formData);
    }
}
