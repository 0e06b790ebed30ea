/*
 * Turns a set of roles, given either as Role objects or as id/name pairs, into a list of up to
 * five roles with translated display names. A role is kept only if its upper-cased name equals one
 * of five fixed names. The output order is always ADMIN, MANAGER, SUPERVISOR, STANDARDUSER,
 * READONLYUSER, whatever the input order, and any other name is dropped. Each returned Role
 * carries only a translated Name and the matched Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Interfaces.Services;

namespace RENBEBEX.PrinoNex.Services
{
    public class RoleService : IRoleService
    {
        public IEnumerable<Role> FilterAndTranslateRoles(IEnumerable<Role> roles)
        {
            // Names are compared after ToUpperInvariant, so "Admin" matches "ADMIN"; among
            // duplicate names, the first one found supplies the Id.
            return FilterAndTranslate(role => roles.FirstOrDefault(x => x.Name.ToUpperInvariant() == role) != null,
                role => roles.FirstOrDefault(x => x.Name.ToUpperInvariant() == role).Id);
        }

        public IEnumerable<Role> FilterAndTranslateRoles(IEnumerable<KeyValuePair<Guid, string>> roles)
        {
            // With no match, FirstOrDefault returns a default pair whose Value is null, which is
            // why presence is tested through the Value.
            return FilterAndTranslate(role => !string.IsNullOrEmpty(roles.FirstOrDefault(x => x.Value.ToUpperInvariant() == role).Value),
                role => roles.FirstOrDefault(x => x.Value.ToUpperInvariant() == role).Key);
        }

        /// <summary>
        /// The delegates hide the input's shape, and for each role found the input is searched
        /// twice: once to test presence and once to read the id.
        /// </summary>
        private IEnumerable<Role> FilterAndTranslate(Func<string, bool> containsRole, Func<string, Guid> getId)
        {
            var filteredList = new List<Role>();
            if (containsRole.Invoke("ADMIN"))
            {
                filteredList.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleAdmin"),
                    Id = getId.Invoke("ADMIN")
                });
            }

            if (containsRole.Invoke("MANAGER"))
            {
                filteredList.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleManager"),
                    Id = getId.Invoke("MANAGER")
                });
            }

            if (containsRole.Invoke("SUPERVISOR"))
            {
                filteredList.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleSupervisor"),
                    Id = getId.Invoke("SUPERVISOR")
                });
            }

            if (containsRole.Invoke("STANDARDUSER"))
            {
                filteredList.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleStandardUser"),
                    Id = getId.Invoke("STANDARDUSER")
                });
            }

            if (containsRole.Invoke("READONLYUSER"))
            {
                filteredList.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleReadOnlyUser"),
                    Id = getId.Invoke("READONLYUSER")
                });
            }

            return filteredList;
        }
    }
}
