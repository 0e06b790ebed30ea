/*
 * Maps rows from the database-load procedure result into DatabaseDetails, renaming each column to
 * the domain's property name so AutoMapper can copy it across.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.System;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings
{
    public class DatabaseProfile : BaseAlriViobaseProfile
    {
        public DatabaseProfile()
        {
            CreateMap<usp_Database_Load_Result, DatabaseDetails>()
                .ForMember(dest => dest.Id, o => o.MapFrom(src => src.ID))
                .ForMember(dest => dest.DisplayName, o => o.MapFrom(src => src.Description))
                .ForMember(dest => dest.Server, o => o.MapFrom(src => src.ServerName))
                .ForMember(dest => dest.Database, o => o.MapFrom(src => src.DatabaseName))
                .ForMember(dest => dest.DateUpdated, o => o.MapFrom(src => src.dtUpdate))
                .ForMember(dest => dest.IsWinAuth, o => o.MapFrom(src => src.IsWinAuth))
                .ForMember(dest => dest.Username, o => o.MapFrom(src => src.Username))
                .ForMember(dest => dest.Version, o => o.Ignore());
        }
    }
}
