/*
 * One scatter point: numeric x and y with a date.
 */
using System;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class ScatterValues
    {
        public double X { get; set; }
        public double Y { get; set; }
        public DateTime Date { get; set; }
    }
}
