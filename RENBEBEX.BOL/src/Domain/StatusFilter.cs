/*
 * Packs four status flags into a bit mask and unpacks them again: Active is 1, Deleted 2, Archived
 * 4 and Unapproved 8.
 */
namespace RENBEBEX.BOL.Domain
{
    public class StatusFilter
    {
        public bool Active { get; set; }

        public bool Deleted { get; set; }

        public bool Archived { get; set; }

        public bool Unapproved { get; set; }

        public int ToInt()
        {
            // Each flag adds its own bit. For example, Active and Archived give 1 + 4 = 5.
            return (Active ? 1 : 0) + (Deleted ? 2 : 0) + (Archived ? 4 : 0) + (Unapproved ? 8 : 0);
        }

        public static StatusFilter FromInt(int statusFilterId)
        {
            // Bits above 8 are ignored. FromInt(21), which is 16 + 4 + 1, yields Active and
            // Archived, and ToInt then returns 5.
            return new StatusFilter
            {
                Active = (statusFilterId & 1) == 1,
                Deleted = (statusFilterId & 2) == 2,
                Archived = (statusFilterId & 4) == 4,
                Unapproved = (statusFilterId & 8) == 8
            };
        }
    }
}
