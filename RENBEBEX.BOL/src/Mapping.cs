/*
 * Fetches a selection's KML text from a stored procedure and returns it wrapped in double quotes
 * for use as a string literal.
 */
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
	public class Mapping : IMapping

	{ 
				private readonly ISettings _settings;

				public Mapping(ISettings settings)
				{
					_settings = settings;
				}

				public string KmlString(int selectionId, string numberDecimalSeparator)
				{
					using (var dbContext = DalManager.MP5DAL(_settings))
					{
						// Allows the procedure up to 60 seconds.
						dbContext.Database.CommandTimeout = 60;
						var sString = dbContext.sproc_WEB_Selection_KML(selectionId, numberDecimalSeparator).FirstOrDefault();
						if (sString != null)
						{
							var kmlresult = sString.KML_String;
							if (string.IsNullOrEmpty(kmlresult)) return null;
							// Inner double quotes become single quotes, keeping the wrapping
							// quotes balanced.
							kmlresult = string.Concat(@"""", kmlresult.Replace(@"""", "'"), @"""");
							return kmlresult;
						}
						return null;
					}
					} 
					
	}
}
