/*
 * Handles a GET by loading all users from the users repository, mapping them to contact response
 * objects and returning them with a 200 result.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.PrinoNex.Models.Responses.Contacts;
using Microsoft.AspNetCore.Mvc;


namespace RENBEBEX.PrinoNex.Controllers.api.Users
{
    /// <summary>
    /// The route only matches when the segment after api parses as an int.
    /// </summary>
    [Route("api/{databaseId:int}/datausers")]
    [ApiController]
    public class DataDatabaseUserApiController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IUsersRepository _usersRepository;

        public DataDatabaseUserApiController(IMapper mapper, IUsersRepository usersRepository)
        {
            _mapper = mapper;
            _usersRepository = usersRepository;
        }

        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetAllUsersAsync()
        {
            var users = await _usersRepository.GetAllUsersAsync().ConfigureAwait(false);

            // Converts the repository result into the contact response shape before it is
            // serialized.
            var usersForContactsResponse = _mapper.Map<IEnumerable<UserForContactResponse>>(users);

            return Ok(usersForContactsResponse);
        }
    }
}
