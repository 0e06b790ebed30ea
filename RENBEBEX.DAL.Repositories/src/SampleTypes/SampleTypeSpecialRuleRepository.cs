/*
 * Lists sample type special rules as id and name pairs. Rows from the context's special-rule query
 * are ordered by rule name and then mapped with AutoMapper into KeyValuePair values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using AutoMapper;

namespace RENBEBEX.DAL.Repositories.SampleTypes
{
    public class SampleTypeSpecialRuleRepository : BaseRepository, ISampleTypeSpecialRuleRepository
    {
        private readonly IMapper _mapper;

        public SampleTypeSpecialRuleRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Ordering happens before mapping, so the resulting pairs keep the rule-name
                // order.
                var sampleTypeSpecialRules = Context.GetSampleTypeSpecialRules().OrderBy(x => x.sSampleTypeSpecialRule);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(sampleTypeSpecialRules);
            });
        }
    }
}
