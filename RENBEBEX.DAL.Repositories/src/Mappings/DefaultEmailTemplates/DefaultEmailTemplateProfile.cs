/*
 * Maps a default email template result to a pair keyed by its Id and holding its Default string,
 * built through ConstructUsing because KeyValuePair's Key and Value are read-only.
 */
using AutoMapper;
using RENBEBEX.DAL.Entities.Emails;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Mappings.DefaultEmailTemplates;

public class DefaultEmailTemplateProfile : BaseAlriViobaseProfile
{
    public DefaultEmailTemplateProfile()
    {
        CreateMap<DefaultEmailTemplateResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Default));
    }
}
