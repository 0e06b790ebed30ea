/*
 * Settings for a photo widget: a source number, optional object type, object id, date and document
 * id, and a dynamic flag with its type.
 */
using RENBEBEX.BOL.Domain.Enums.Dashboards.PhotoWidget;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Dashboards.PhotoWidget
{
    public class PhotoWidgetSettings
    {
        public int Source { get; set; }
        public ObjectType? ObjectType { get; set; }
        public int? Object { get; set; }
        public DateTime? Date { get; set; }
        public bool Dynamic { get; set; }
        public PhotoDynamicType DynamicType { get; set; }
        public int? Document { get; set; }
    }
}
