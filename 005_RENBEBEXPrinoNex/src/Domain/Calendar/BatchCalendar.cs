using System;

namespace RENBEBEX.PrinoNex.Domain.Calendar
{
    public class BatchCalendar<T>
    {
        /// <summary>
        /// Batch Object
        /// </summary>
        public T Batch { get; set; }

        public RENBEBEX.BOL.ObjectType ObjectType { get; set; }
    }
}
