/*
 * Registers one AutoMapper map from DatabaseDetails to DatabaseDetailsResponse, relying on
 * convention to copy same-named members.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.PrinoNex.Models.Responses.Databases;

namespace RENBEBEX.PrinoNex.Mappings.CustomForms;

public class DatabaseProfile : Profile
{
    public DatabaseProfile()
    {
        CreateMap<DatabaseDetails, DatabaseDetailsResponse>();
    }
}
