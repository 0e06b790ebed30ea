/*
 * Single-column result that returns a user's Guid id.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Security
{
    public class GetUserIdResult
    {
        public Guid UserId { get; set; }
    }
}
