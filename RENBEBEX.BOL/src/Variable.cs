/*
 * Reads and changes variables and suites through a data context's stored procedures and tables.
 * The constructor opens one context from the current database ID, and most methods use it: they
 * call a procedure, turn each row into a short view and materialise the list. Saving, loading and
 * permanent deletion instead open a new context from the settings and dispose it. DeleteVariable
 * reports the outcome of its two steps as status strings rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    public class Variable
    {
        private readonly ISettings _settings;

        /// <summary>
        /// Shared by every method that does not open its own context.
        /// </summary>
        private readonly DataDBContext _mp5Db;

        public Variable(ISettings settings)
        {
            _settings = settings;
            // Bound to the database ID read at construction, so later changes to that setting do
            // not reach this context.
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }

        public List<VariableSuiteSuiteShort> ListSuite()
        {
            var query = _mp5Db.sp_ListSuite().Select(sites => new VariableSuiteSuiteShort(sites));
            return query.ToList();
        }

        public List<VariableSuiteVariableShort> ListVariable()
        {
            var query = _mp5Db.sp_ListVariable().Select(sites => new VariableSuiteVariableShort(sites));
            return query.ToList();
        }

        public List<VariableSuiteVariableShort> ListVariableBySuite(int? suiteId)
        {
            var query = _mp5Db.sp_ListVariableBySuite(suiteId).Select(sites => new VariableSuiteVariableShort(sites));
            return query.ToList();
        }

        public List<VariableSuiteVariableShort> Variable_ListDeleted(int variableId)
        {
            // The procedure takes a byte, so the ID is narrowed; only 0 to 255 pass unchanged, and
            // in an unchecked context 300 becomes 44. Suite_ListDeleted narrows its suite ID the
            // same way.
            var query = _mp5Db.usp_Variable_ListDeleted((byte)variableId)
                .Select(sites => new VariableSuiteVariableShort(sites));
            return query.ToList();
        }

        public List<VariableSuiteSuiteShort> Suite_ListDeleted(int suiteId)
        {
            var query = _mp5Db.usp_Suite_ListDeleted((byte)suiteId)
                .Select(sites => new VariableSuiteSuiteShort(sites));
            return query.ToList();
        }

        public List<VariableSuiteVariableShort> ListVariableUnselectedBySuite(int suiteId)
        {
            var query = _mp5Db.sp_ListVariableUnselectedBySuite(suiteId)
                .Select(sites => new VariableSuiteVariableShort(sites));
            return query.ToList();
        }

        public List<int> SaveVariable(ClientData.Variables.Variable variable)
        {
            var ret = new List<int>();
            // InputOutput sends the current ID in and lets the procedure's output be read back
            // after the call.
            var id = DataDBContext.CreateSqlParameter("plVariableID", variable.lVariableID, SqlDbType.Int);
            id.Direction = ParameterDirection.InputOutput;
            using (var MPdb = DalManager.MP5DAL(_settings))
            {
                MPdb.sp_SaveVariable(id, variable.sLongName, variable.sShortName, variable.lUpdateUserID, variable.dtUpdate,
                    variable.dLessThanMultiplier, variable.dPhysicalMin, variable.dPhysicalMax, variable.lUnitID,
                    variable.lDecimalPlaces, variable.sComment, variable.sCASNumber, variable.sUDF1, variable.sUDF2,
                    variable.sUDF3, variable.sUDF4, variable.sUDF5, variable.bKey, variable.iVariableTypeID, variable.Colour);
                // Returns a one-item list holding the ID the procedure wrote back.
                ret.Add(Convert.ToInt32(id.Value, System.Globalization.CultureInfo.InvariantCulture));
                return ret;
            }
        }

        public List<VariableSuiteVariableShort> LoadVariable(int? variableId, string longName)
        {
            using (var MPdb = DalManager.MP5DAL(_settings))
            {
                var query = MPdb.sp_LoadVariable(variableId, longName).Select(sites => new VariableSuiteVariableShort(sites));
                return query.ToList();
            }
        }

        public List<tblOption> GetVariableLongNameGraphOption()
        {
            // Matches rows whose sDefault equals this key; the list may be empty or hold several
            // rows.
            var option = _mp5Db.tblOptions.Where(options => options.sDefault == "WEB_VariableLongNameGraph").ToList();
            return option;
        }

        public List<string> DeleteVariable(int? variableId, int? updateUserId, int? statusId)
        {
            var ret = new List<string>();
            try
            {
                // A null status ID stays null when narrowed to byte.
                _mp5Db.sp_DeleteVariable(variableId, updateUserId, (byte?)statusId);
                ret.Add("successdelete");
            }
            catch (Exception)
            {
                ret.Add("errordelete");
            }

            // Runs even if the delete failed, so the result always holds two entries: a delete
            // status, then a favourite-clearing status.
            try
            {
                // The key is "VARIA" plus the ID, so ID 42 gives "VARIA42" and a null ID gives
                // "VARIA".
                _mp5Db.usp_Favourite_ClearByObjectKey("VARIA" + variableId);
                ret.Add("successclearbyobject");
            }
            catch (Exception)
            {
                ret.Add("errorclearbyobject");
            }

            return ret;
        }

        public void DeleteVariablePermanently(int variableId)
        {
            using (var MPdb = DalManager.MP5DAL(_settings))
            {
                // First throws if no variable has this ID, before anything is removed.
                var variableToDelete = MPdb.tblVariables.Where(dataVariable => dataVariable.lVariableID == variableId).First();
                MPdb.tblVariables.Remove(variableToDelete);
                MPdb.SaveChanges();
            }
        }
    }
}
