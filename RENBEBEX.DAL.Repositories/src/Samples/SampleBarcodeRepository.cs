/*
 * Reads, adds and removes the barcodes of a sample, each through one context call inside
 * AsyncHelper.Async, with reads mapped to int and string pairs.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;
using RENBEBEX.DAL.Results.Samples;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Samples
{
    /// <summary>
    /// Repository layer for dealing with <see cref="BOL.Domain.Samples"/>.
    /// </summary>
    public class SampleBarcodeRepository : BaseRepository, ISampleBarcodeRepository
    {
        #region Private Properties

        /// <summary>
        /// Used only by GetForAsync to turn barcode rows into KeyValuePair&lt;int, string&gt;
        /// items.
        /// </summary>
        private readonly IMapper _mapper;

        #endregion Private Properties

        #region Constructor

        /// <summary>
        /// Constructor for <see cref="SampleBarcodeRepository"/> class.
        /// </summary>
        /// <param name="lazyContext"></param>
        /// <param name="mapper"></param>
        public SampleBarcodeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        #endregion Constructor

        #region Public Methods
        public Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int sampleId)
        {
            return AsyncHelper.Async<IEnumerable<KeyValuePair<int, string>>>(() =>
            {
                var results = Context.GetSampleBarcodes(sampleId);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }
        /// <summary>
        /// Removes one barcode by its own id rather than by sample, so the caller needs the barcode
        /// id, not the sample id.
        /// </summary>
        public Task RemoveAsync(int sampleBarcodeId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveSampleBarcode(sampleBarcodeId);
            });
        }
        /// <summary>
        /// Adding identifies the sample by its reference string, unlike GetForAsync which takes the
        /// numeric sample id; the barcode text is passed through unchanged.
        /// </summary>
        public Task AddAsync(string sampleReference, string barcode)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddSampleBarcode(sampleReference, barcode);
            });
        }
        #endregion Public Methods
    }
}
