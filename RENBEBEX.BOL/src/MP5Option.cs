/*
 * Wraps one tblOption row's default, local and plural strings in MP5Option. MP5OptionsManager.Load
 * fetches that row by its sDefault text from the database named by a new Settings instance's
 * CurrentDatabaseID.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using System;
using System.Linq;

namespace RENBEBEX.BOL
{
    [Serializable]
    public class MP5Option
    {
        public string sDefault { get; set; }
        public string sLocal { get; set; }
        public string sPlural { get; set; }

        #region Ctor

        public MP5Option()
        {
        }

        public MP5Option(tblOption pItem)
        {
            sDefault = pItem.sDefault;
            sLocal = pItem.sLocal;
            sPlural = pItem.sPlural;
        }

        #endregion
    }

    public sealed class MP5OptionsManager
    {
        /// <summary>
        /// Any and First each run a query. With no match, an MP5Option whose three strings are null
        /// is returned, never null.
        /// </summary>
        public static MP5Option Load(string sDefault)
        {
            Settings _settings = new Settings();
            using (var context = DalManager.MP5DAL(_settings.CurrentDatabaseID))
            {
                var dataTypesForSelectionQuery = context.tblOptions.Where(dt => dt.sDefault == sDefault);
                var item = new MP5Option();

                if (dataTypesForSelectionQuery.Any())
                {
                    item = new MP5Option(dataTypesForSelectionQuery.First());
                }
                return item;
            }
        }

    }
}
