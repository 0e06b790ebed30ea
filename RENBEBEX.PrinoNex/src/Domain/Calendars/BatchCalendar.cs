/*
 * Pairs a batch value of any type with the object type it belongs to.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Domain.Calendars;

public class BatchCalendar<T>
{
    public T? Batch { get; set; }
    public ObjectType ObjectType { get; set; }
}
