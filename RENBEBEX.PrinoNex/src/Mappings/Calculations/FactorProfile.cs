/*
 * Registers AutoMapper conversions for factors and their grids in both directions. API models
 * carry a grid cell as a bare nullable double. Outgoing cells expose only CellValue, and incoming
 * values become new cells, so a cell's error state is not sent out or read back in.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;

namespace RENBEBEX.PrinoNex.Mappings.Calculations
{
    public class FactorProfile : Profile
    {
        public FactorProfile()
        {
            CreateMap<FactorRequest, Factor>();
            CreateMap<Factor, FactorResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse()
                {
                    Date = s.UpdateDate, 
                    UserId = s.UpdateUserId,    
                    UserName = s.UpdateUsername
                }));

            // Factor Grids
            CreateMap<FactorGrid, FactorGridResponse>();
            CreateMap<FactorGridRow, FactorGridRowResponse>();
            CreateMap<FactorGridCell, double?>().ConvertUsing(s => s.CellValue); // Maps the Factor Grid Cell directly to the underlinig value
            CreateMap<FactorGridRequest, FactorGrid>();

            // Every incoming cell starts with Error set to None, whatever value it carries.
            CreateMap<double?, FactorGridCell>().ConvertUsing(s => new FactorGridCell() { CellValue = s, Error = CellValueError.None });
            CreateMap<FactorGridRowRequest, FactorGridRow>();
        }
    }
}
