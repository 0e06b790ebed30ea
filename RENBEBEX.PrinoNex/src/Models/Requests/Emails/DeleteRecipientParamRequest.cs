/*
 * Carries the email ids to delete; the list is null unless supplied.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class DeleteRecipientParamRequest
    {
        public List<int> EmailIDs { get; set; }
    }
}
