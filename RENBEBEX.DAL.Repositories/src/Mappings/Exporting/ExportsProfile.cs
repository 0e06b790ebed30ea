/*
 * Maps a custom export database result onto an ExportConfiguration, mostly copying renamed fields
 * one to one. Two target values are derived instead: which rows the export covers comes from a
 * single limit character, and the output format comes from the application flag and file
 * extension.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using ExportParameterType = RENBEBEX.BOL.Domain.Exports.ExportParameterType;
namespace RENBEBEX.DAL.Repositories.Mappings.Exporting
{
	public class ExportsProfile : BaseAlriViobaseProfile
	{
		public ExportsProfile()
		{
			// db is the class being mapped from
			// domain is the class being mapped to

			this.CreateMap<RENBEBEX.DAL.Results.Exporting.CustomExportResult, ExportConfiguration>()
				.ForMember(d => d.DoubleQuoteToken, o => o.MapFrom(s => s.sDoubleQuote))
				.ForMember(d => d.ExportParameters, o => o.MapFrom<ExportParameterType>((s, _) => 
				{
					// The limit character selects the rows: 'O' gives all, 'V' gives visible and
					// 'H' gives highlighted; any other character throws, so the mapping fails
					// instead of falling back to a default.
					return s.sLimitChar switch
					{
						'O' => ExportParameterType.ALL,
						'V' => ExportParameterType.VISIBLE,
						'H' => ExportParameterType.HIGHLIGHTED,
						// in case we ever add more
						_ => throw new NotImplementedException($"{s.sLimitChar} is missing from the mapping profile"),
					};
				}))
				.ForMember(d => d.FileExtension, o => o.MapFrom(s => s.sExportExtension))
				.ForMember(d => d.Format, o => o.MapFrom<FormatType>((s, _) => 
				{
					// The application flag is checked first, with null counting as false; only
					// then is the extension compared case-insensitively. For example, a null flag
					// with extension "Mpr" yields MPREXCEL.
					if (s.bOutputToApplication.GetValueOrDefault())
						return FormatType.APPLICATION;
					else if (s.sExportExtension.ToUpperInvariant() == "MPR")
						return FormatType.MPREXCEL;
					else
						return FormatType.DEFAULT;
				}))
				.ForMember(d => d.Id, o => o.MapFrom(s => s.lCustomExportID))
				.ForMember(d => d.Name, o => o.MapFrom(s => s.sExportName))
				.ForMember(d => d.OutputApplication, o => o.MapFrom(s => s.bOutputToApplication))
				.ForMember(d => d.UpdateHeaderNames, o => o.MapFrom(s => s.bAllowOptionsHeaderOverride));
		}
	}
}
