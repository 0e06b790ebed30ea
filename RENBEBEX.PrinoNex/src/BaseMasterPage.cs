/*
 * Builds HTML script tags for master pages, each pointing at a handler URL resolved from the
 * application root and keyed by the current thread culture; the list handlers also carry the
 * current database ID.
 */
using System.Web.UI;
using RENBEBEX.BOL;


namespace RENBEBEX.PrinoNex
{
    public class BaseMasterPage : MasterPage
    {
        /// <summary>
        /// Created with each page instance; the link methods read CurrentDatabaseID from it at call
        /// time.
        /// </summary>
        protected RENBEBEX.BOL.Interfaces.ISettings settings = new Settings();



		public string GetJavaScriptResource()
		{
			// ResolveUrl turns the leading ~ into the site's path.
			return "<script type='text/javascript' src='" + ResolveUrl("~/js/ListResource.ashx?Culture=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name) + "'></script>";
		}

		public string GetSamplePointsJSONLink()
		{
			// The four methods below share this shape, DBID first and then lang, so database 3
			// under culture en-GB gives ListSamplePoints.ashx?DBID=3&lang=en-GB.
			return "<script type='text/javascript' src='" + ResolveUrl("~/js/ListSamplePoints.ashx?DBID=" + settings.CurrentDatabaseID.ToString()  + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name) + "'></script>";
		}

		public string GetVariablesJSONLink()
		{
			return "<script type='text/javascript' src='" + ResolveUrl("~/js/ListVariables.ashx?DBID=" + settings.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name) + "'></script>";
		}

		public string GetSourcesJSONLink()
		{
			return "<script type='text/javascript' src='" + ResolveUrl("~/js/ListSources.ashx?DBID=" + settings.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name) + "'></script>";
		}

		public string GetUnitsJSONLink()
		{
			return "<script type='text/javascript' src='" + ResolveUrl("~/js/ListUnits.ashx?DBID=" + settings.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name) + "'></script>";
		}

		public string GetSampleTypesJSONLink()
		{
			return "<script type='text/javascript' src='" + ResolveUrl("~/js/ListSampleTypes.ashx?DBID=" + settings.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name) + "'></script>";
		}
    }
}
