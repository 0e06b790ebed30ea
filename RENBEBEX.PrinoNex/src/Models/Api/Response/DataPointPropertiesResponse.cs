/*
 * Pairs one DatumHistory with a sequence of long keys mapped to DateTime values; both are settable
 * and stay null until assigned.
 */
using RENBEBEX.BOL.Domain.Data;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class DataPointPropertiesResponse
    {
        public DatumHistory DataPoint { get; set; }
        public IEnumerable<KeyValuePair<long, DateTime>> DataHistories { get; set; }
    }
}
