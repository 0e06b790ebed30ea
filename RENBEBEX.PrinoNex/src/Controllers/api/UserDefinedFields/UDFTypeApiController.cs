/*
 * Lists the available UDF types for a database-scoped route as key/value pairs. Summary loads all
 * types from the repository, and AutoMapper turns them into int/string pairs. The databaseId route
 * segment is not bound by the action.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.UserDefinedFields
{
    [ApiController]
    [Route("api/{databaseId:int}/udftypes")]
    public class UDFTypeApiController : ControllerBase
    {
        private IMapper _mapper;
        IUDFTypeRepository _udfTypeRepository;

        public UDFTypeApiController(IUDFTypeRepository UDFTypeRepository,
          IMapper mapper)
        {
            _mapper = mapper;
            _udfTypeRepository = UDFTypeRepository;
        }

        /// <summary>
        /// Returns a summary of Available for <see cref="UdfType">UDF types</see>.
        /// </summary>
        /// <returns><see cref="OkResult">HTTP response, Status: 200 (OK) or Status: 500 (Internal Server Error)</see></returns>
        [Route("")]
        [HttpGet]
        public async Task<IActionResult> Summary()
        {
            IEnumerable<UdfType> udfTypes = await _udfTypeRepository.GetUdfTypesAsync().ConfigureAwait(false);
            // The shape of each pair comes from the mapper's configuration for UdfType; an empty
            // type list maps to an empty collection returned with 200.
            var response = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(udfTypes);
            return Ok(response);
        }
    }
}
