/*
 * One password requirement, held as a pair of strings: Rule and Text.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class PasswordRequirementsModel
    {
        public string Rule { get; set; }
        public string Text { get; set; }
    }
}
