// Stand-in for the framework's medication fill record (MEDICATION_FILL).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Medication
{
    [ClassDescription(TableName = "MEDICATION_FILL", FriendlyName = "Medication Fill")]
    public partial class MedicationFillBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MEDICATION_FILL_ID", Label = "Medication Fill ID")] public int? MedicationFillId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 200, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "BILLABLE", Label = "Billable")] public bool? Billable { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_ID", Required = true, Label = "Medication")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "MEDID", Label = "MEDID")] public int? Medid { get; set; }
        [PropertyDescription(FieldName = "PMID", MaxLength = 20, Label = "PMID")] public string Pmid { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Label = "Clinical Code")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 80, Label = "NDC")] public string Code { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", MaxLength = 80, Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 200, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "BILL_STATUS", Required = true, Label = "Bill Status")] public BillStatus? BillStatus { get; set; }
        [PropertyDescription(FieldName = "FEE", Label = "Fee")] public decimal? Fee { get; set; }
        [PropertyDescription(FieldName = "PATIENT_RESPONSIBILITY", Label = "Allowed Amount")] public decimal? PatientResponsibility { get; set; }
        [PropertyDescription(FieldName = "INSURANCE_RESPONSIBILITY", Label = "Insurance Responsibility")] public decimal? InsuranceResponsibility { get; set; }
        [PropertyDescription(FieldName = "FILL_DATE", Required = true, Label = "Fill Date")] public DateTime? FillDate { get; set; }
        [PropertyDescription(FieldName = "FILL_USER", Required = true, MaxLength = 100, Label = "Fill User")] public string FillUser { get; set; }
        [PropertyDescription(FieldName = "QUANTITY_FILLED", Required = true, Label = "Quantity Filled")] public decimal? QuantityFilled { get; set; }
        [PropertyDescription(FieldName = "DISPENSE_DATE", Label = "Dispense Date")] public DateTime? DispenseDate { get; set; }
        [PropertyDescription(FieldName = "DISPENSE_USER", MaxLength = 100, Label = "Dispense User")] public string DispenseUser { get; set; }
        [PropertyDescription(FieldName = "SIG", Required = true, Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "SPECIAL_INSTRUCTIONS", Label = "Special Instructions")] public string SpecialInstructions { get; set; }
        [PropertyDescription(FieldName = "PRESCRIPTION_NUMBER", MaxLength = 100, Label = "Rx Number")] public string PrescriptionNumber { get; set; }
        [PropertyDescription(FieldName = "INTERNAL_NOTE", Label = "Internal Note")] public string InternalNote { get; set; }
        [PropertyDescription(FieldName = "NABP_NUMBER", MaxLength = 20, Label = "NABP Number")] public string NabpNumber { get; set; }
        [PropertyDescription(FieldName = "LOCATION_DESCRIPTION", MaxLength = 20, Label = "Dispense Location")] public string LocationDescription { get; set; }
        [PropertyDescription(FieldName = "FILL_STATUS", Required = true, Label = "Fill Status")] public MedicationFillStatus? FillStatus { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PLAN_ID", Label = "Patient Plan Id")] public int? PatientPlanId { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID", Label = "Interface ID")] public int? InterfaceId { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_STATEMENT", Label = "Show On Statement")] public bool? ShowOnStatement { get; set; }
    }
}
