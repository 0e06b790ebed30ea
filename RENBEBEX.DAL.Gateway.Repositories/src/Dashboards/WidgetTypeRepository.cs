/*
 * Looks up widget types from tblWidgetTypes by numeric id or by renderer name, building WidgetType
 * objects with FromDb and returning null when no active type matches. Both lookups eagerly load
 * the AspNetRole navigation so FromDb can fill MinimumRole. The async members wrap GatewayContext
 * calls: one lists the types for a user as enum-and-string pairs through AutoMapper, the other
 * returns a type's configuration string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Objects;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class WidgetTypeRepository : BaseRepository, IWidgetTypeRepository, IGetEntity<int, WidgetType>, IGetEntity<string, WidgetType>
    {
        private readonly IMapper _mapper;

        public WidgetTypeRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// MinimumRole is left unset when the type has no role, or when the role navigation was not
        /// loaded.
        /// </summary>
        private static WidgetType FromDb(tblWidgetType db)
        {
            if (db == null)
            {
                return null;
            }

            var widget = new WidgetType
            {
                Id = db.lWidgetTypeId,
                Configuration = db.sWidgetRendererConfiguration,
                WidgetRenderer = db.sWidgetRenderer,
                DefaultHeight = db.lHeight,
                DefaultWidth = db.lWidth,
                Name = db.sWidgetName,
                Status = (BOL.Domain.Enums.Objects.Status)db.lStatus,
                DefaultUpdateFrequencyInMinutes = db.lDefaultUpdateFrequencyMinutes,
                IsConfigurable = db.bConfigurable
            };

            if (db.AspNetRole != null)
            {
                widget.MinimumRole = db.AspNetRole.Name;
            }

            return widget;
        }

        public WidgetType Get(int id)
        {
            // Rows whose status is not Active are excluded, so the id of an inactive type yields
            // null.
            var db = Context.tblWidgetTypes
                .Include(x => x.AspNetRole)
                .FirstOrDefault(w => w.lStatus == (int)BOL.Domain.Enums.Objects.Status.Active && w.lWidgetTypeId == id);

            return FromDb(db);
        }

        public WidgetType Get(string id)
        {
            // SingleOrDefault throws if more than one active row shares the renderer name, unlike
            // the id lookup, which takes the first match.
            var db = Context.tblWidgetTypes
                .Include(x => x.AspNetRole)
                .SingleOrDefault(w => w.lStatus == (int)BOL.Domain.Enums.Objects.Status.Active && w.sWidgetRenderer == id);
            return FromDb(db);
        }

        public Task<System.Collections.Generic.IEnumerable<KeyValuePair<BOL.Domain.Enums.Dashboards.WidgetType, string>>> GetAllAsync(BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async<IEnumerable<KeyValuePair<BOL.Domain.Enums.Dashboards.WidgetType, string>>>(() =>
            {
                // Only the user id from the principalities reaches GetWidgetTypes.
                var userId = userPrincipalities.GetUserId();
                var results = Context.GetWidgetTypes(userId);

                return _mapper.Map<IEnumerable<KeyValuePair<BOL.Domain.Enums.Dashboards.WidgetType, string>>>(results);
            });
        }

        public Task<string> GetConfigurationAsync(BOL.Domain.Enums.Dashboards.WidgetType widgetType)
        {
            return AsyncHelper.Async(() =>
            {
                // The enum is passed as its integer value.
                return Context.GetWidgetTypeConfiguration((int)widgetType);
            });
        }
    }
}
