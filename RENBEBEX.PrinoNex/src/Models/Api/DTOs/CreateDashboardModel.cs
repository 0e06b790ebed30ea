/*
 * Name for a new dashboard; Required rejects null, empty or whitespace-only names with the
 * DashboardNameRequired resource message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class CreateDashboardModel
    {
        [Required(ErrorMessageResourceType = typeof(App_GlobalResources.String),
           ErrorMessageResourceName = "DashboardNameRequired")]
        public string Name { get; set; }
    }
}
