/*
 * Combines personal details with home page dropdown items, a flag for showing account details and
 * the chosen group save behaviour.
 */
using RENBEBEX.BOL.Domain.Enums.Users;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Users
{
    public class ProfileViewModel
    {
        public PersonalDetailsViewModel UserProfile { get; set; }
        
        public IEnumerable<SelectListItem> HomePages { get; set; }

        public bool ShowAccountDetails { get; set; }

        public GroupSaveBehaviourType GroupSaveBehaviour { get; set; }
    }
}
