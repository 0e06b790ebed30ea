/*
 * Carries one UserId as a Guid that is not nullable.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Requests.Security
{
    public class ImpersonateRequest
    {
        public Guid UserId { get; set; }
    }
}
