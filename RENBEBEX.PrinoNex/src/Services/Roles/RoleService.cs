/*
 * Turns a set of roles into a display list of the five known roles in a fixed order: admin,
 * manager, supervisor, standard user, read-only user. Only those present in the input are kept.
 * Matching upper-cases each input name, so case is ignored. Each kept entry gets a translated name
 * but keeps the input's id, and input roles outside these five are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Roles;
using RENBEBEX.PrinoNex.Managers.Locales;

namespace RENBEBEX.PrinoNex.Services.Roles
{
    public class RoleService : IRoleService
    {
        public IEnumerable<Role> FilterAndTranslateRoles(IEnumerable<Role> roles)
        {
            return FilterAndTranslate(
                role => roles.FirstOrDefault(x => x.Name.ToUpperInvariant() == role) != null, 
                role => roles.FirstOrDefault(x => x.Name.ToUpperInvariant() == role)!.Id
            );
        }

        public IEnumerable<Role> FilterAndTranslateRoles(IEnumerable<KeyValuePair<Guid, string>> roles)
        {
            // A missing key gives a default pair whose Value is null, so IsNullOrEmpty treats
            // absent roles, and roles with an empty name, as not present.
            return FilterAndTranslate(
                role => string.IsNullOrEmpty(roles.FirstOrDefault(x => x.Value.ToUpperInvariant() == role).Value) == false, 
                role => roles.FirstOrDefault(x => x.Value.ToUpperInvariant() == role).Key
            );
        }

        /// <summary>
        /// Both delegates receive the upper-case role key. getId is only called after containsRole
        /// has returned true for the same key, so the null-forgiving lookup in the first overload
        /// always finds a match.
        /// </summary>
        private IEnumerable<Role> FilterAndTranslate(Func<string, bool> containsRole, Func<string, Guid> getId)
        {
            List<Role> selectListItems = new List<Role>();

            if (containsRole("ADMIN"))
            {
                selectListItems.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleAdmin"),
                    Id = getId("ADMIN")
                });
            }

            if (containsRole("MANAGER"))
            {
                selectListItems.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleManager"),
                    Id = getId("MANAGER")
                });
            }

            if (containsRole("SUPERVISOR"))
            {
                selectListItems.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleSupervisor"),
                    Id = getId("SUPERVISOR")
                });
            }

            if (containsRole("STANDARDUSER"))
            {
                selectListItems.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleStandardUser"),
                    Id = getId("STANDARDUSER")
                });
            }

            if (containsRole("READONLYUSER"))
            {
                selectListItems.Add(new Role
                {
                    Name = Translation.TranslateAndFill("RoleReadOnlyUser"),
                    Id = getId("READONLYUSER")
                });
            }

            return selectListItems;
        }
    }
}
