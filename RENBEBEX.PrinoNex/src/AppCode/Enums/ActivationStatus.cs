/*
 * Names each outcome of an activation attempt: pending, success, or one of eight failure reasons.
 */
namespace RENBEBEX.PrinoNex.AppCode.Enums {
	
	public enum ActivationStatus {
		Pending,
		Success,
		Failed_Connection,
		Failed_InvalidCode,
		Failed_Unknown,
		Failed_NoFreeActivations,
		Failed_FeatureCodeExpired,
		Failed_NonMatching_CompanyCode,
		Failed_NonMatching_MachineName,
		Failed_NoCompanyCode
	}
}
