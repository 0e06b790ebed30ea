/*
 * Registers a map that copies an int-string KeyValuePair into a new pair, because its Key and
 * Value are read-only.
 */
using System.Collections.Generic;
using AutoMapper;

namespace RENBEBEX.PrinoNex.Mappings.Objects
{
    public class FrameworkProfile : Profile
    {
        public FrameworkProfile()
        {
            CreateMap<KeyValuePair<int, string>, KeyValuePair<int, string>>()
                .ConstructUsing(x => new KeyValuePair<int, string>(x.Key, x.Value));
        }
    }
}
