/*
 * Holds one user's row for web login: ID and name, display and list preferences, current site and
 * selection, locale, database login and user names, login state, and an optional contact ID.
 */
using System;

namespace RENBEBEX.DAL
{
    public class sproc_Permissions_GetUserForWebLogin_Result
    {
        public int lUserID { get; set; } // lUserID
        public string sName { get; set; } // sName
        /// <summary>
        /// The b-prefixed preference flags here are nullable ints, so null, zero and other values
        /// must all be handled.
        /// </summary>
        public int? bExplorerSelect { get; set; } // bExplorerSelect
        public int? bLongNames { get; set; } // bLongNames
        public int? bShowDatabase { get; set; } // bShowDatabase
        public int? bDoubleClickEntry { get; set; } // bDoubleClickEntry
        public int lCurrentSiteID { get; set; } // lCurrentSiteID
        public int lCurrentSelectionID { get; set; } // lCurrentSelectionID
        public int lDefaultDecimalPlaces { get; set; } // lDefaultDecimalPlaces
        public int lListEffect { get; set; } // lListEffect
        public int lDefaultQuickView { get; set; } // lDefaultQuickView
        public string sStartUpItem { get; set; } // sStartUpItem
        public int lLocaleID { get; set; } // lLocaleID
        /// <summary>
        /// bDeleted, bSortAlpha and bRunFast are non-nullable ints, not bools.
        /// </summary>
        public int bDeleted { get; set; } // bDeleted
        public string sStartUpTitle { get; set; } // sStartUpTitle
        public int bSortAlpha { get; set; } // bSortAlpha
        public int? lUserLevelID { get; set; } // lUserLevelID
        public int bRunFast { get; set; } // bRunFast
        public int? lGatewayUserID { get; set; } // lGatewayUserID
        public int? lDefaultSourceID { get; set; } // lDefaultSourceID
        /// <summary>
        /// Permissions arrive as one string, not as separate fields.
        /// </summary>
        public string sPermissions { get; set; } // sPermissions
        public int? lExplorerView { get; set; } // lExplorerView
        public string DBLoginName { get; set; } // DBLoginName
        public string DBUserName { get; set; } // DBUserName
        /// <summary>
        /// bAnonymousUser and bLoggedIn are non-nullable bools, so a null in either column fails
        /// when the row is read.
        /// </summary>
        public bool bAnonymousUser { get; set; } // bAnonymousUser
        public DateTime? LastLogin { get; set; } // LastLogin
        public bool bLoggedIn { get; set; } // bLoggedIn
        /// <summary>
        /// Nullable, so a user row need not have a contact.
        /// </summary>
        public int? lContactID { get; set; } // lContactID
        public int? lTempSelectionID { get; set; } // lTempSelectionID
    }
}
