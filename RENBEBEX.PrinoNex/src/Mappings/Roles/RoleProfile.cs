/*
 * Registers an AutoMapper map that turns a role into a Guid Id to Name pair, built by the pair's
 * constructor.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.PrinoNex.Mappings.Roles
{
    public class RoleProfile : Profile
    {
        public RoleProfile()
        {
            CreateMap<Role, KeyValuePair<Guid, string>>()
                .ConstructUsing(role => new KeyValuePair<Guid, string>(role.Id, role.Name));

        }
    }
}
