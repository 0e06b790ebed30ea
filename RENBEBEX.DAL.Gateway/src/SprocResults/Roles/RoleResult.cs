/*
 * Role row whose Name starts as an empty string rather than null, and whose PermissionLevel may be
 * null.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Roles
{
    public class RoleResult
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public int? PermissionLevel { get; set; }
    }
}
