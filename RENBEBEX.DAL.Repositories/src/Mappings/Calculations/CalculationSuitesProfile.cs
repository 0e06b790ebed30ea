using AutoMapper;
using RENBEBEX.DAL.Results.Calculations;

namespace RENBEBEX.DAL.Repositories.Mappings.Calculations
{
    /// <summary>
    /// This AutoMapper profile maps elements between the query and domain layers.
    /// </summary>
    public class CalculationSuitesProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// This AutoMapper profile maps elements between the query and domain layers.
        /// </summary>
        public CalculationSuitesProfile()
        {
            // The status column is cast straight to the Status enum, so a stored code with no
            // matching member still maps without error and carries the raw number. Members not
            // listed here rely on AutoMapper matching them by name.
            CreateMap<CalculationSuiteResult, RENBEBEX.BOL.Domain.Calculations.CalculationSuite>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lCalcSuiteID))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUsername, o => o.MapFrom(s => s.sUpdateUser))
                .ForMember(d => d.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Objects.Status)s.lStatusID))
            ;
        }
    }
}
