/*
 * Supplies the current request's parameters as a NameValueCollection of string names and values.
 */
using System.Collections.Specialized;

namespace RENBEBEX.BOL.Interfaces.Services.Infrastructure
{
	public interface IRequestParameterProvider
	{
		NameValueCollection Parameters { get; }
	}
}
