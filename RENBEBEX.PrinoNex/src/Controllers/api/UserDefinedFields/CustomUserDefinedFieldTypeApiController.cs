/*
 * Serves one GET endpoint that reads every user-defined field type from the repository. It maps
 * them to integer/string key-value pairs, which are returned as the response body.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.UserDefinedFields
{
    [ApiController]
    [Route("api/{databaseId:int}/udftypes")]
    public class CustomUserDefinedFieldTypeApiController : ControllerBase
    {
        private AutoMapper.IMapper _mapper;
        private readonly ICustomUserDefinedFieldTypeRepository _customUserDefinedFieldTypeRepository;

        public CustomUserDefinedFieldTypeApiController(ICustomUserDefinedFieldTypeRepository UDFTypeRepository, AutoMapper.IMapper mapper)
        {
            _mapper = mapper;
            _customUserDefinedFieldTypeRepository = UDFTypeRepository;
        }

        [Route("")]
        [HttpGet]
        public async Task<IActionResult> SummaryAsync()
        {
            var udfTypes = await _customUserDefinedFieldTypeRepository.GetAsync().ConfigureAwait(false);

            // Key and text for each pair come from the AutoMapper configuration for the type
            // entities, not from code in this controller.
            var result = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(udfTypes);

            return Ok(result);
        }
    }
}
