/*
 * Registers the shared result-to-domain mappings; the inherited prefix stripping lets prefixed
 * result members match domain members by name.
 */
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Options;

namespace RENBEBEX.DAL.Repositories.Mappings {    
    public class GenericProfile : BaseAlriViobaseProfile {
        public GenericProfile() {
            // Objects
            CreateMap<EntityNamePairResult, EntityNamePair>();
            CreateMap<OrderedItemResult, OrderedItem>();

            // ConvertUsing replaces the whole conversion, so an option with Id 3 and Name "Kg"
            // becomes the pair (3, "Kg").
            CreateMap<ObjectOptionResult, System.Collections.Generic.KeyValuePair<int, string>>()
                .ConvertUsing(s => new System.Collections.Generic.KeyValuePair<int, string>(s.Id, s.Name));
        }
    }
}
