/*
 * Builds the rules that turn two stored-procedure result rows into selection domain models. The
 * details row maps member to member by matching names. The summary row needs explicit renames from
 * its prefixed columns, plus a numeric-to-enum cast for the date type. The rules take effect once
 * this profile is constructed and loaded into the mapper configuration.
 */
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.BOL.Domain.Enums.Selections;
namespace RENBEBEX.DAL.Repositories.Mappings.Selections
{
    public class SelectionSummaryProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// C# enum casts do not check range, so an option value with no matching DateType member
        /// becomes an unnamed enum value rather than failing. Summary members not listed here fall
        /// back to name matching.
        /// </summary>
        public SelectionSummaryProfile()
        {
            // From stored procedure/raw SQL result to domain model
            CreateMap<
                usp_Selection_Details_Result,
                SelectionDetails
            >();

            // Map from sproc result to summary domain model
            CreateMap<sproc_WEB_Selection_Summary_Fast_Result, SelectionSummary>()
                .ForMember(
                    d => d.SelectionStart,
                    o => o.MapFrom(s => s.dtSelectionFrom)
                )
                .ForMember(
                    d => d.SelectionEnd,
                    o => o.MapFrom(s => s.dtSelectionTo)
                )
                .ForMember(
                    d => d.DataPoints,
                    o => o.MapFrom(s => s.iTotalDPs)
                )
                .ForMember(
                    d => d.ThresholdBreaches,
                    o => o.MapFrom(s => s.iTotalBreaches)
                )
                .ForMember(
                    d => d.SamplePointsWithData,
                    o => o.MapFrom(s => s.iSamplePointsData)
                )
                .ForMember(
                    d => d.DateType,
                    o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Selections.DateType)s.lDateTypeOption)
                )
                .ForMember(
                    d => d.UpdatedDate,
                    o => o.MapFrom(s => s.dtUpdate)
                );
        }
    }
}
