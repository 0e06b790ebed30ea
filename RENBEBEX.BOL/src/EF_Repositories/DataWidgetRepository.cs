/*
 * Loads and adds data widget rows through the shared MP5DB context. Update and Delete throw
 * NotSupportedException.
 */
using System;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class DataWidgetRepository : baseMP5DBRepository, IGetEntity<int, tblDataWidget>, ISaveEntity<tblDataWidget>
    {
        #region Get

        public tblDataWidget Get(int id)
        {
            // A widget whose bDeleted is not 0 is treated as missing, so it returns null just as
            // an unknown id does.
            return MP5DB.tblDataWidgets
                .Where(w => w.lWidgetID == id && w.bDeleted == 0)
                .FirstOrDefault();
        }
        #endregion

        #region Update + Delete  
        public int Add(tblDataWidget newItem)
        {
            MP5DB.tblDataWidgets.Add(newItem);
            MP5DB.SaveChanges();
            // SaveChanges fills in the store-generated key, so the id is read only after it.
            return newItem.lWidgetID;
        }

        public void Delete(tblDataWidget item)
        {
            throw new NotSupportedException();
        }

        public void Update(tblDataWidget item, System.Guid userId)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
