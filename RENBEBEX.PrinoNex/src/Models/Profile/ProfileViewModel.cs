/*
 * Groups profile page data: personal details, home page choices as select items, whether to show
 * account details, and a group-save behaviour value.
 */
using RENBEBEX.BOL.Domain.Enums.Users;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Profile
{
    public class ProfileViewModel
    {
        public PersonalDetailsViewModel UserProfile { get; set; }
        public IEnumerable<SelectListItem> HomePages { get; set; }
        public bool ShowAccountDetails { get; set; }

        public GroupSaveBehaviourType GroupSaveBehaviour { get; set; }
    }
}
