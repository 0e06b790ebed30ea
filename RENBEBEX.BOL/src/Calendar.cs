using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL
{

    /// <summary>
    /// Each class contains a call array of the same data set, eg all different types of data sets.
    /// Select which data sets we want to display, which months we have data for.
    /// So when people pick a month / scroll through months we only contact the server when its some new data
    /// Otherwise if its old data, we just display it.
    /// </summary>
    ///
    /// 
    /// <summary>
    /// What each cateogry is a dataset type
    /// </summary>
    public class CalendarCategory
    {
        public string sKey;             // The key of the category, eg DataID
        public string sName;            // The text to display for this category
        public bool bSelected;      // Is the category currently selected? This is us marking which categories the user has flagged as being shown.
    }

    [System.Serializable]
    public class CalendarParameters
    {
        public CalendarParameters()
        {
            // NotSet marks that no view has been chosen yet, so callers can tell a fresh instance
            // from one with a chosen view.
            ViewType = BOL.Enums.CalendarViewType.NotSet;
            
            // Date start and end, just leave this set and we will override it with the possible range of data (all data) to display.

            dtFrom = null;
            // Both ends stay null until a caller sets them; a null here means no range has been
            // fixed yet.
            dtTo = null;
        }

        /// <summary>
        /// Backing field starts false, so data is hidden until a caller turns it on; the other Show
        /// flags default to false as well.
        /// </summary>
        private bool _bShowData = false;                // So we don't have to define each management they can see
        public bool bShowData
        {
            get { return _bShowData; }
            set { _bShowData = value; }
        }
        public bool bShowBreaches { get; set; }
        public bool ShowCompletenessCheckers { get; set; }
        public bool bShowFiles { get; set; }
        public bool bShowMonitoringSchedules { get; set; }
        public bool bShowTasks { get; set; }

        public bool ShowActionPlanTasks { get; set; }
        public BOL.Enums.CalendarViewType ViewType { get; set; }

        public DateTime? dtFrom { get; set; }
        public DateTime? dtTo { get; set; }

        public int lSelectionID { get; set; }
        public int lDatabaseID { get; set; }
        public int lObligationID { get; set; }
        public string sLanguage { get; set; }
    }



    /// <summary>
    /// used by calendar monitoring page, this contains the data each React object will show and what months
    /// needs to be downloaded from the server to work on the calendar calendar (across all categories)
    /// </summary>
    [System.Serializable]
    public class CalendarRetrievedData
    {
        private CalendarParameters _parameters = new CalendarParameters();
        public CalendarParameters parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }


        /// <summary>
        /// Every list is created here so callers can add or clear without a null check.
        /// CompletenessCheckerCategorise is never created, so it stays null until assigned.
        /// </summary>
        public CalendarRetrievedData()
        {
            aDataCategories = new List<CalendarCategory>();
            aBreachCategorises = new List<CalendarCategory>();
            aFileCategorises = new List<CalendarCategory>();
            aMonitoringScheduleCategorises = new List<CalendarCategory>();
            aTaskCategorises = new List<CalendarCategory>();

            aDataMonths = new List<long>();
            aBreachMonths = new List<long>();
            aFileMonths = new List<long>();

            aData = new List<ClientData.CalendarEntry>();
            aBreaches = new List<ClientData.CalendarEntry>();
            aFiles = new List<ClientData.CalendarEntry>();
            aMonitoringSchedules = new List<ClientData.CalendarEntry>();
            aTasks = new List<ClientData.CalendarEntry>();
        }

        public List<CalendarCategory> aDataCategories { get; set; }
        public List<CalendarCategory> aBreachCategorises { get; set; }
        public List<CalendarCategory> aFileCategorises { get; set; }
        public List<CalendarCategory> aMonitoringScheduleCategorises { get; set; }
        public List<CalendarCategory> aTaskCategorises { get; set; }
        public List<CalendarCategory> CompletenessCheckerCategorise { get; set; }

        // Which data has already been loaded, used to say if we need to call the server.
        public bool bDataLoaded { get; set; }
        public bool bBreachesLoaded { get; set; }
        public bool bFilesLoaded { get; set; }
        public bool bMonitoringSchedulesLoaded { get; set; }
        public bool bTasksLoaded { get; set; }
        public bool ActionPlanTasksLoaded { get; set; }
        public bool CompletenessCheckersLoaded { get; set; }

        // Actual data retrieved from the server.
        public List<long> aDataMonths { get; set; }
        public List<long> aBreachMonths { get; set; }
        public List<long> aFileMonths { get; set; }
        /// <summary>
        /// Created at declaration rather than in the constructor, and SelectionChanged clears
        /// this month list.
        /// </summary>
        public List<long> ActionPlanTaskMonths { get; set; } = new List<long>();

        public List<ClientData.CalendarEntry> aData { get; set; }
        public List<ClientData.CalendarEntry> aBreaches { get; set; }
        public List<ClientData.CalendarEntry> aFiles { get; set; }
        public List<ClientData.CalendarEntry> aMonitoringSchedules { get; set; }
        public List<ClientData.CalendarEntry> aTasks { get; set; }
        public List<ClientData.CalendarEntry> ActionPlanTasks { get; set; } = new List<ClientData.CalendarEntry>();
        public List<ClientData.CalendarEntry> CompletenessCheckers { get; set; } = new List<ClientData.CalendarEntry>();


        // What's the most recent record in the data sets? We use this because the calendar components handle the data sets differently
        // If the most recent records are data, wastes requests, if most recent records are breaches, then we potentionally download far more records.
        public DateTime? dtLastRecord { get; set; }


        // Call this when someone changes data_point shown, etc
        public void SelectionChanged()
        {
            // Clear all the data we have been one (aka fetched from server)
            aData.Clear();
            // CompletenessCheckers is cleared here as well, so its entries do not survive a change of
            // selection.
            this.CompletenessCheckers.Clear();
            aBreaches.Clear();
            aFiles.Clear();
            aMonitoringSchedules.Clear();
            aTasks.Clear();
            this.ActionPlanTasks.Clear();

            // Also clear our category data - so if the data_point changed from a med sat to site, all the data categories change
            aDataCategories.Clear();
            // aTaskCategorises and CompletenessCheckerCategorise are left as they are, so those
            // categories persist across selections.
            aBreachCategorises.Clear();
            aFileCategorises.Clear();
            aMonitoringScheduleCategorises.Clear();

            // So we force the code to reload data, etc.
            aDataMonths.Clear();
            aBreachMonths.Clear();
            aFileMonths.Clear();
            this.ActionPlanTaskMonths.Clear();
        }


    }

}
