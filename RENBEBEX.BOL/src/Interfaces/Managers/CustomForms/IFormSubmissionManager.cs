/*
 * Saves custom form data for a user in two shapes: the JSON-carrying data returns a submission
 * result object, and the plain data returns a string.
 */
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.CustomForms;

public interface IFormSubmissionManager
{
    CustomFormsSubmissionResult Save(UserPrincipalities userPrincipalities, CustomFormDataWithJSON formData);
    string Save(UserPrincipalities userPrincipalities, CustomFormData formData);
}
