/*
 * Registers an AutoMapper map from the tblUser row to DatabaseUser and, through ReverseMap, back
 * again. Only the key is renamed, from lUserID to Id, and other members are matched by name. The
 * preference, permission and login-state members listed below are excluded, so this map never
 * fills them from the row.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Entities.Users;

namespace RENBEBEX.DAL.Repositories.Mappings.Users;

public class UserProfile : BaseAlriViobaseProfile
{
    public UserProfile()
    {
        // Because these members are ignored, they keep their default or existing value after
        // mapping, and AutoMapper's configuration validation does not report them as unmapped. Any
        // value they need has to come from code outside this map.
        CreateMap<tblUser, DatabaseUser>()
            .ForMember(
                d => d.Id,
                o => o.MapFrom(s => s.lUserID))
            //User Preferences
            .ForMember
            (
                d => d.ExplorerSelect,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.LongNames,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.ShowDatabase,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.CurrentSiteID,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.DefaultDecimalPlaces,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.ListEffect,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.LocaleID,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.IsDeleted,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.RunFast,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.GatewayUserID,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.Permissions,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.DBLoginName,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.DBUserName,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.AnonymousUser,
                o => o.Ignore()
            )
            .ForMember
            (
                d => d.LoggedIn,
                o => o.Ignore()
            )
            .ReverseMap();
    }
}
