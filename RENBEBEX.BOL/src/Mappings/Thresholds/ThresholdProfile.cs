/*
 * AutoMapper profile that maps VisitThreshold to ThresholdVisitRule by matching member names
 * alone.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Mappings.Thresholds
{
    public class ThresholdProfile : Profile
    {
        public ThresholdProfile()
        {
            this.CreateMap<VisitThreshold, ThresholdVisitRule>();
        }
    }
}
