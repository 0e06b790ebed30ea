namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
	/// <summary>
	/// Email Account Options Test Response
	/// </summary>
	public class EmailAccountOptionsTestResponse
	{
		/// <summary>
		/// Gets or sets the outgoing message.
		/// </summary>
		public string OutgoingMessage { get; set; }

		/// <summary>
		/// Gets or sets whether the email was sent.
		/// </summary>
		public bool OutgoingSent { get; set; }

	}


}
