/*
 * AutoMapper setup that turns a usp_Database_Load_Result row into DatabaseDetails, renaming
 * columns to their domain names.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.DAL.Gateway.Results.Databases;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Databases
{
    public class DatabaseProfile : BaseAlriViobaseProfile
    {
        public DatabaseProfile()
        {
            // Version, IsCurrentVersion and State are ignored, so this map leaves them unset.
            // Description becomes DisplayName.
            this.CreateMap<usp_Database_Load_Result, DatabaseDetails>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDatabaseId))
                .ForMember(d => d.DisplayName, o => o.MapFrom(s => s.Description))
                .ForMember(d => d.Server, o => o.MapFrom(s => s.ServerName))
                .ForMember(d => d.Database, o => o.MapFrom(s => s.DatabaseName))
                .ForMember(d => d.DateUpdated, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.Version, o => o.Ignore())
                .ForMember(d => d.IsCurrentVersion, o => o.Ignore())
                .ForMember(d => d.State, o => o.Ignore())
                ;
        }
    }
}
