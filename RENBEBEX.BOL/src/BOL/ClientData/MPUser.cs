/*
 * Holds a copy of a user record taken from the data layer's tblUser entity, so callers can work
 * with its values without keeping the entity itself.
 */
namespace BOL.ClientData
{
    using RENBEBEX.DAL;
    using System;

    public class MPUser
    {
        /// <summary>
        /// Leaves every property at its default, for callers that fill the values in themselves.
        /// </summary>
        public MPUser()
        {
        }

        /// <summary>
        /// Copies each column one-to-one from the entity; since the fields are value types or
        /// strings, later changes to either object do not show in the other.
        /// </summary>
        public MPUser(tblUser tblUser)
        {
            // A null entity gives the same result as the parameterless constructor (ints 0,
            // strings and nullable values null) instead of throwing.
            if (tblUser != null)
            {
                lUserID = tblUser.lUserID;
                sName = tblUser.sName;
                bDoubleClickEntry = tblUser.bDoubleClickEntry;
                lCurrentSelectionID = tblUser.lCurrentSelectionID;
                lDefaultQuickView = tblUser.lDefaultQuickView;
                sStartUpItem = tblUser.sStartUpItem;
                bDeleted = tblUser.bDeleted;
                sStartUpTitle = tblUser.sStartUpTitle;
                bSortAlpha = tblUser.bSortAlpha;
                lUserLevelID = tblUser.lUserLevelID;
                lDefaultSourceID = tblUser.lDefaultSourceID;
                lExplorerView = tblUser.lExplorerView;
                LastLogin = tblUser.LastLogin;
                lContactID = tblUser.lContactID;
                lTempSelectionID = tblUser.lTempSelectionID;
                lCurrentWebSelectionID = tblUser.lCurrentWebSelectionID;
            }
        }

        public int lUserID { get; set; }

        public string sName { get; set; }

        public int? bDoubleClickEntry { get; set; }

        public int lCurrentSelectionID { get; set; }

        public int lDefaultQuickView { get; set; }

        public string sStartUpItem { get; set; }

        public int bDeleted { get; set; }

        public string sStartUpTitle { get; set; }

        public int bSortAlpha { get; set; }

        public int? lUserLevelID { get; set; }

        public int? lDefaultSourceID { get; set; }

        public int? lExplorerView { get; set; }

        public DateTime? LastLogin { get; set; }

        public int? lContactID { get; set; }

        public int? lTempSelectionID { get; set; }

        public int? lCurrentWebSelectionID { get; set; }
    }
}
