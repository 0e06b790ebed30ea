/*
 * Sets up AutoMapper maps from the Database domain entity to list-item and detail responses, and
 * from a save request back to a Database. The outbound maps rename fields or compute them from the
 * entity. The inbound map builds the entity through its constructor and skips the listed members
 * during member mapping.
 */
using AutoMapper;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Models.Response.Databases;
using RENBEBEX.MPService.Models.Requests.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;

namespace RENBEBEX.MPService.Profiles.Databases
{
    public class DatabaseProfile : Profile
    {
        public DatabaseProfile() : base()
        {
            CreateMap<Database, DatabaseItemResponse>()
                .ForMember(d => d.Name, o => o.MapFrom(
                    (s, d) => {
                        // Name is the entity's ToString() plus the friendly name in parentheses
                        // when present; a friendly name of "Sales" gives ToString() + " (Sales)",
                        // while null or empty adds nothing.
                        string str = s.FriendlyName;
                        if (!string.IsNullOrEmpty(str)) 
                              str = " (" + str + ")";
                        return s.ToString() + str;
                    }

                ))
                .ForMember(d => d.Linked, o => o.MapFrom(s => s.GatewayId != null))
                .ForMember(d => d.LinkedDatabases, o => {
                    // Maps into the destination's existing LinkedDatabases collection instead of
                    // assigning a new one.
                    o.UseDestinationValue();
                    o.MapFrom(s => s.LinkedDatabases);
                });

            // IsCurrentVersion and State are ignored, so they keep their default values after
            // mapping.
            CreateMap<Database, DatabaseResponse>()
                .ForMember(d => d.IsCurrentVersion, o => o.Ignore())
                .ForMember(d => d.State, o => o.Ignore())
                .ForMember(d => d.IsWinAuth, o => o.MapFrom(s => s.UseWinAuth))
                .ForMember(d => d.Database, o => o.MapFrom(s => s.DatabaseName))
                .ForMember(d => d.DisplayName, o => o.MapFrom(s => s.FriendlyName));

            // A request without an Id gives id 0, and the type is always DatabaseType.None;
            // ignoring UseWinAuth and DatabaseType keeps member mapping from overwriting what the
            // constructor set.
            CreateMap<SaveDatabaseRequest, Database>()
                .ConstructUsing(s => new Database(s.Id.GetValueOrDefault(), DatabaseType.None, s.Server, s.Database, s.IsWinAuth, s.Username, s.Password))
                .ForMember(d => d.FriendlyName, o => o.MapFrom(s => s.DisplayName))
                .ForMember(d => d.UseWinAuth, o => o.Ignore())
                .ForMember(d => d.Version, o => o.Ignore())
                .ForMember(d => d.DatabaseType, o => o.Ignore())
                .ForMember(d => d.LinkedDatabases, o => o.Ignore())
                .ForMember(d => d.ConnectionState, o => o.Ignore())
                .ForMember(d => d.ErrorMessage, o => o.Ignore())
                .ForMember(d => d.InternalId, o => o.Ignore())
                .ForMember(d => d.GatewayId, o => o.Ignore())
                .ForMember(d => d.Processes, o => o.Ignore())
                .ForMember(d => d.Importers, o => o.Ignore());
        }
    }
}
