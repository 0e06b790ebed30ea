/*
 * Plain holder for a point's X, Y and Z values as doubles.
 */
using System;

namespace RENBEBEX.BOL.ClientData
{
    public class Coordinate
    {
        public Double X { get; set; }
        public Double Y { get; set; }
        public Double Z { get; set; }
    }
}
