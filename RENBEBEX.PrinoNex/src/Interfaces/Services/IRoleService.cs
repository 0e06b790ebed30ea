/*
 * Declares role filtering and translation, taking either Role objects or Guid-name pairs.
 */
using RENBEBEX.BOL.Domain.Security;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Interfaces.Services {
    public interface IRoleService {
        IEnumerable<Role> FilterAndTranslateRoles(IEnumerable<Role> roles);
        IEnumerable<Role> FilterAndTranslateRoles(IEnumerable<KeyValuePair<Guid, string>> roles);
    }
}
