/*
 * AutoMapper profile that copies int-string KeyValuePairs; each result is built through the pair's
 * constructor because Key and Value are read-only.
 */
using AutoMapper;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Mappings
{
    public class FrameworkProfile : Profile
    {
        public FrameworkProfile()
        {
            CreateMap<KeyValuePair<int, string>, KeyValuePair<int, string>>()
               .ConstructUsing(x => new KeyValuePair<int, string>(
                   x.Key,
                   x.Value
                ));

        }
    }
}
