/*
 * Maps report token status and access log entries to their responses by matching member names, and
 * turns a report file into a string pair.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using RENBEBEX.PrinoNex.Models.Responses.Reporting;

namespace RENBEBEX.PrinoNex.Mappings.Reporting
{
    public class ReportingProfile : BaseDatabaseProfile
    {
        public ReportingProfile()
        {
            CreateMap<ReportTokenStatus, ReportTokenStatusResponse>();
            CreateMap<ReportAccessLog, ReportAccessLogResponse>();

            // Key is the file's Name and Value its DisplayName.
            CreateMap<ReportFile, KeyValuePair<string, string>>()
                .ConstructUsing(s => new KeyValuePair<string, string>(s.Name, s.DisplayName));
        }
    }
}
