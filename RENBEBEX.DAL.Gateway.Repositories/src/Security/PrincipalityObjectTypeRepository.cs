/*
 * Lists the object types linked to one principality by filtering PrincipalityObjectTypes on the
 * principality's numeric id and casting each stored ObjectTypeId back to the ObjectType enum. An
 * unmatched principality gives an empty list.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Security
{
    public class PrincipalityObjectTypeRepository : BaseRepository, IPrincipalityObjectTypeRepository
    {
        public PrincipalityObjectTypeRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public async Task<IEnumerable<ObjectType>> GetObjectTypesAsync(Principality principality)
        {
            // The enum is converted to int before the query, so the filter compares plain integer
            // ids.
            var principalityId = (int)principality;

            // ToListAsync runs the query and loads the results before the method returns, rather
            // than leaving a deferred query.
            return await Context.PrincipalityObjectTypes
                .Where(x => x.PrincipalityId == principalityId)
                .Select(x => (ObjectType)x.ObjectTypeId)
                .ToListAsync()
                .ConfigureAwait(false);
        }
    }
}
