/*
 * Registers an AutoMapper map from ApplicationProcess to ProcessResponse that names each response
 * with the ToString result of its ProcessType.
 */
using AutoMapper;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Models.Responses.Processes;

namespace RENBEBEX.MPService.Profiles.Processes
{
    public class ProcessProfile : Profile
    {
        public ProcessProfile()
        {
            CreateMap<ApplicationProcess, ProcessResponse>()
                .ForMember(d => d.Name, o => o.MapFrom(s => s.ProcessType.ToString()));
        }
    }
}
