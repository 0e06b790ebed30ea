/*
 * Loads widget types from tblWidgetTypes, either by numeric id, by renderer name, or as a whole
 * list. Every query keeps only rows whose status is Active. Each row passes through FromDb, which
 * copies its columns into a WidgetType. FromDb also sets MinimumRole from the linked role's name
 * when a role is present.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class WidgetTypeRepository : BaseGatewayRepository, IGetEntities<WidgetType>, IGetEntity<int, WidgetType>, IGetEntity<string, WidgetType>
    {
        private static WidgetType FromDb(tblWidgetType db)
        {
            // FirstOrDefault and SingleOrDefault return null when nothing matches, and that null
            // passes straight through as the result.
            if (db == null)
                return null;

            WidgetType widgetType = new WidgetType
            {
                Id = db.lWidgetTypeId,
                Configuration = db.sWidgetRendererConfiguration,
                WidgetRenderer = db.sWidgetRenderer,
                DefaultHeight = db.lHeight,
                DefaultWidth = db.lWidth,
                Name = db.sWidgetName,
                Status = (Domain.Enums.Objects.Status)db.lStatus,
                DefaultUpdateFrequencyInMinutes = db.lDefaultUpdateFrequencyMinutes,
                IsConfigurable = db.bConfigurable,
            };
            // With no linked role, MinimumRole keeps its default value.
            if (db.AspNetRole != null)
            {
                widgetType.MinimumRole = db.AspNetRole.Name;
            }
            return widgetType;
        }

        public WidgetType Get(int id)
        {
            // An id whose row exists but is not Active also returns null.
            return FromDb(Gateway.tblWidgetTypes.FirstOrDefault(w=>w.lStatus == (int)Domain.Enums.Objects.Status.Active && w.lWidgetTypeId == id));
        }

        public WidgetType Get(string id)
        {
            // SingleOrDefault throws InvalidOperationException if two Active rows share this
            // renderer name.
            return FromDb(Gateway.tblWidgetTypes.SingleOrDefault(w => w.lStatus == (int)Domain.Enums.Objects.Status.Active && w.sWidgetRenderer == id));
        }

        public IEnumerable<WidgetType> GetList()
        {
            // Nothing is read until the caller enumerates the returned sequence, and each row is
            // then mapped through FromDb.
            return Gateway.tblWidgetTypes.Where(w => w.lStatus == (int)Domain.Enums.Objects.Status.Active).Select(FromDb);
        }
    }
}
