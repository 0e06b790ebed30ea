namespace RENBEBEX.PrinoNex.Models.Requests.Users;

public class ValidateUsernameRequest
{
	public string Name { get; set; } = string.Empty;

	/// <summary>
	/// Null if adding a new user
	/// </summary>
	public Guid? UserId { get; set; }
}
