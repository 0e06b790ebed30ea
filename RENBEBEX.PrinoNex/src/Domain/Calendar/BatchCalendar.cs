using System;

namespace RENBEBEX.PrinoNex.Domain.Calendar
{
    public class BatchCalendar<T>
    {
        /// <summary>
        /// Batch Object
        /// </summary>
        public T Batch { get; set; }

        /// <summary>
        /// Records what kind of object Batch holds, which the type argument T alone does not say.
        /// </summary>
        public RENBEBEX.BOL.Domain.Enums.Objects.ObjectType ObjectType { get; set; }
    }
}
