// Stand-in for the framework's lab result detail view (the LAB_RESULT_DETAIL_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "LAB_RESULT_DETAIL_VIEW", KeyField = "LAB_RESULT_DETAIL_ID", FriendlyName = "Lab Result Detail View", DataAudited = false)]
    public class LabResultDetailView : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_RESULT_DETAIL_ID", Label = "Lab Result Detail Id")] public int? LabResultDetailId { get; set; }
        [PropertyDescription(FieldName = "LAB_RESULT_ID", Label = "Lab Result Id")] public int? LabResultId { get; set; }
        [PropertyDescription(FieldName = "LAB_ID", Label = "Lab Id")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "RESULT_DATE", Label = "Result Date")] public DateTime? ResultDate { get; set; }
        [PropertyDescription(FieldName = "LAB_RESULT_STATUS", Label = "Status")] public string LabResultStatus { get; set; }
        [PropertyDescription(FieldName = "VALUE_TYPE", Label = "Value Type")] public string ValueType { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "OBSERVATION_VALUE", Label = "Value")] public string ObservationValue { get; set; }
        [PropertyDescription(FieldName = "UNITS", Label = "Units")] public string Units { get; set; }
        [PropertyDescription(FieldName = "REFERENCES_RANGE", Label = "Range")] public string ReferencesRange { get; set; }
        [PropertyDescription(FieldName = "ABNORMAL_FLAG", Label = "Abnormal")] public string AbnormalFlag { get; set; }
        [PropertyDescription(FieldName = "OBSERVATION_RESULT_STATUS", Label = "Observation Status")] public string ObservationResultStatus { get; set; }
        [PropertyDescription(FieldName = "OBSERVATION_DATE", Label = "Observation Date")] public DateTime? ObservationDate { get; set; }
        [PropertyDescription(FieldName = "VALUE_AS_DOUBLE", Label = "Value As Double")] public double? ValueAsDouble { get; set; }
        [PropertyDescription(FieldName = "ABNORMAL_COLOR", Label = "Abnormal Color")] public string AbnormalColor { get; set; }
    }
}

namespace SelveMex.Common.BLL.Encounter
{
    using System.Collections.Generic;

    public class LabResultDetailViewSvc
    {
        private readonly IEntityFinder finder;

        public LabResultDetailViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>Every result value of the patient's labs, newest result first.</summary>
        public List<LabResultDetailView> GetForPatient(int patientId) =>
            finder.Search<LabResultDetailView>("RESULT_DATE DESC", new Predicate("PATIENT_ID", Operator.Equal, patientId));
    }
}
