/*
 * Reads one selection's details through a stored procedure and copies one selection's
 * output-filter rows onto another selection. GetSelectionDetails opens and disposes its own
 * context on each call. CopyReportsTemplateToNewSelection uses the context created once in the
 * constructor, which lives as long as the object.
 */
using RENBEBEX.DAL;
using RENBEBEX.BOL.Interfaces;
using System.Linq;

namespace RENBEBEX.BOL
{
    public class Selection
    {
        private readonly ISettings _settings;
        private readonly DataDBContext _mp5Db;

        public Selection(ISettings settings)
        {
            _settings = settings;
            _mp5Db = DalManager.MP5DAL(_settings.CurrentDatabaseID);
        }

        public SelectionDetails GetSelectionDetails(int selectionId)
        {
            // An id of 0 returns an empty SelectionDetails without querying the database.
            if (selectionId == 0)
            {
                return new SelectionDetails();
            }

			using (var dbContextMp5 = DalManager.MP5DAL(_settings))
			{
				var selectionDetails = dbContextMp5.usp_Selection_Details(selectionId);
				// SingleOrDefault gives null when the procedure returns no row, which also yields
				// an empty SelectionDetails. It throws if more than one row comes back.
				var selectionDetailsResult = selectionDetails.SingleOrDefault();
				if (selectionDetailsResult != null)
				{
					return new SelectionDetails(selectionDetailsResult);
				}
				return new SelectionDetails();
			}
        }

        public void CopyReportsTemplateToNewSelection(int newSelectionId, int fromSelectionId)
        {
            // Each row of the source selection gets the new selection id and is passed to Add. The
            // single SaveChanges at the end writes them all together, and with no matching rows
            // there is nothing to write.
            var fromReports = _mp5Db.tblSelectionOutputFilters.Where(r => r.lSelectionID == fromSelectionId).ToList();
            foreach (var report in fromReports)
            {
                report.lSelectionID = newSelectionId;
                _mp5Db.tblSelectionOutputFilters.Add(report);
            }
            _mp5Db.SaveChanges();
        }
    }

}
