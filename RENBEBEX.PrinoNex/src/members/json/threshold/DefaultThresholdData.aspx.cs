/*
 * Answers grid requests for threshold rules with JSON text built by hand, in one of two modes
 * chosen by the "choose" query value. Both modes build a Threshold from the same query values and
 * ask it for the rule's variables. The column mode emits one sample-point column and then a LOWER
 * and an UPPER column per variable. The data mode emits one row per sample point, whose keys
 * "namevarNLOWER", "namevarNUPPER" and so on match the datafields of those columns, with cells
 * read from a string matrix supplied by the Threshold. In each list the last element is written
 * separately so that no trailing comma is produced. Any other "choose" value makes Page_Load write
 * nothing.
 */
namespace RENBEBEX.PrinoNex.members.json.threshold
{
	using System;
	using System.Globalization;
	using System.Web;
	using System.Web.UI;
	using RENBEBEX.BOL;
	using RENBEBEX.BOL.ClientData.SitesSamplePoints;
	using RENBEBEX.BOL.ClientData.Variables;
	using RENBEBEX.BOL.Exceptions;
	using RENBEBEX.BOL.Interfaces;

	/// <summary>
	/// The page has no fields, so each request rebuilds its Threshold from the query string alone.
	/// </summary>
	public class DefaultThresholdData : Page
	{
		/// <summary>
		/// Called when [page load].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected void Page_Load(object sender, EventArgs e)
		{
			// Create a settings object.
			ISettings settings = new Settings();

			// Get parameters from query string.
			string choose = Request.QueryString["choose"];
			// Both modes convert this value with Convert.ToInt32, so a missing value becomes 0,
			// while non-numeric text throws.
			string strLevelType = Request.QueryString["thresholdleveltype"];
			// Both modes read this with int.Parse, so a missing or non-numeric value throws and is
			// not caught by either mode.
			string strIDGridType = Request.QueryString["lThresholdGridIDCP"];
			// In column mode this is int.Parse'd, but in data mode a failed conversion falls back
			// to 0.
			string strIdRule = Request.QueryString["plThresholdRuleID"];

			// Generate columns for control panel grid
			if (choose == "realcolumns2CONTROLPANEL")
			{
				// Only TooMuchDataException is handled, and parse errors in the constructor
				// arguments pass through.
				try
				{
					Threshold threshold = new Threshold
					(
						settings,
						int.Parse(strIDGridType, CultureInfo.InvariantCulture),
						int.Parse(strIdRule, CultureInfo.InvariantCulture),
						Convert.ToInt32(strLevelType, CultureInfo.InvariantCulture),
						true
					);

					// The order of this list fixes the N in every "namevarN" name, so the data
					// mode must read the same order for keys to line up.
					var variables = threshold.GetVariablesForThresholdRule();

					// An empty variable list yields just "[]".
					Response.Write("[");
					if (variables.Count > 0)
					{
						// The fixed first column's datafield "namesamplepoint" is the key each
						// data row uses for the sample point's name.
						Response.Write("{\"name\":\"namesamplepoint\",\"type\":\"string\",\"text\":\"Sample Point Name\", \"datafield\":\"namesamplepoint\",\"width\":\"300\", \"align\":\"center\"},");
						// Covers every variable except the last, so each written object can end
						// with a comma. With one variable this loop does not run.
						for (int i = 0; i <= variables.Count - 2; i++)
						{
							Variable v = variables[i];
							var varname = v.sShortName;
							
							var unit = v.sUnit;
							
							// Add units only if they is one
							var columnText = (!string.IsNullOrEmpty(unit)) ? $"{varname} ({unit})" : varname;
							
							// The width grows by 9 per character plus 100; for example, "Temp (C)"
							// has 8 characters, giving 8*9+100 = 172.
							var columnTextLen = columnText.Length * 9 + 100;

							// lower first
							Response.Write("{\"name\":\"namevar" + Server.HtmlEncode(i.ToString(CultureInfo.InvariantCulture)) + "LOWER\",\"type\":\"string\",\"text\":\"" + Server.HtmlEncode(columnText) + " LOWER\",\"datafield\":\"namevar" + Server.HtmlEncode(i.ToString(CultureInfo.InvariantCulture)) + "LOWER\",\"width\":\"" + Convert.ToString(columnTextLen, CultureInfo.InvariantCulture) + "\", \"align\":\"center\", \"pinned\":\"false\"},");

							// upper second
							Response.Write("{\"name\":\"namevar" + Server.HtmlEncode(i.ToString(CultureInfo.InvariantCulture)) + "UPPER\",\"type\":\"string\",\"text\":\"" + Server.HtmlEncode(columnText) + " UPPER\",\"datafield\":\"namevar" + Server.HtmlEncode(i.ToString(CultureInfo.InvariantCulture)) + "UPPER\",\"width\":\"" + Convert.ToString(columnTextLen, CultureInfo.InvariantCulture) + "\", \"align\":\"center\", \"pinned\":\"false\"},");
						}

						// The last variable is written outside the loop so its UPPER object closes
						// without a comma before "]".
						Variable lastVar = variables[variables.Count - 1];
						var lastVarName = lastVar.sShortName;
						
						var lastUnit = lastVar.sUnit;

						// Add units only if they is one
						var lastVarText = (!string.IsNullOrEmpty(lastUnit)) ? $"{lastVarName} ({lastUnit})" : lastVarName;

						// The last column uses 8 per character, so "Temp (C)" here gives 8*8+100 =
						// 164, not 172.
						var lastVarTextLen = lastVarText.Length * 8 + 100;

						// lower first
						Response.Write("{\"name\":\"namevar" + Server.HtmlEncode((variables.Count - 1).ToString(CultureInfo.InvariantCulture)) + "LOWER\",\"type\":\"string\",\"text\":\"" + Server.HtmlEncode(lastVarText) + " LOWER\",\"datafield\":\"namevar" + Server.HtmlEncode((variables.Count - 1).ToString(CultureInfo.InvariantCulture)) + "LOWER\",\"width\":\"" + Convert.ToString(lastVarTextLen, CultureInfo.InvariantCulture) + "\", \"align\":\"center\", \"pinned\":\"false\"},");

						// upper second
						Response.Write("{\"name\":\"namevar" + Server.HtmlEncode((variables.Count - 1).ToString(CultureInfo.InvariantCulture)) + "UPPER\",\"type\":\"string\",\"text\":\"" + Server.HtmlEncode(lastVarText) + " UPPER\",\"datafield\":\"namevar" + Server.HtmlEncode((variables.Count - 1).ToString(CultureInfo.InvariantCulture)) + "UPPER\",\"width\":\"" + Convert.ToString(lastVarTextLen, CultureInfo.InvariantCulture) + "\", \"align\":\"center\", \"pinned\":\"false\"}");
					}

					Response.Write("]");
				}
				catch (TooMuchDataException)
				{
					// Only the status is set in this case, and no JSON body is written by this
					// handler.
					Response.StatusCode = 500;
				}
			}

			// Generate data for control panel
			if (choose == "realdata2CONTROLPANEL")
			{
				// Unlike column mode, a bad or missing rule id is turned into 0 here instead of
				// throwing.
				int variableID;
				try
				{
					variableID = Convert.ToInt32(strIdRule, CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					variableID = 0;
				}

				// The final argument is false here, whereas column mode passes true.
				Threshold th2 = new Threshold
				(
					settings,
					int.Parse(strIDGridType, CultureInfo.InvariantCulture),
					variableID,
					Convert.ToInt32(strLevelType, CultureInfo.InvariantCulture),
					false
				);

				// The row count of the output equals this list's count, and each row's "id" is its
				// index in it.
				var samplePoints = th2.GetSamplePointsForThresholdRule();
				int numberOfSamplePoints = samplePoints.Count;
				// Must return variables in the same order as in column mode, because the key
				// suffix N is the variable's index.
				var variables = th2.GetVariablesForThresholdRule();
				int numberOfVariables = variables.Count;

				// Per row i and variable j, the cells used are [i, j + V*k], where V is the
				// variable count. Here k = 0..7 gives lower, upper, sample point id, level id,
				// instance id, name, action and comment, except that the variable id sits at [i +
				// sample point count, j]. For example, with V = 3 and j = 1, upper is column 4 and
				// comment is column 22.
				string[,] values = th2.GiveMeMatrixData();
				// Reused for each UPPER value, holding either "" or the reformatted number.
				string val = string.Empty;

				Response.Write("[");
				// If either list is empty, no rows are written and the response is "[]".
				if (numberOfSamplePoints > 0 & numberOfVariables > 0)
				{
					// Writes all rows but the last, each ending in "},"; the final row follows
					// after the loop, without the comma.
					for (int i = 0; i <= numberOfSamplePoints - 2; i++)
					{
						SamplePoint sp = samplePoints[i];

						Response.Write("{");

						// id is a field required by the jqxgrid, it must be unique
						Response.Write("\"id\": \"" + i.ToString() + "\",");

						// The name is HTML-encoded first, then backslashes are doubled before
						// quotes are escaped, so that the added backslashes are not doubled again.
						// Line breaks are dropped so the JSON string stays on one line.
						string strsamplepoint = Server.HtmlEncode(sp.sSiteLongName);
						strsamplepoint = strsamplepoint.Replace("\\", "\\\\");
						strsamplepoint = strsamplepoint.Replace("\"", "\\\"");
						strsamplepoint = strsamplepoint.Replace("\r", "").Replace("\n", "");

						Response.Write("\"namesamplepoint\": \"" + strsamplepoint + "\",");
						// Every variable but the last ends its group of keys with a comma, because
						// the next variable's keys follow on the same object.
						for (int j = 0; j <= numberOfVariables - 2; j++)
						{
							// First goes the lower, after the upper
							Response.Write("\"namevar" + j.ToString() + "LOWER\": \"" + ((Server.HtmlEncode(values[i, j]) == "") ? "\"" : decimal.Parse(Server.HtmlEncode(values[i, j]), System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture) + "\""));

							// Then comes another variable... as many as we have to
							val = ((Server.HtmlEncode(values[i, j + numberOfVariables]) == "") ? "" : decimal.Parse(Server.HtmlEncode(values[i, j + numberOfVariables]), System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture));
							// Unlike LOWER, the quotes are added here around val, which is "" for
							// an empty cell.
							Response.Write(",\"namevar" + j.ToString() + "UPPER\": \"" + val + "\"");

							// id sample point
							Response.Write(",\"namevar" + j.ToString() + "IDSAMPLEPOINT\": \"" + Server.HtmlEncode(values[i, j + numberOfVariables * 2]) + "\"");

							// threshold level instance
							Response.Write(",\"namevar" + j.ToString() + "LTHRESHOLDLEVELID\": \"" + Server.HtmlEncode(values[i, j + numberOfVariables * 3]) + "\"");

							// threshold instance
							Response.Write(",\"namevar" + j.ToString() + "LTHRESHOLDINSTANCEID\": \"" + Server.HtmlEncode(values[i, j + numberOfVariables * 4]) + "\"");

							// id variable
							Response.Write(",\"namevar" + j.ToString() + "IDVARIABLE\": \"" + Server.HtmlEncode(values[i + numberOfSamplePoints, j]) + "\"");
							// sname
							Response.Write(",\"namevar" + j.ToString() + "SNAME\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[i, j + numberOfVariables * 5])) + "\"");
							// saction
							Response.Write(",\"namevar" + j.ToString() + "SACTION\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[i, j + numberOfVariables * 6])) + "\"");
							// thresholdinstancecomment
							Response.Write(",\"namevar" + j.ToString() + "SCOMMENT\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[i, j + numberOfVariables * 7])) + "\",");
						}

						// THE LAST IS DIFFERENT BECAUSE WE CLOSE THE QUOTE, ADD THE
						// COMMON FIELDS AND CLOSE THE LINE.
						Response.Write("\"namevar" + (numberOfVariables - 1).ToString() + "LOWER\": \"" + ((Server.HtmlEncode(values[i, numberOfVariables - 1]) == "") ? "\"" : decimal.Parse(values[i, numberOfVariables - 1], System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture) + "\""));

						// The index V - 1 + V is the upper-bound block for the last variable,
						// matching j + V with j = V - 1.
						val = ((Server.HtmlEncode(values[i, numberOfVariables - 1 + numberOfVariables]) == "") ? "" : decimal.Parse(Server.HtmlEncode(values[i, numberOfVariables - 1 + numberOfVariables]), System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture));
						Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "UPPER\": \"" + val + "\"");
						Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "IDSAMPLEPOINT\": \"" + Server.HtmlEncode(values[i, numberOfVariables - 1 + numberOfVariables * 2]) + "\"");
						Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "LTHRESHOLDLEVELID\": \"" + Server.HtmlEncode(values[i, numberOfVariables - 1 + numberOfVariables * 3]) + "\"");
						Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "LTHRESHOLDINSTANCEID\": \"" + Server.HtmlEncode(values[i, numberOfVariables - 1 + numberOfVariables * 4]) + "\"");
						Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "IDVARIABLE\": \"" + Server.HtmlEncode(values[i + numberOfSamplePoints, numberOfVariables - 1]) + "\"");
						Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "SNAME\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[i, numberOfVariables - 1 + numberOfVariables * 5])) + "\"");
						Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "SACTION\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[i, numberOfVariables - 1 + numberOfVariables * 6])) + "\"");
						Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "SCOMMENT\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[i, numberOfVariables - 1 + numberOfVariables * 7])) + "\"");

						// The comma lets the next row follow, and the last row is written after
						// the loop without it.
						Response.Write("},");
					}

					// THE LAST TOO
					Response.Write("{");

					// id is a field required by the jqxgrid, it must be unique
					Response.Write("\"id\": \"" + (numberOfSamplePoints - 1).ToString() + "\",");

					// The final row repeats the same steps with i fixed at the last sample point's
					// index.
					string strsamplepoint2 = Server.HtmlEncode(samplePoints[numberOfSamplePoints - 1].sSiteLongName);
					strsamplepoint2 = strsamplepoint2.Replace("\\", "\\\\");
					strsamplepoint2 = strsamplepoint2.Replace("\"", "\\\"");
					strsamplepoint2 = strsamplepoint2.Replace("\r", "").Replace("\n", "");

					Response.Write("\"namesamplepoint\": \"" + strsamplepoint2 + "\",");
					// Fills the keys for all but the last variable of the final row, mirroring the
					// inner loop above.
					for (int k = 0; k <= numberOfVariables - 2; k++)
					{
						// First goes the lower, after the upper
						Response.Write("\"namevar" + k.ToString() + "LOWER\": \"" + ((Server.HtmlEncode(values[numberOfSamplePoints - 1, k]) == "") ? "\"" : decimal.Parse(Server.HtmlEncode(values[numberOfSamplePoints - 1, k]), System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture) + "\""));

						// Then comes another variable... as many as we have to
						val = ((Server.HtmlEncode(values[numberOfSamplePoints - 1, k + numberOfVariables]) == "") ? "" : decimal.Parse(Server.HtmlEncode(values[numberOfSamplePoints - 1, k + numberOfVariables]), System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture));
						Response.Write(",\"namevar" + k.ToString() + "UPPER\": \"" + val + "\"");
						// id sample point
						Response.Write(",\"namevar" + k.ToString() + "IDSAMPLEPOINT\": \"" + Server.HtmlEncode(values[numberOfSamplePoints - 1, k + numberOfVariables * 2]) + "\"");
						// threshold level instance
						Response.Write(",\"namevar" + k.ToString() + "LTHRESHOLDLEVELID\": \"" + Server.HtmlEncode(values[numberOfSamplePoints - 1, k + numberOfVariables * 3]) + "\"");
						// threshold instance
						Response.Write(",\"namevar" + k.ToString() + "LTHRESHOLDINSTANCEID\": \"" + Server.HtmlEncode(values[numberOfSamplePoints - 1, k + numberOfVariables * 4]) + "\"");
						// id variable
						Response.Write(",\"namevar" + k.ToString() + "IDVARIABLE\": \"" + Server.HtmlEncode(values[numberOfSamplePoints - 1 + numberOfSamplePoints, k]) + "\"");
						// sname
						Response.Write(",\"namevar" + k.ToString() + "SNAME\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[numberOfSamplePoints - 1, k + numberOfVariables * 5])) + "\"");
						// saction
						Response.Write(",\"namevar" + k.ToString() + "SACTION\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[numberOfSamplePoints - 1, k + numberOfVariables * 6])) + "\"");
						// thresholdinstancecomment
						Response.Write(",\"namevar" + k.ToString() + "SCOMMENT\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[numberOfSamplePoints - 1, k + numberOfVariables * 7])) + "\",");
					}

					// THE LAST IS DIFFERENT BECAUSE WE CLOSE THE QUOTE, ADD THE
					// COMMON FIELDS AND CLOSE THE LINE.
					Response.Write("\"namevar" + (numberOfVariables - 1).ToString() + "LOWER\": \"" + ((Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1]) == "") ? "\"" : decimal.Parse(values[numberOfSamplePoints - 1, numberOfVariables - 1], System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture) + "\""));
					
					// The index V - 1 + V picks the upper-bound cell of the last variable in the
					// final row.
					val = ((Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1 + numberOfVariables]) == "") ? "" : decimal.Parse(Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1 + numberOfVariables]), System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture));
					
					Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "UPPER\": \"" + val + "\"");
					Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "IDSAMPLEPOINT\": \"" + Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1 + numberOfVariables * 2]) + "\"");
					Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "LTHRESHOLDLEVELID\": \"" + Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1 + numberOfVariables * 3]) + "\"");
					Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "LTHRESHOLDINSTANCEID\": \"" + Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1 + numberOfVariables * 4]) + "\"");
					Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "IDVARIABLE\": \"" + Server.HtmlEncode(values[numberOfSamplePoints - 1 + numberOfSamplePoints, numberOfVariables - 1]) + "\"");
					Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "SNAME\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1 + numberOfVariables * 5])) + "\"");
					Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "SACTION\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1 + numberOfVariables * 6])) + "\"");
					Response.Write(",\"namevar" + (numberOfVariables - 1).ToString() + "SCOMMENT\": \"" + HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(values[numberOfSamplePoints - 1, numberOfVariables - 1 + numberOfVariables * 7])) + "\"");

					// The final row closes without a comma so that the array stays valid JSON.
					Response.Write("}");
				}

				// Written even when no rows were produced, so this mode always returns an array.
				Response.Write("]");
			}
		}
	}
}
