/*
 * Carries a user's own profile edits, and Password may be left null.
 */
using System.ComponentModel.DataAnnotations;
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Enums.Users;

namespace RENBEBEX.PrinoNex.Models.Requests.Users;

public class UserProfileRequest
{
	/// <summary>
	/// [Required] makes model validation reject a null or empty value, while the required keyword
	/// makes every object initialiser set the property.
	/// </summary>
	[Required]
	public required string FirstName { get; set; }
	[Required]
	public required string Surname { get; set; }
	[Required]
	public required string Email { get; set; }
	public string? Password { get; set; }
	public HomePage HomePage { get; set; }
	public GroupSaveBehaviourType GroupSaveBehaviour { get; set; }
}
