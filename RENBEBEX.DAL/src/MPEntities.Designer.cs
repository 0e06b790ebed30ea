#pragma warning disable 1591

namespace RENBEBEX.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
	using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.SqlClient;
	
	public partial class MPEntities : DbContext
    {

		public virtual int sp_SaveSamplePoint(System.Data.Entity.Core.Objects.ObjectParameter plSamplePointID, string psLongName, string psShortName, Nullable<int> plSiteID, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, Nullable<int> plOrder, Nullable<double> pdMainLocX, Nullable<double> pdMainLocY, Nullable<double> pdMainLocZ, Nullable<int> pbLinearPoint, Nullable<double> pdSecLocX, Nullable<double> pdSecLocY, Nullable<double> pdSecLocZ, Nullable<int> plSamplePointTypeID, string psComment, Nullable<int> plResultSPTID, Nullable<int> plContactID, string psUDF1, string psUDF2, string psUDF3, string psUDF4, string psUDF5, string psUDF6, string psUDF7, string psUDF8, string psUDF9, string psUDF10, string psUDF11, string psUDF12, string psUDF13, string psUDF14, string psUDF15, string psProjection, string psDatum, Nullable<bool> pbKey)
		{
			var psLongNameParameter = psLongName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psLongName", psLongName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psLongName", typeof(string));
			var psShortNameParameter = psShortName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psShortName", psShortName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psShortName", typeof(string));
			var plSiteIDParameter = plSiteID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plSiteID", plSiteID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plSiteID", typeof(int));
			var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", typeof(int));
			var pdtUpdateParameter = pdtUpdate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", pdtUpdate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", typeof(System.DateTime));
			var plOrderParameter = plOrder.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plOrder", plOrder) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plOrder", typeof(int));
			var pdMainLocXParameter = pdMainLocX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMainLocX", pdMainLocX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMainLocX", typeof(double));
			var pdMainLocYParameter = pdMainLocY.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMainLocY", pdMainLocY) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMainLocY", typeof(double));
			var pdMainLocZParameter = pdMainLocZ.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMainLocZ", pdMainLocZ) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMainLocZ", typeof(double));
			var pbLinearPointParameter = pbLinearPoint.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pbLinearPoint", pbLinearPoint) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pbLinearPoint", typeof(int));
			var pdSecLocXParameter = pdSecLocX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdSecLocX", pdSecLocX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdSecLocX", typeof(double));
			var pdSecLocYParameter = pdSecLocY.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdSecLocY", pdSecLocY) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdSecLocY", typeof(double));
			var pdSecLocZParameter = pdSecLocZ.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdSecLocZ", pdSecLocZ) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdSecLocZ", typeof(double));
			var plSamplePointTypeIDParameter = plSamplePointTypeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plSamplePointTypeID", plSamplePointTypeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plSamplePointTypeID", typeof(int));
			var psCommentParameter = psComment != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", psComment) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", typeof(string));
			var plResultSPTIDParameter = plResultSPTID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plResultSPTID", plResultSPTID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plResultSPTID", typeof(int));
			var plContactIDParameter = plContactID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plContactID", plContactID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plContactID", typeof(int));
			var psUDF1Parameter = psUDF1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", psUDF1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", typeof(string));
			var psUDF2Parameter = psUDF2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", psUDF2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", typeof(string));
			var psUDF3Parameter = psUDF3 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", psUDF3) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", typeof(string));
			var psUDF4Parameter = psUDF4 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", psUDF4) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", typeof(string));
			var psUDF5Parameter = psUDF5 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", psUDF5) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", typeof(string));
			var psUDF6Parameter = psUDF6 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF6", psUDF6) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF6", typeof(string));
			var psUDF7Parameter = psUDF7 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF7", psUDF7) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF7", typeof(string));
			var psUDF8Parameter = psUDF8 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF8", psUDF8) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF8", typeof(string));
			var psUDF9Parameter = psUDF9 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF9", psUDF9) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF9", typeof(string));
			var psUDF10Parameter = psUDF10 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF10", psUDF10) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF10", typeof(string));
			var psUDF11Parameter = psUDF11 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF11", psUDF11) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF11", typeof(string));
			var psUDF12Parameter = psUDF12 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF12", psUDF12) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF12", typeof(string));
			var psUDF13Parameter = psUDF13 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF13", psUDF13) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF13", typeof(string));
			var psUDF14Parameter = psUDF14 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF14", psUDF14) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF14", typeof(string));
			var psUDF15Parameter = psUDF15 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF15", psUDF15) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF15", typeof(string));
			var psProjectionParameter = psProjection != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psProjection", psProjection) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psProjection", typeof(string));
			var psDatumParameter = psDatum != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psDatum", psDatum) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psDatum", typeof(string));
			var pbKeyParameter = pbKey.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pbKey", pbKey) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pbKey", typeof(bool));
			return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveSamplePoint", plSamplePointID, psLongNameParameter, psShortNameParameter, plSiteIDParameter, plUpdateUserIDParameter, pdtUpdateParameter, plOrderParameter, pdMainLocXParameter, pdMainLocYParameter, pdMainLocZParameter, pbLinearPointParameter, pdSecLocXParameter, pdSecLocYParameter, pdSecLocZParameter, plSamplePointTypeIDParameter, psCommentParameter, plResultSPTIDParameter, plContactIDParameter, psUDF1Parameter, psUDF2Parameter, psUDF3Parameter, psUDF4Parameter, psUDF5Parameter, psUDF6Parameter, psUDF7Parameter, psUDF8Parameter, psUDF9Parameter, psUDF10Parameter, psUDF11Parameter, psUDF12Parameter, psUDF13Parameter, psUDF14Parameter, psUDF15Parameter, psProjectionParameter, psDatumParameter, pbKeyParameter);
		}
	
		public virtual int sp_SaveSite(System.Data.Entity.Core.Objects.ObjectParameter plSiteID, string psLongName, string psShortName, Nullable<double> pdLocX, Nullable<double> pdLocY, Nullable<double> pdLocZ, string psClient, Nullable<int> plContactID, Nullable<System.DateTime> pdtUpdate, Nullable<int> plUpdateUserID, string psComment, string psAddress, string psTown, string psCounty, string psCountry, string psPostcode, string psEmail, string psPhone, string psMobile, string psPermitNumber, string psUDF1, string psUDF2, string psUDF3, string psUDF4, string psUDF5, Nullable<int> plPrimaryContactID, Nullable<int> plTertiaryContactID)
		{
			var psLongNameParameter = psLongName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psLongName", psLongName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psLongName", typeof(string));
			var psShortNameParameter = psShortName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psShortName", psShortName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psShortName", typeof(string));
			var pdLocXParameter = pdLocX.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocX", pdLocX) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocX", typeof(double));
			var pdLocYParameter = pdLocY.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocY", pdLocY) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocY", typeof(double));
			var pdLocZParameter = pdLocZ.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocZ", pdLocZ) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdLocZ", typeof(double));
			var psClientParameter = psClient != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psClient", psClient) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psClient", typeof(string));
			var plContactIDParameter = plContactID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plContactID", plContactID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plContactID", typeof(int));
			var pdtUpdateParameter = pdtUpdate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", pdtUpdate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", typeof(System.DateTime));
			var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", typeof(int));
			var psCommentParameter = psComment != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", psComment) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", typeof(string));
			var psAddressParameter = psAddress != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psAddress", psAddress) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psAddress", typeof(string));
			var psTownParameter = psTown != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psTown", psTown) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psTown", typeof(string));
			var psCountyParameter = psCounty != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psCounty", psCounty) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psCounty", typeof(string));
			var psCountryParameter = psCountry != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psCountry", psCountry) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psCountry", typeof(string));
			var psPostcodeParameter = psPostcode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psPostcode", psPostcode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psPostcode", typeof(string));
			var psEmailParameter = psEmail != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psEmail", psEmail) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psEmail", typeof(string));
			var psPhoneParameter = psPhone != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psPhone", psPhone) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psPhone", typeof(string));
			var psMobileParameter = psMobile != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psMobile", psMobile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psMobile", typeof(string));
			var psPermitNumberParameter = psPermitNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psPermitNumber", psPermitNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psPermitNumber", typeof(string));
			var psUDF1Parameter = psUDF1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", psUDF1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", typeof(string));
			var psUDF2Parameter = psUDF2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", psUDF2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", typeof(string));
			var psUDF3Parameter = psUDF3 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", psUDF3) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", typeof(string));
			var psUDF4Parameter = psUDF4 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", psUDF4) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", typeof(string));
			var psUDF5Parameter = psUDF5 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", psUDF5) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", typeof(string));
			var plPrimaryContactIDParameter = plPrimaryContactID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plPrimaryContactID", plPrimaryContactID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plPrimaryContactID", typeof(int));
			var plTertiaryContactIDParameter = plTertiaryContactID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plTertiaryContactID", plTertiaryContactID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plTertiaryContactID", typeof(int));
			return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveSite", plSiteID, psLongNameParameter, psShortNameParameter, pdLocXParameter, pdLocYParameter, pdLocZParameter, psClientParameter, plContactIDParameter, pdtUpdateParameter, plUpdateUserIDParameter, psCommentParameter, psAddressParameter, psTownParameter, psCountyParameter, psCountryParameter, psPostcodeParameter, psEmailParameter, psPhoneParameter, psMobileParameter, psPermitNumberParameter, psUDF1Parameter, psUDF2Parameter, psUDF3Parameter, psUDF4Parameter, psUDF5Parameter, plPrimaryContactIDParameter, plTertiaryContactIDParameter);
		}
	
		public virtual int sp_SaveSource(System.Data.Entity.Core.Objects.ObjectParameter plSourceID, string psName, Nullable<int> pbSourceEquipment, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, Nullable<int> plContactID, string psModel, string psDescription, string psCertificate, Nullable<System.DateTime> pdtInspected, Nullable<System.DateTime> pdtNextInspection, Nullable<double> pdNegativeError, Nullable<double> pdPositiveError, Nullable<double> pdMax, Nullable<double> pdMin, string psComment, string psUDF1, string psUDF2, string psUDF3, string psUDF4, string psUDF5, Nullable<bool> pbShowInMPField)
		{
			var psNameParameter = psName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psName", psName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psName", typeof(string));
			var pbSourceEquipmentParameter = pbSourceEquipment.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pbSourceEquipment", pbSourceEquipment) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pbSourceEquipment", typeof(int));
			var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", typeof(int));
			var pdtUpdateParameter = pdtUpdate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", pdtUpdate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", typeof(System.DateTime));
			var plContactIDParameter = plContactID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plContactID", plContactID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plContactID", typeof(int));
			var psModelParameter = psModel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psModel", psModel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psModel", typeof(string));
			var psDescriptionParameter = psDescription != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psDescription", psDescription) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psDescription", typeof(string));
			var psCertificateParameter = psCertificate != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psCertificate", psCertificate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psCertificate", typeof(string));
			var pdtInspectedParameter = pdtInspected.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtInspected", pdtInspected) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtInspected", typeof(System.DateTime));
			var pdtNextInspectionParameter = pdtNextInspection.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtNextInspection", pdtNextInspection) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtNextInspection", typeof(System.DateTime));
			var pdNegativeErrorParameter = pdNegativeError.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdNegativeError", pdNegativeError) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdNegativeError", typeof(double));
			var pdPositiveErrorParameter = pdPositiveError.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdPositiveError", pdPositiveError) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdPositiveError", typeof(double));
			var pdMaxParameter = pdMax.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMax", pdMax) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMax", typeof(double));
			var pdMinParameter = pdMin.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMin", pdMin) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdMin", typeof(double));
			var psCommentParameter = psComment != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", psComment) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", typeof(string));
			var psUDF1Parameter = psUDF1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", psUDF1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", typeof(string));
			var psUDF2Parameter = psUDF2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", psUDF2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", typeof(string));
			var psUDF3Parameter = psUDF3 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", psUDF3) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", typeof(string));
			var psUDF4Parameter = psUDF4 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", psUDF4) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", typeof(string));
			var psUDF5Parameter = psUDF5 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", psUDF5) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", typeof(string));
			var pbShowInMPFieldParameter = pbShowInMPField.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pbShowInMPField", pbShowInMPField) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pbShowInMPField", typeof(bool));
			return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveSource", plSourceID, psNameParameter, pbSourceEquipmentParameter, plUpdateUserIDParameter, pdtUpdateParameter, plContactIDParameter, psModelParameter, psDescriptionParameter, psCertificateParameter, pdtInspectedParameter, pdtNextInspectionParameter, pdNegativeErrorParameter, pdPositiveErrorParameter, pdMaxParameter, pdMinParameter, psCommentParameter, psUDF1Parameter, psUDF2Parameter, psUDF3Parameter, psUDF4Parameter, psUDF5Parameter, pbShowInMPFieldParameter);
		}
	
		public virtual int sp_SaveSuite(System.Data.Entity.Core.Objects.ObjectParameter plSuiteID, string psLongName, string psShortName, Nullable<int> plUpdateUserID, Nullable<System.DateTime> pdtUpdate, string psComment, Nullable<int> plSampleTypeID, string psUDF1, string psUDF2, string psUDF3, string psUDF4, string psUDF5)
		{
			var psLongNameParameter = psLongName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psLongName", psLongName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psLongName", typeof(string));
			var psShortNameParameter = psShortName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psShortName", psShortName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psShortName", typeof(string));
			var plUpdateUserIDParameter = plUpdateUserID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", plUpdateUserID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plUpdateUserID", typeof(int));
			var pdtUpdateParameter = pdtUpdate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", pdtUpdate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("pdtUpdate", typeof(System.DateTime));
			var psCommentParameter = psComment != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", psComment) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psComment", typeof(string));
			var plSampleTypeIDParameter = plSampleTypeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("plSampleTypeID", plSampleTypeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("plSampleTypeID", typeof(int));
			var psUDF1Parameter = psUDF1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", psUDF1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF1", typeof(string));
			var psUDF2Parameter = psUDF2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", psUDF2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF2", typeof(string));
			var psUDF3Parameter = psUDF3 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", psUDF3) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF3", typeof(string));
			var psUDF4Parameter = psUDF4 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", psUDF4) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF4", typeof(string));
			var psUDF5Parameter = psUDF5 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", psUDF5) :
                new System.Data.Entity.Core.Objects.ObjectParameter("psUDF5", typeof(string));
			return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_SaveSuite", plSuiteID, psLongNameParameter, psShortNameParameter, plUpdateUserIDParameter, pdtUpdateParameter, psCommentParameter, plSampleTypeIDParameter, psUDF1Parameter, psUDF2Parameter, psUDF3Parameter, psUDF4Parameter, psUDF5Parameter);
		}
    }
}
