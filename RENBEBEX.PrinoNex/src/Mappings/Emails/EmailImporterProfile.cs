/*
 * Registers AutoMapper maps from the email importer's domain reports and logs to their response
 * models, with every member matched by property name.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using RENBEBEX.PrinoNex.Models.Responses.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Selections;
using SelectionRequestReal = RENBEBEX.PrinoNex.Models.Requests.Selections.SelectionRequest;
using SelectionReal = RENBEBEX.BOL.Domain.Selections.Selection;

namespace RENBEBEX.PrinoNex.Mappings.Emails {
    /// <summary>
    /// These maps are one-way, since no map back to the domain types is created.
    /// </summary>
    public class EmailImporterProfile : Profile {
        public EmailImporterProfile()
        {
            CreateMap<BOL.Domain.Emails.IncomingEmailReport, EmailImporterIncomingEmailResponse>();
            CreateMap<BOL.Domain.Emails.EmailImporterEmailLog, EmailImporterEmailLogResponse>();
        }
    }
}
