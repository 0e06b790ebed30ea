/*
 * Holds one entry for a calendar control, with a copy routine and helpers that turn the entry into
 * display text and a CSS class name. YearValue picks its text from the grouping flag, the data
 * type and the completion percentage. The three status helpers all build the same "Cal_" class
 * from eStatus. The copy constructor and Copy share one field-by-field transfer, so a new property
 * must also be added to Copy to be carried into copies.
 */
using System;
using RENBEBEX.BOL.Enums;

namespace RENBEBEX.BOL.ClientData
{
    /// <summary>
    /// Provides mechanism to display records in Calendar Control.
    /// </summary>
    public class CalendarEntry
    {
        #region Properties

        public string sName { get; set; }        
        public string Variable { get; set; }
        public string Value { get; set; }
        public string Level { get; set; }        
        public string sFullDescription { get; set; }
        public string ShortDescription { get; set; }
        public DateTime dtStart { get; set; }
        public DateTime dtEnd { get; set; }
        public string id { get; set; }
        /// <summary>
        /// -1 marks an entry with no completion figure yet; YearValue shows any value that is not
        /// above zero as "0%".
        /// </summary>
        private double _dPercentageComplete = -1;
        public double dPercentageComplete
        {
            get
            {
                return _dPercentageComplete;
            }
            set
            {
                _dPercentageComplete = value;
            }
        }
        public EventStatusType eStatus { get; set; }        
        public string sCategorisation { get; set; }
        public CalendarDataType eType { get; set; }
        public string sReoccurences { get; set; }
        public bool bReoccuring { get; set; }
        public DateTime? dtFutureFrom { get; set; }

        private bool _bGrouped = false;
        public bool bGrouped
        {
            get
            {
                return _bGrouped;
            }
            set
            {
                _bGrouped = value;
            }
        }

        /// <summary>
        /// Starts at 1 rather than 0, and Copy carries the current value over to copies.
        /// </summary>
        private int _lSummaryValue = 1;
        public int lSummaryValue
        {
            get
            {
                return _lSummaryValue;
            }
            set
            {
                _lSummaryValue = value;
            }
        }
        
        private int _lFrequencyUnit = 0;
        public int lFrequencyUnit
        {
            get
            {
                return _lFrequencyUnit;
            }
            set
            {
                _lFrequencyUnit = value;
            }
        }

        #endregion

        #region Constructors

        public CalendarEntry()
        {

        }

        /// <summary>
        /// Creates a copy of a calendar entry object
        /// </summary>
        /// <param name="pItem"></param>
        public CalendarEntry(CalendarEntry pItem)
        {
            // Delegates to Copy, so a null pItem fails there with a NullReferenceException.
            Copy(pItem);
        }
        #endregion
        
        /// <summary>
        /// Overwrites this entry's fields from pItem. bGrouped and lFrequencyUnit are not assigned
        /// here, so a copy made through the copy constructor keeps their defaults of false and 0.
        /// </summary>
        public void Copy(CalendarEntry pItem)
        {
            this.sName = pItem.sName;
            this.sFullDescription = pItem.sFullDescription;
            this.dtStart = pItem.dtStart;
            this.dtEnd = pItem.dtEnd;
            this.id = pItem.id;
            try
            {
                // Stored rounded to two places, so 12.3456 becomes 12.35 and the -1 sentinel stays
                // -1; the catch sets 0 instead.
                this.dPercentageComplete = Math.Round(pItem.dPercentageComplete, 2);
            }
            catch (Exception)
            {
                this.dPercentageComplete = 0;
            }
            
            this.eStatus = pItem.eStatus;
            this.sCategorisation = pItem.sCategorisation;
            this.eType = pItem.eType;
            this.sReoccurences = pItem.sReoccurences;
            this.bReoccuring = pItem.bReoccuring;            
            this.lSummaryValue = pItem.lSummaryValue;
            this.dtFutureFrom = pItem.dtFutureFrom;

            this.Variable = pItem.Variable;
            this.Value = pItem.Value;
            this.Level = pItem.Level;
            this.ShortDescription = pItem.ShortDescription;
        }

        /// <summary>
        /// Grouped entries show their name instead of a figure. Otherwise schedules and
        /// completeness checkers show a percentage, and any other type shows "1".
        /// </summary>
        public string YearValue
        {
            get
            {
                if (bGrouped)
                {
                    return this.sName;
                }
                else
                {
                    if (eType == CalendarDataType.Schedules || eType == CalendarDataType.CompletenessCheckers)
                    {
                        if (this.dPercentageComplete > 0)
                        {
                            // Rounds to two places and formats with the current culture, so 66.666
                            // gives "66.67%" where the decimal mark is a dot.
                            return Math.Round(this.dPercentageComplete, 2) + "%";
                        }
                        else
                        {
                            return "0%";
                        }
                    }
                    else
                    {
                        return "1";
                    }    
                }
            }
        }

        /// <summary>
        /// GetStatusCSS, GetYearData and GetYearStatus return the same string. Enum concatenation
        /// uses the member name, so a status member X gives "Cal_X", and a number with no defined
        /// member gives "Cal_" plus that number.
        /// </summary>
        public string GetStatusCSS()
        {
            return "Cal_" + this.eStatus;
        }

        public string GetYearData()
        {
            return "Cal_" + this.eStatus;
        }

        ///<summary>
        /// (YEAR) attribute data, used to set the css class for current item.
        ///</summary>
        public string GetYearStatus()
        {
            return "Cal_" + this.eStatus;
        }
    }
}
