/*
 * One recorded data value, stored as a string, tied to its sample point, variable, sample type and
 * source, with a location and a date.
 */
using RENBEBEX.BOL.Domain.Mapping;
using System;

namespace RENBEBEX.BOL.ClientData.Data
{
    public class DataWithCoordinate
    {
        public long DataId { get; set; }
        public int SamplePointId { get; set; }
        public string Value { get; set; }
        public int VariableId { get; set; }
        public int SampleTypeId { get; set; }
        public int SourceId { get; set; }
        public Location Coordinate { get; set; }
        public DateTime Date { get; set; }
    }
}
