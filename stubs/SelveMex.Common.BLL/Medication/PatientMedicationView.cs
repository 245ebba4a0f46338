// Stand-in for the framework's patient medication view (the PATIENT_MEDICATION_VIEW view of db/schema.sql: a patient's ordered and outside medications) and its service.
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Medication
{
    [ClassDescription(TableName = "PATIENT_MEDICATION_VIEW", KeyField = "MEDICATION_ID", FriendlyName = "Patient Medication View", DataAudited = false)]
    public class PatientMedicationView : EntityBase
    {
        /// <summary>The MEDICATION_ID of an ordered medication, the PATIENT_OUTSIDE_MEDICATION_ID of an outside one (EntityType tells which).</summary>
        [PropertyDescription(FieldName = "MEDICATION_ID", Label = "Medication Id")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENTITY_TYPE", Label = "Medication Entity Type")] public MedicationEntityType EntityType { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ORDER_DATE", Label = "Order Date")] public DateTime? OrderDate { get; set; }
        [PropertyDescription(FieldName = "PRESCRIBING_PROVIDER", Label = "Prescribing Provider")] public string PrescribingProvider { get; set; }
        [PropertyDescription(FieldName = "SIG", Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "STOP_DATE", Label = "Stop Date")] public DateTime? StopDate { get; set; }
        [PropertyDescription(FieldName = "IS_CURRENT", Label = "Is Current")] public bool IsCurrent { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_TYPE", Label = "Medication Type")] public MedicationType? MedicationType { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_MEDICATION_TYPE", Label = "Outside Medication Type")] public OutsideMedicationType? OutsideMedicationType { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_STATUS", Label = "Medication Status")] public MedicationStatus? MedicationStatus { get; set; }
        [PropertyDescription(FieldName = "REFILLS_REMAINING", Label = "Refills Remaining")] public decimal? RefillsRemaining { get; set; }
        [PropertyDescription(FieldName = "QUANTITY_REMAINING", Label = "Quantity Remaining")] public decimal? QuantityRemaining { get; set; }
    }

    public class PatientMedicationViewSvc : ViewSvcBase<PatientMedicationView>
    {
        public PatientMedicationViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The patient's medications, ordered and outside, current or not (IsCurrent tells).</summary>
        public List<PatientMedicationView> GetCurrentMeds(int patientId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", patientId);
            return Search("ORDER_DATE DESC, MEDICATION_ID DESC", preds);
        }
    }
}
