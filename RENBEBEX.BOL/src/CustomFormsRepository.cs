/*
 * Links custom forms to stored selections in one client database, and lists the databases the
 * gateway knows. Each instance is bound to the database whose ID goes to the constructor. Every
 * instance method calls one stored procedure on that connection, copies the rows into client-data
 * objects and returns them with ToList as a filled list. The static ListDatabases needs no
 * instance and flags the database that the settings name as current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.ClientData.Databases;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    public sealed class CustomFormsRepository
    {
        readonly MPCurrentDB _mp5Db;

        /// <summary>
        /// The connection comes from DalManager for this database ID, and every later call on the
        /// instance goes to that database.
        /// </summary>
        public CustomFormsRepository(Int32 databaseId)
        {
            this._mp5Db = DalManager.MP5DAL(databaseId);
        }

        public List<CustomForm> GetAllCustomForms()
        {
            var customForms =
                from f in _mp5Db.usp_CustomForms_List()
                select new CustomForm
                {
                    lCustomFormID = f.lCustomFormID,
                    sName = f.sName,
                    sFormPage = f.sFormPage,
                    bDeleted = f.bDeleted,
                    lStatusID = (int?)f.lStatusID
                };

            return customForms.ToList();
        }

        public List<CustomForm> GetCustomFormsBySelection(Int32 selectionId)
        {
            var customForms =
                from f in _mp5Db.usp_CustomForms_ListForSelection(selectionId)
                select new CustomForm
                {
                    lCustomFormID = f.lCustomFormID,
                    sName = f.sName,
                    sFormPage = f.sFormPage,
                    bDeleted = f.bDeleted,
                    lStatusID = (int?)f.lStatusID
                };

            return customForms.ToList();
        }

        public Int32 AddCustomFormToSelection(Int32 customFormId, Int32 selectionId)
        {
            // The integer the stored procedure yields is returned unchanged, so its meaning is set
            // by the procedure.
            var i = _mp5Db.usp_CustomForms_LinkSelection_Add(customFormId, selectionId);
            return i;
        }

        public Int32 RemoveCustomFormFromSelection(Int32 customFormId, Int32 selectionId)
        {
            int i = _mp5Db.usp_CustomForms_LinkSelection_Remove(customFormId, selectionId);
            return i;
        }

        /// <summary>
        /// The assigned and not-assigned lists both map the selection ID and store name into
        /// IDAndName pairs in the same way.
        /// </summary>
        public List<IDAndName> GetSelectionsNotAssignedToForm(Int32 customFormId)
        {
            var selections =
                from s in _mp5Db.usp_CustomForm_SelectionsNotAssigned(customFormId)
                select new IDAndName { ID = s.lSelectionID, Name = s.sSelectionStoreName };

            return selections.ToList();
        }

        public List<IDAndName> GetSelectionsAssignedToForm(Int32 customFormId)
        {
            var selections =
                from s in _mp5Db.usp_CustomForm_SelectionsAssignedToForm(customFormId)
                select new IDAndName { ID = s.lSelectionID, Name = s.sSelectionStoreName };

            return selections.ToList();
        }

        public static List<Database> ListDatabases()
        {
            var settings = new Settings();
            var currentDatabaseId = settings.CurrentDatabaseID;

            var gatewayDatabase = new GatewayDatabase();

            var databases = from d in gatewayDatabase.ListAllDatabases()
                            select new Database()
                            {
                                lDatabaseID = d.ID,
                                sDatabaseName = d.Description,
                                bSelectedDatabase = (d.ID == currentDatabaseId)
                            };

            var dbs = databases.ToList();

            return dbs;
        }

    }
}
