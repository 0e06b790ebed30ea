using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.List_Classes;

using DatabaseList = RENBEBEX.DAL.Gateway.usp_Database_List_Result;

namespace RENBEBEX.PrinoNex.Models
{
    /// <summary>
    /// Our Database list entry class.
    /// </summary>
    public class DatabaseListEntry : ListEntry, IDatabaseListing
	{
	}
}
