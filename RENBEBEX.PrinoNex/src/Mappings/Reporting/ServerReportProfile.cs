/*
 * Maps a ServerReport to its response by matching member names, and to a string pair.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.PrinoNex.Models.Responses.Reporting;

namespace RENBEBEX.PrinoNex.Mappings.Reporting
{
    public class ServerReportProfile : BaseDatabaseProfile
    {
        public ServerReportProfile()
        {
            CreateMap<ServerReport, ServerReportResponse>();

            // ReportName fills both the Key and the Value of the pair.
            CreateMap<ServerReport, KeyValuePair<string, string>>()
                .ConstructUsing(s => new KeyValuePair<string, string>(s.ReportName, s.ReportName));
        }
    }
}
