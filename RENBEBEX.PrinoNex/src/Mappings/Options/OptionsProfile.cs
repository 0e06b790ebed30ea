/*
 * Registers AutoMapper type maps between the settings models: for most option groups, one map
 * turns an incoming request model into its domain object for saving, and a second turns the domain
 * object into a response model for reading. Every map except the email account request map relies
 * on AutoMapper's convention of copying members whose names match. Adding or renaming a member on
 * one side therefore drops it quietly unless the other side matches. All maps are declared in the
 * constructor, so they exist only once AutoMapper builds its configuration from this profile.
 */
using System;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Net.Http.Headers;

namespace RENBEBEX.PrinoNex.Mappings.Options
{
    /// <summary>
    /// Settings screens map both ways: request to domain when saving, domain to response when
    /// reading.
    /// </summary>
    public class OptionsProfile : Profile
    {

        /// <summary>
        /// Each CreateMap call covers one direction only, so the reverse direction needs its own
        /// call, which is why most option groups appear twice here.
        /// </summary>
        public OptionsProfile()
        {
            #region Data Options
            // Inbound map: request members whose names match domain members are copied. Domain
            // members with no matching request member are not assigned, so they keep what the
            // destination already holds, or the defaults of a new object.
            CreateMap<Models.Requests.Options.DataOptionsRequest, BOL.Domain.Options.DataOptions>();

            // Outbound map: only members present on the response get filled, so domain members
            // with no response counterpart are not sent back to the caller.
            CreateMap<BOL.Domain.Options.DataOptions, Models.Responses.Options.DataOptionsResponse>();
            #endregion

            #region Calculator Options
            CreateMap<Models.Requests.Options.CalculatorOptionsRequest, BOL.Domain.Options.CalculatorOptions>();

            CreateMap<BOL.Domain.Options.CalculatorOptions, Models.Responses.Options.CalculatorOptionsResponse>();
            #endregion

            #region Data Entry Options
            CreateMap<Models.Requests.Options.DataEntryOptionsRequest, BOL.Domain.Options.DataEntryOptions>();

            CreateMap<BOL.Domain.Options.DataEntryOptions, Models.Responses.Options.DataEntryOptionsResponse>();
            #endregion

            #region Email Account Options
            // Email account options are read through this outbound map, while the matching inbound
            // map, with its fixed location and ignored incoming members, is declared further down
            // under another region.
            CreateMap<BOL.Domain.Options.EmailAccountOptions, Models.Responses.Options.EmailAccountOptionsResponse>();
            #endregion

            #region Email Alert Options
            CreateMap<Models.Requests.Options.EmailAlertOptionsRequest, BOL.Domain.Options.EmailAlertOptions>();

            CreateMap<BOL.Domain.Options.EmailAlertOptions, Models.Responses.Options.EmailAlertOptionsResponse>();
            #endregion

            #region Field Options
            CreateMap<Models.Requests.Options.FieldOptionsRequest, BOL.Domain.Options.FieldOptions>();

            CreateMap<BOL.Domain.Options.FieldOptions, Models.Responses.Options.FieldOptionsResponse>();
            #endregion

            #region Graphing Options
            CreateMap<Models.Requests.Options.GraphingOptionsRequest, BOL.Domain.Options.GraphingOptions>();

            CreateMap<BOL.Domain.Options.GraphingOptions, Models.Responses.Options.GraphingOptionsResponse>();
            #endregion

            #region Import Options
            CreateMap<Models.Requests.Options.ImportProcessorOptionsRequest, BOL.Domain.Options.ImportProcessorOptions>();

            CreateMap<BOL.Domain.Options.ImportProcessorOptions, Models.Responses.Options.ImportProcessorOptionsResponse>();
            #endregion

            #region Mapping Options
            CreateMap<Models.Requests.Options.MappingOptionsRequest, BOL.Domain.Options.MappingOptions>();

            CreateMap<BOL.Domain.Options.MappingOptions, Models.Responses.Options.MappingOptionsResponse>();
            #endregion

            #region Monitoring Schedule Options
            CreateMap<Models.Requests.Options.MonitoringScheduleOptionsRequest, BOL.Domain.Options.MonitoringScheduleOptions>();

            CreateMap<BOL.Domain.Options.MonitoringScheduleOptions, Models.Responses.Options.MonitoringScheduleOptionsResponse>();
            #endregion

            #region Object Options
            CreateMap<Models.Requests.Options.ObjectOptionsRequest, BOL.Domain.Options.ObjectOptions>();

            CreateMap<BOL.Domain.Options.ObjectOptions, Models.Responses.Options.ObjectOptionsResponse>();

            // Access options get their own pair of maps, separate from ObjectOptions. AutoMapper
            // uses this pair for these types wherever they are mapped, including as members of
            // other mapped types.
            CreateMap<Models.Requests.Options.ObjectAccessOptionsRequest, BOL.Domain.Options.ObjectAccessOptions>();

            CreateMap<BOL.Domain.Options.ObjectAccessOptions, Models.Responses.Options.ObjectAccessOptionsResponse>();
            #endregion

            #region Reporting Options
            CreateMap<Models.Requests.Options.ReportingOptionsRequest, BOL.Domain.Options.ReportingOptions>();

            CreateMap<BOL.Domain.Options.ReportingOptions, Models.Responses.Options.ReportingOptionsResponse>();
            #endregion

            #region Import File Options
            // Email alert settings are stored under the fixed location "EmailAlerts" whatever the
            // request holds. The incoming server, protocol, port, remove-from-server and
            // download-from members are never taken from the request, so mapping onto an existing
            // object keeps their values.
            CreateMap<Models.Requests.Options.EmailAccountOptionsRequest, BOL.Domain.Options.EmailAccountOptions>()
                .ForMember(d => d.SettingsLocation, o => o.MapFrom(s => "EmailAlerts"))
                .ForMember(d => d.IncomingServer, o => o.Ignore())
                .ForMember(d => d.IncomingProtocol, o => o.Ignore())
                .ForMember(d => d.IncomingPort, o => o.Ignore())
                .ForMember(d => d.RemoveFromServer, o => o.Ignore())
                .ForMember(d => d.DownloadFrom, o => o.Ignore());
            #endregion

            #region Threshold Options
            // Threshold options follow the same two-way convention mapping, so request and
            // response members must keep the domain member names to be carried across.
            CreateMap<Models.Requests.Options.ThresholdOptionsRequest, BOL.Domain.Options.ThresholdOptions>();

            CreateMap<BOL.Domain.Options.ThresholdOptions, Models.Responses.Options.ThresholdOptionsResponse>();
            #endregion

            #region Variable Options
            // Variable options have only an outbound map in this profile, so no request shape is
            // mapped onto them here.
            CreateMap<BOL.Domain.Options.VariableOptions, Models.Responses.Options.VariableOptionsResponse>();
            #endregion
        }
    }
}
