/*
 * Lists the signed-in user's saved favourites. Page_Load stores the user's principalities, sets
 * the title and redirects users with the Administration package; on a first request it calls
 * FirstLoad. FirstLoad chooses an intro label, reads the user's favourites, and marks each one by
 * whether its selection id appears in the selection folders open to those principalities. It then
 * binds the repeater and shows either the list with a bottom banner or the empty panel. Favourite
 * is a separate plain holder of a database id and a selection id.
 */
using BOL.BusinessLogicLayer;
using BOL.DataAccessLayer;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using AjaxControlToolkit;
using System.Data.SqlClient;
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.AppCode;

using DAL;
using BOL.EF_Repositories;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.members
{
    public class Favourites : global::RENBEBEX.PrinoNex.AppCode.BasePageAll
    {
        protected global::System.Web.UI.WebControls.Literal litNewFavs;
        protected global::System.Web.UI.WebControls.Panel panelFavourites;
        protected global::System.Web.UI.WebControls.Panel panelNoFavourites;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Repeater repDataSetList;
        protected global::System.Web.UI.WebControls.Literal lbHomeDropToDelete;
        protected global::System.Web.UI.WebControls.Panel panelBottomBanner;
        protected global::System.Web.UI.WebControls.Literal Literal12;
        protected global::System.Web.UI.WebControls.Literal Literal26;
        protected global::System.Web.UI.WebControls.Literal Literal27;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesChooseName;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesDescription;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesBgColor;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesBlue;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesGreen;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesOrange;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesBgIcon;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesStar;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesStack;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesData;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesAlert;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesGlobewire;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesRibbon;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesAlpha;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesBeta;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesBiohazard;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesBiomass;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesDam;
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Literal Literal2;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesElectricity;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesFactory;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesGamma;
        protected global::System.Web.UI.WebControls.Literal Literal3;
        protected global::System.Web.UI.WebControls.Literal Literal4;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesGeothermal;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesGreentech;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesHydroelectric;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesMetal;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesMicroscope;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesMu;
        protected global::System.Web.UI.WebControls.Literal Literal5;
        protected global::System.Web.UI.WebControls.Literal Literal6;
        protected global::System.Web.UI.WebControls.Literal Literal7;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesPhysics;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesPi;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesPoison;
        protected global::System.Web.UI.WebControls.Literal Literal8;
        protected global::System.Web.UI.WebControls.Literal Literal9;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesSigma;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesTemperature;
        protected global::System.Web.UI.WebControls.Literal Literal10;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesVolume;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesWater;
        protected global::System.Web.UI.WebControls.Literal Literal11;
        protected global::System.Web.UI.WebControls.Literal ltHomeFavouritesDeleteFromFavourites;
        protected global::System.Web.UI.WebControls.Panel homepageNavLinkDashboard;
        protected global::System.Web.UI.WebControls.Literal ltHomeDashboard;
        protected global::System.Web.UI.WebControls.Panel homepageNavLinkAdmin;
        protected global::System.Web.UI.WebControls.Label labelPrinoNexIntro;
        protected global::System.Web.UI.WebControls.Label labelMPExpressIntro;
        protected global::System.Web.UI.WebControls.HiddenField oneDatabaseID;
        protected global::System.Web.UI.WebControls.HiddenField oneDatabaseDescription;

        #region injections

        /// <summary>
        /// Injected by Ninject; FirstLoad reads the user's favourites through it, keyed by the
        /// membership user key.
        /// </summary>
        [Ninject.Inject]
        public BOL.Interfaces.Repositories.Gateway.IFavouriteRepository FavouritesRepository { set; get; }

        /// <summary>
        /// Injected by Ninject; FirstLoad uses it to find which selections the user's
        /// principalities can reach.
        /// </summary>
        [Ninject.Inject]
        public BOL.Interfaces.Managers.Selections.ISelectionFolderManager SelectionFolderManager { set; get; }

        #endregion
        /// <summary>
        /// Casts the page's master to MP5v3; this throws InvalidCastException if the page runs
        /// under a different master.
        /// </summary>
        public MP5v3 Master
        {
            get { return (MP5v3)base.Master; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned first because FirstLoad reads _userPrincipalities; calling FirstLoad before
            // Page_Load would pass null to GetForUserAsync.
            _userPrincipalities = USER.UserPrincipalityFactory.GetPrincipalities();

            // Page title
            Page.Title = global::RENBEBEX.PrinoNex.AppCode.WebHelpers.PageTitle("Favourites");

            // check if users should be redirected to admin
            var userFeatureAccess = FeatureCheckManager.GetUserFeatureAccessAsync(_userPrincipalities).GetAwaiter().GetResult();
            // Passing false to Redirect together with CompleteRequest skips the rest of the
            // pipeline without raising ThreadAbortException, and return stops the first load.
            if (userFeatureAccess.HasPackage(PackageCode.Administration))
            {
                Response.Redirect("~/administration", false);
                Context.ApplicationInstance.CompleteRequest();
                return;
            }

            // On postback the repeater and panels are not rebound here.
            if (!IsPostBack)
            {
                FirstLoad();

            }

        }

        public void FirstLoad()
        {
            // Exactly one intro label is visible. An empty value or "OFF" shows the first label;
            // any other value, including null, shows the second, because null equals neither ""
            // nor "OFF".
            labelPrinoNexIntro.Visible = AppCode.aqe.DataTypeMode == string.Empty || AppCode.aqe.DataTypeMode == "OFF";
            labelMPExpressIntro.Visible = AppCode.aqe.DataTypeMode != string.Empty && AppCode.aqe.DataTypeMode != "OFF";

            // ToList fixes the results in memory, so the HasAccessTo values set in the loop below
            // are the ones the repeater binds. GetUser returning null, or a provider key that is
            // not a Guid, throws here.
            IList<sproc_GetFavouritesForUser_Result> favouritesResults =
                this.FavouritesRepository.GetForUser((Guid)Membership.GetUser(User.Identity.Name).ProviderUserKey).ToList();

            // AQ-4997 Selection filter is set for user principals, because if not the user removed the favourites already there is still an error.
            var _selectionFolderManager = SelectionFolderManager;
            var selectionFolders = _selectionFolderManager.GetForUserAsync(_userPrincipalities).GetAwaiter().GetResult();
            // Flattens the selections of every folder into one lazy sequence keyed by selection
            // id; each Any call below enumerates it again, so the cost grows with favourites times
            // selections.
            var keyPairValues = selectionFolders.SelectMany(x => x.Selections);
            foreach (sproc_GetFavouritesForUser_Result item in favouritesResults)
            {
                // A favourite whose selection no longer appears in any reachable folder stays in
                // the list, marked false instead of being removed.
                item.HasAccessTo = keyPairValues.Any(x => x.Key == item.lSelectionID);
            }
            repDataSetList.DataSource = favouritesResults;
            repDataSetList.DataBind();
            // An empty list shows the no-favourites panel. The bottom banner is shown only when
            // there is at least one favourite.
            panelNoFavourites.Visible = !favouritesResults.Any();

            panelBottomBanner.Visible = !panelNoFavourites.Visible;
        }

        /// <summary>
        /// Ignores which bullet was clicked and always redirects to Members/Default.aspx, using
        /// CompleteRequest instead of aborting the thread.
        /// </summary>
        public void ManageBulletList(object sender, BulletedListEventArgs e)
        {
            Response.Redirect("~/Members/Default.aspx", false);
            Context.ApplicationInstance.CompleteRequest();

            return;
        }

        /// <summary>
        /// Returns an empty string for every call.
        /// </summary>
        public string GetStartupJavascript()
        {
            return "";
        }

        /// <summary>
        /// The comparison is case-sensitive: "EDIT" returns "EDIT", while "edit" or a missing value
        /// returns "SELECTION".
        /// </summary>
        public string GetDestinationPage()
        {
            // is Edit the querystring
            if (Request.QueryString["Destination"] == "EDIT")
                return "EDIT";

            return "SELECTION";
        }

        #region private members
        /// <summary>
        /// Set at the start of Page_Load and read by FirstLoad, so it is valid only after Page_Load
        /// has run in the same request.
        /// </summary>
        private RENBEBEX.BOL.Domain.Users.UserPrincipalities _userPrincipalities;

        #endregion
    }

    /// <summary>
    /// A plain holder of two integer ids with backing fields and no validation; both ids default to
    /// 0.
    /// </summary>
    public class Favourite
    {
        private int m_lDatabaseID;
        private int m_lSelectionID;

        public int lDatabaseID
        {
            get { return m_lDatabaseID; }
            set { m_lDatabaseID = value; }
        }

        public int lSelectionID
        {
            get { return m_lSelectionID; }
            set { m_lSelectionID = value; }
        }


    }
}
