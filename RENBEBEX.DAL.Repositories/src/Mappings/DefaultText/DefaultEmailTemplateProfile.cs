/*
 * Registers an AutoMapper map that turns a DefaultEmailTemplateResult into an integer-string pair,
 * built through the constructor from its Id as key and its Default as value.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.DefaultText;

namespace RENBEBEX.DAL.Repositories.Mappings.DefaultText
{
    public class DefaultEmailTemplateProfile : BaseAlriViobaseProfile
    {
        public DefaultEmailTemplateProfile()
        {
            CreateMap<DefaultEmailTemplateResult, KeyValuePair<Int32, String>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Default));
        }
    }
}
