/*
 * Returns every custom form of one database as JSON. The databaseId route value picks a repository
 * through the injected factory, and GetAllCustomForms on that repository supplies the list.
 */
namespace RENBEBEX.PrinoNex.Controllers.api
{
    using RENBEBEX.BOL.Interfaces.Repositories.Data;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;
    using System;

    [Route("api/{databaseId:int}/customforms")]
    [ApiController]
    [UnchangedCase]
    public class CustomFormApiController : ControllerBase
    {
        /// <summary>
        /// Factory keyed by database id, so each request works against the repository for the
        /// database named in its route.
        /// </summary>
        private readonly Func<int, ICustomFormsRepository> _customFormRepositoryFunc;

        public CustomFormApiController(Func<int, ICustomFormsRepository> customFormRepositoryFunc)
        {
            _customFormRepositoryFunc = customFormRepositoryFunc;
        }

        [HttpGet]
        [Route("")]
        public IActionResult GetCustomFormsForDatabase(int databaseId)
        {
            var customFormList = _customFormRepositoryFunc.Invoke(databaseId).GetAllCustomForms();
            return Ok(customFormList);
        }
    }
}
