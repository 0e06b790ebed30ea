/*
 * Carries what a new table widget needs; Name is marked required, so an object initializer that
 * leaves it out does not compile, while the other members take their defaults.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.TableBuilders
{
    public class AddTableWidgetRequest
    {
        public required string Name { get; set; }

        public int TableBuilderId { get; set; }

        public long ObjectId { get; set; }

        public int? SummaryTableBuilderId { get; set; }

        public int? InterimTableBuilderId { get; set; }

        public long RootObjectId { get; set; }

        public ObjectType ObjectType { get; set; }
    }
}
