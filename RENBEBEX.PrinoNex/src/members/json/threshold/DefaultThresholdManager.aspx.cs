namespace RENBEBEX.PrinoNex.members.json.threshold
{
	using System;
	using System.Web.UI;
	using RENBEBEX.BOL;
	using RENBEBEX.BOL.EF_Repositories;
	using RENBEBEX.DAL;

	public class DefaultThresholdManager : Page
	{
		/// <summary>Handles the Load event of the Page control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void Page_Load(object sender, EventArgs e)
		{
			Settings settings = new Settings();
			using (ThresholdLevelRepository thresholdLevelTypes = new ThresholdLevelRepository(settings.CurrentDatabaseID))
			{
				var returnedValues = thresholdLevelTypes.GetThresholdLevelTypes();

				Response.Write("[");
				int counter = 0;

				var json = string.Empty;
				foreach (sproc_WEB_ThresholdLevelType_Select_Result entry in returnedValues)
				{
					// Quotes and apostrophes are stripped from names so they cannot break the
					// hand-built JSON string.
					json = json + "{\"id\":\"" + entry.lThresholdLevelTypeID.ToString() + "\",\"lname\":\"" + entry.sThresholdLevelType.Replace("'", "").Replace("\"", "") + "\"},";
					counter++;
				}

				// Drops the trailing comma; skipped with no rows, so the output is an empty array.
				if (counter > 0)
				{
					json = json.Remove(json.Length - 1, 1);
				}

				Response.Write(json);
			}

			Response.Write("]");
		}
	}
}
