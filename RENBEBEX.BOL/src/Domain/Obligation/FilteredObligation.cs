/*
 * Flattens an obligation and the fields of one of its conditions into a single row. The
 * obligation's own fields come first, then the condition's fields under a Condition prefix, then
 * thirty user-defined slots for each of four value kinds. Where Obligation nests its condition as
 * an object, every condition field here is nullable, so a row can leave all of them null when it
 * carries no condition. The class has no logic, and nothing here keeps names, ids and flags in
 * step.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Enums;

namespace RENBEBEX.BOL.Domain.Obligation
{
    public class FilteredObligation
    {
        #region Properties

        /// <summary>
        /// ObligationGroupName is a single string beside the Groups sequence, so one row can name
        /// one group as text while Groups holds several.
        /// </summary>
        public string ObligationGroupName { get; set; }
        /// <summary>
        /// Id is the obligation's id; the condition's id is ConditionId, so the two mean different
        /// things within one row.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// IssueDate is non-nullable and reads DateTime.MinValue when unset, while ReviewDate can
        /// be null.
        /// </summary>
        public DateTime IssueDate { get; set; }
        public DateTime? ReviewDate { get; set; }
        public string Reference { get; set; }
        public int TypeId { get; set; }
        /// <summary>
        /// TypeName and IssuingBodyName carry display text next to TypeId and IssuingBodyId, and
        /// nothing here checks that each name matches its id.
        /// </summary>
        public string TypeName { get; set; }
        public int IssuingBodyId { get; set; }
        public string IssuingBodyName { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// ComplianceStatus is a non-nullable enum, so an unset row reads the enum's zero value.
        /// </summary>
        public ObligationComplianceStatus ComplianceStatus { get; set; }
        /// <summary>
        /// Links and Groups are IEnumerable here but ICollection on Obligation, so through this
        /// type they can be enumerated but not added to.
        /// </summary>
        public IEnumerable<Document> Links { get; set; }
        public IEnumerable<ObligationGroup> Groups { get; set; }
        public bool Deleted { get; set; }
        public int StatusId { get; set; }
        /// <summary>
        /// The obligation's LastUserUpdatedId is a plain int, while ConditionLastUserUpdatedId
        /// below is nullable.
        /// </summary>
        public int LastUserUpdatedId { get; set; }

        /// <summary>
        /// User defined field groups reference
        /// </summary>
        public int? UdfGroupId { get; set; }

        /// <summary>
        /// User defined field groups for conditions reference
        /// </summary>
        public int? ConditionUdfGroupId { get; set; }
        /// <summary>
        /// Condition Properties
        /// </summary>
        public int? ConditionTypeId { get; set; }
        /// <summary>
        /// ConditionSelectionId and ConditionResponsibleContact are nullable ints matching
        /// SelectionId and ResponsibleContact on ObligationCondition.
        /// </summary>
        public int? ConditionSelectionId { get; set; }
        public int? ConditionResponsibleContact { get; set; }
        /// <summary>
        /// ConditionSignificant is nullable here although ObligationCondition.IsSignificant is a
        /// plain bool, so a row can hold null instead of false.
        /// </summary>
        public bool? ConditionSignificant { get; set; }
        /// <summary>
        /// ConditionCompliant has the same true, false or null range as
        /// ObligationCondition.IsCompliant.
        /// </summary>
        public bool? ConditionCompliant { get; set; }

        /// <summary>
        /// ConditionId lines up with ObligationCondition.Id, the only field that class compares in
        /// Equals.
        /// </summary>
        public int? ConditionId { get; set; }
        public string ConditionName { get; set; }
        public string ConditionComment { get; set; }
        /// <summary>
        /// ConditionStatus takes the type of ObligationCondition.Status, a StatusState made
        /// nullable, and not that of the int? ConditionStatus on ObligationCondition.
        /// </summary>
        public StatusState? ConditionStatus { get; set; }
        public int? ConditionLastUserUpdatedId { get; set; }
        public int? ConditionDashboardId { get; set; }

        #region User defined fields

        /// <summary>
        /// The integer slots are non-nullable, so an unset slot reads 0 and cannot be told apart
        /// from a stored 0.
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
        /// The double slots likewise read 0.0 when unset.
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
        /// The string slots are the only user-defined fields that can be null, so only they can
        /// show a missing value directly.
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
        /// The DateTime slots are non-nullable, so an unset slot reads DateTime.MinValue rather
        /// than null.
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

        #endregion

        #endregion
    }
}
