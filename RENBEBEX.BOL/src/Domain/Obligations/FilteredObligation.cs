/*
 * Flattens an obligation and one of its conditions into a single row. It adds thirty user-defined
 * field slots each of int, double, string and DateTime. The condition values sit in
 * Condition-prefixed properties, which are nullable or strings, so they can be empty when a row
 * has no condition data. ObligationName, ObligationConditionName and ObligationConditionComment
 * are read-only aliases of Name, ConditionName and ConditionComment, so they always return the
 * same values under a second name.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Enums;
using Document = RENBEBEX.BOL.Domain.Documents.Document;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class FilteredObligation
    {
        public string ObligationGroupName { get; set; }

        /// <summary>
        /// This alias has no setter, so the value must be assigned through Name.
        /// </summary>
        public string ObligationName
        {
            get { return Name; }
        }
        
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// IssueDate is a non-nullable DateTime, so an unset value reads DateTime.MinValue.
        /// ReviewDate is nullable and can be absent.
        /// </summary>
        public DateTime IssueDate { get; set; }

        public DateTime? ReviewDate { get; set; }

        public string Reference { get; set; }

        public int TypeId { get; set; }

        public string TypeName { get; set; }

        public int IssuingBodyId { get; set; }

        public string IssuingBodyName { get; set; }

        public string Comment { get; set; }

        public ObligationComplianceStatus ComplianceStatus { get; set; }

        /// <summary>
        /// Links and Groups have no initializer and stay null until assigned, so readers must allow
        /// for null.
        /// </summary>
        public IEnumerable<Document> Links { get; set; }

        public IEnumerable<ObligationGroup> Groups { get; set; }

        public bool Deleted { get; set; }

        public int StatusId { get; set; }

        public int LastUserUpdatedId { get; set; }

        /// <summary>
        /// The obligation's user-defined field group id is optional. The condition's group id
        /// follows on the next property.
        /// </summary>
        public int? UdfGroupId { get; set; }

       /// <summary>
       /// From here on, the Condition-prefixed properties describe the condition in this row. Each
       /// is nullable or a string, so each can be empty when no condition values are filled in.
       /// </summary>
       public int? ConditionUdfGroupId { get; set; }

        public int? ConditionTypeId { get; set; }

        public int? ConditionSelectionId { get; set; }

        public int? ConditionResponsibleContact { get; set; }

        public bool? ConditionSignificant { get; set; }

        public bool? ConditionCompliant { get; set; }

        public int? ConditionId { get; set; }

        public string ConditionName { get; set; }

        /// <summary>
        /// A read-only alias of ConditionName. Set ConditionName to change it.
        /// </summary>
        public string ObligationConditionName
        {
            get { return ConditionName; }
        }

        public string ConditionComment { get; set; }

        /// <summary>
        /// A read-only alias of ConditionComment. Set ConditionComment to change it.
        /// </summary>
        public string ObligationConditionComment
        {
            get { return ConditionComment; }
        }

        /// <summary>
        /// This is nullable, unlike the obligation's own StatusId, so a row can carry no condition
        /// status.
        /// </summary>
        public StatusState? ConditionStatus { get; set; }

        public int? ConditionLastUserUpdatedId { get; set; }

        public int? ConditionDashboardId { get; set; }

        /// <summary>
        /// Thirty integer user-defined field slots, numbered 1 to 30. As non-nullable ints, an
        /// unset slot reads 0, the same as a stored 0.
        /// </summary>
        public int UDF_Int_1 { get; set; }
        public int UDF_Int_2 { get; set; }
        public int UDF_Int_3 { get; set; }
        public int UDF_Int_4 { get; set; }
        public int UDF_Int_5 { get; set; }
        public int UDF_Int_6 { get; set; }
        public int UDF_Int_7 { get; set; }
        public int UDF_Int_8 { get; set; }
        public int UDF_Int_9 { get; set; }
        public int UDF_Int_10 { get; set; }

        public int UDF_Int_11 { get; set; }
        public int UDF_Int_12 { get; set; }
        public int UDF_Int_13 { get; set; }
        public int UDF_Int_14 { get; set; }
        public int UDF_Int_15 { get; set; }
        public int UDF_Int_16 { get; set; }
        public int UDF_Int_17 { get; set; }
        public int UDF_Int_18 { get; set; }
        public int UDF_Int_19 { get; set; }
        public int UDF_Int_20 { get; set; }
        public int UDF_Int_21 { get; set; }
        public int UDF_Int_22 { get; set; }
        public int UDF_Int_23 { get; set; }
        public int UDF_Int_24 { get; set; }
        public int UDF_Int_25 { get; set; }
        public int UDF_Int_26 { get; set; }
        public int UDF_Int_27 { get; set; }
        public int UDF_Int_28 { get; set; }
        public int UDF_Int_29 { get; set; }
        public int UDF_Int_30 { get; set; }


        /// <summary>
        /// Thirty double slots, numbered 1 to 30. An unset slot reads 0.0, which is
        /// indistinguishable from a stored zero.
        /// </summary>
        public double UDF_Double_1 { get; set; }
        public double UDF_Double_2 { get; set; }
        public double UDF_Double_3 { get; set; }
        public double UDF_Double_4 { get; set; }
        public double UDF_Double_5 { get; set; }
        public double UDF_Double_6 { get; set; }
        public double UDF_Double_7 { get; set; }
        public double UDF_Double_8 { get; set; }
        public double UDF_Double_9 { get; set; }
        public double UDF_Double_10 { get; set; }
        public double UDF_Double_11 { get; set; }
        public double UDF_Double_12 { get; set; }
        public double UDF_Double_13 { get; set; }
        public double UDF_Double_14 { get; set; }
        public double UDF_Double_15 { get; set; }
        public double UDF_Double_16 { get; set; }
        public double UDF_Double_17 { get; set; }
        public double UDF_Double_18 { get; set; }
        public double UDF_Double_19 { get; set; }
        public double UDF_Double_20 { get; set; }

        public double UDF_Double_21 { get; set; }
        public double UDF_Double_22 { get; set; }
        public double UDF_Double_23 { get; set; }
        public double UDF_Double_24 { get; set; }
        public double UDF_Double_25 { get; set; }
        public double UDF_Double_26 { get; set; }
        public double UDF_Double_27 { get; set; }
        public double UDF_Double_28 { get; set; }
        public double UDF_Double_29 { get; set; }
        public double UDF_Double_30 { get; set; }

        /// <summary>
        /// Thirty string slots, numbered 1 to 30. An unset slot reads null.
        /// </summary>
        public string UDF_String_1 { get; set; }
        public string UDF_String_2 { get; set; }
        public string UDF_String_3 { get; set; }
        public string UDF_String_4 { get; set; }
        public string UDF_String_5 { get; set; }
        public string UDF_String_6 { get; set; }
        public string UDF_String_7 { get; set; }
        public string UDF_String_8 { get; set; }
        public string UDF_String_9 { get; set; }
        public string UDF_String_10 { get; set; }
        public string UDF_String_11 { get; set; }
        public string UDF_String_12 { get; set; }
        public string UDF_String_13 { get; set; }
        public string UDF_String_14 { get; set; }
        public string UDF_String_15 { get; set; }
        public string UDF_String_16 { get; set; }
        public string UDF_String_17 { get; set; }
        public string UDF_String_18 { get; set; }
        public string UDF_String_19 { get; set; }
        public string UDF_String_20 { get; set; }
        public string UDF_String_21 { get; set; }
        public string UDF_String_22 { get; set; }
        public string UDF_String_23 { get; set; }
        public string UDF_String_24 { get; set; }
        public string UDF_String_25 { get; set; }
        public string UDF_String_26 { get; set; }
        public string UDF_String_27 { get; set; }
        public string UDF_String_28 { get; set; }
        public string UDF_String_29 { get; set; }
        public string UDF_String_30 { get; set; }

        /// <summary>
        /// Thirty DateTime slots, numbered 1 to 30. As a non-nullable DateTime, an unset slot reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime UDF_DateTime_1 { get; set; }
        public DateTime UDF_DateTime_2 { get; set; }
        public DateTime UDF_DateTime_3 { get; set; }
        public DateTime UDF_DateTime_4 { get; set; }
        public DateTime UDF_DateTime_5 { get; set; }
        public DateTime UDF_DateTime_6 { get; set; }
        public DateTime UDF_DateTime_7 { get; set; }
        public DateTime UDF_DateTime_8 { get; set; }
        public DateTime UDF_DateTime_9 { get; set; }
        public DateTime UDF_DateTime_10 { get; set; }
        public DateTime UDF_DateTime_11 { get; set; }
        public DateTime UDF_DateTime_12 { get; set; }
        public DateTime UDF_DateTime_13 { get; set; }
        public DateTime UDF_DateTime_14 { get; set; }
        public DateTime UDF_DateTime_15 { get; set; }
        public DateTime UDF_DateTime_16 { get; set; }
        public DateTime UDF_DateTime_17 { get; set; }
        public DateTime UDF_DateTime_18 { get; set; }
        public DateTime UDF_DateTime_19 { get; set; }
        public DateTime UDF_DateTime_20 { get; set; }
        public DateTime UDF_DateTime_21 { get; set; }
        public DateTime UDF_DateTime_22 { get; set; }
        public DateTime UDF_DateTime_23 { get; set; }
        public DateTime UDF_DateTime_24 { get; set; }
        public DateTime UDF_DateTime_25 { get; set; }
        public DateTime UDF_DateTime_26 { get; set; }
        public DateTime UDF_DateTime_27 { get; set; }
        public DateTime UDF_DateTime_28 { get; set; }
        public DateTime UDF_DateTime_29 { get; set; }
        public DateTime UDF_DateTime_30 { get; set; }
    }
}
