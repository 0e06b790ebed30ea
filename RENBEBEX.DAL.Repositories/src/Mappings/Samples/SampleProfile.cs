/*
 * AutoMapper profile for sample query rows: sample references and barcodes become id/text pairs,
 * and full sample rows become Sample domain objects. Nullable columns are given defaults during
 * mapping, and the five user-defined text columns become numbered pairs.
 */
using RENBEBEX.BOL.Domain.Samples;
using RENBEBEX.DAL.Results.SampleReferences;
using RENBEBEX.DAL.Results.Samples;

namespace RENBEBEX.DAL.Repositories.Mappings.Samples;

public class SampleProfile : BaseAlriViobaseProfile
{
    public SampleProfile()
    {
        // The pair is built directly from id and reference, so no member mapping applies.
        CreateMap<SampleRefResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lSampleId, s.sSampleRef));

        CreateMap<SampleResult, Sample>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSampleId))
            .ForMember(d => d.DataSourceId, o => o.MapFrom(s => s.lSourceId))
            .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
            .ForMember(d => d.HasBeenReported,
                o => o.MapFrom(s => s.bReported.GetValueOrDefault(false)))
            .ForMember(d => d.AnalysedOn, o => o.MapFrom(s => s.dtAnalysis))
            .ForMember(d => d.SampleReceivedOn, o => o.MapFrom(s => s.dtSampleReceived))
            .ForMember(d => d.SampleTakenOn, o => o.MapFrom(s => s.dtSampleTaken))
            .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserId.GetValueOrDefault()))
            .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate.GetValueOrDefault()))
            .ForMember(d => d.SampleReference, o => o.MapFrom(s => s.sSampleRef))
            .ForMember(d => d.UpdateUsername, o => o.MapFrom(s => s.sUpdateUser))
            .ForMember(d => d.UserDefinedValues, o =>
            {
                // Fills the Sample's existing list instead of replacing it.
                o.UseDestinationValue();
                // Always five entries keyed 1–5 from sUDF1–sUDF5, nulls included.
                o.MapFrom((s, _) => new List<KeyValuePair<int, string>>
                {
                    new(1, s.sUDF1), new(2, s.sUDF2), new(3, s.sUDF3), new(4, s.sUDF4), new(5, s.sUDF5)
                });
            });

        // Barcode rows map to (barcode id, barcode text) pairs, built the same way as the
        // reference pairs.
        CreateMap<SampleBarcodeResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lSample_BarcodeId, s.sBarcode));
    }
}
