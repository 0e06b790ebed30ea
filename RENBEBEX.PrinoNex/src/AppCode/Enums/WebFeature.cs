/*
 * Gives web features explicit numbers, 1 to 18 and then 1000 to 1006, so each name keeps a fixed
 * integer value.
 */
namespace RENBEBEX.PrinoNex.AppCode.Enums {
	
	public enum WebFeature {
		Dashboard = 1,
		Graphing = 2,
		MappingTab = 3,
		ManualDataEntry = 4,
		MPField = 5,
		FileImport = 6,
		ImportLog = 7,
		Obligations = 8,
		Calendar = 9,
		ActionCentre = 10,
		EmailProcessor = 11,
		Compliance = 12,
		MonitoringSchedules = 13,
		Importers = 14,
		Policies = 15,
		ObjectManagement = 16,
		ContactsAndAlerts = 17,
		ScheduledTasks = 18,
		/// <summary>
		/// Values jump here from 18 to 1000, so entries can be added between the two ranges without
		/// renumbering existing ones.
		/// </summary>
		MPDesktopPassthrough = 1000,
		Premium = 1001,
		Professional = 1002,
		Standard = 1003,
		AnonUsers = 1004,
		BlockedUsers = 1005,
		None = 1006
	}
}
