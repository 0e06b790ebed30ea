/*
 * Reads and inserts data widget rows through the MP5DB context inherited from the base repository.
 * Get treats soft-deleted rows as missing, and Add saves at once and returns the row's id.
 */
using System;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.DAL.Entities.Dashboards;
using Ninject;

namespace RENBEBEX.DAL.Repositories.Dashboards
{
    public class LegacyDataWidgetRepository : baseMP5DBRepository, IGetEntity<int, tblDataWidget>
                                            , ISaveEntity<tblDataWidget>
    {

        public tblDataWidget Get(int id)
        {
            // Returns null when no row has this id or the matching row has bDeleted set.
            return MP5DB.tblDataWidgets.Where(w => w.lWidgetID == id && !w.bDeleted).FirstOrDefault();
        }

        public int Add(tblDataWidget newItem)
        {
            MP5DB.tblDataWidgets.Add(newItem);
            MP5DB.SaveChanges();
            // Read after SaveChanges so that any id assigned during the save is the one returned.
            return newItem.lWidgetID;
        }

        public void Delete(tblDataWidget item)
        {
            throw new NotImplementedException();
        }

        public void Update(tblDataWidget item, Guid userId)
        {
            throw new NotImplementedException();
        }

    }
}
