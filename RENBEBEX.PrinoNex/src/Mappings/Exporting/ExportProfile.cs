/*
 * Maps an export configuration to a key/value pair of its export key and name, for use as a lookup
 * entry.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Exports;

namespace RENBEBEX.PrinoNex.Mappings.Exporting {
    public class ExportProfile : Profile {
        /// <summary>
        /// ConstructUsing is needed because a KeyValuePair has no setters, so the pair must be
        /// built through its constructor.
        /// </summary>
        public ExportProfile()
        {
            // Export configuration
            CreateMap<ExportConfiguration, KeyValuePair<string, string>>().ConstructUsing(export => new KeyValuePair<string, string>(export.ExportKey, export.Name));
        }
    }
}
