// Stand-in for the framework's medication favorite record (MEDICATION_FAVORITE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Medication
{
    [ClassDescription(TableName = "MEDICATION_FAVORITE", FriendlyName = "Medication Favorite")]
    public partial class MedicationFavoriteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MEDICATION_FAVORITE_ID", Label = "Medication Favorite ID")] public int? MedicationFavoriteId { get; set; }
        [PropertyDescription(FieldName = "IS_INSTITUTIONAL", Required = true, Label = "Is Institutional")] public bool? IsInstitutional { get; set; }
        [PropertyDescription(FieldName = "OWNER", Label = "Owner")] public MedicationFavoriteOwner? Owner { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Label = "User")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "MEDID", Label = "MEDID")] public int? Medid { get; set; }
        [PropertyDescription(FieldName = "PMID", MaxLength = 20, Label = "PMID")] public string Pmid { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Label = "Clinical Code")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 200, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "SIG", Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "SPECIAL_INSTRUCTIONS", Label = "Notes to Pharmacist")] public string SpecialInstructions { get; set; }
        [PropertyDescription(FieldName = "DISPENSE_AS_WRITTEN", Required = true, Label = "DAW")] public bool? DispenseAsWritten { get; set; }
        [PropertyDescription(FieldName = "INTERNAL_NOTE", Label = "Internal Note")] public string InternalNote { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "REFILLS", Label = "Refills")] public int? Refills { get; set; }
        [PropertyDescription(FieldName = "DAYS_SUPPLY", Label = "Days Supply")] public int? DaysSupply { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_TYPE", Required = true, Label = "Medication Type")] public MedicationType? MedicationType { get; set; }
        [PropertyDescription(FieldName = "CUSTOM", Required = true, Label = "Custom")] public bool? Custom { get; set; }
        [PropertyDescription(FieldName = "QUANTITY_UNITS", MaxLength = 100, Label = "Quantity Units")] public string QuantityUnits { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "COMPOUND_TYPE", Label = "Compound Type")] public CompoundType? CompoundType { get; set; }
        [PropertyDescription(FieldName = "COMPOUND_MEDID", Label = "Compound Medid")] public int? CompoundMedid { get; set; }
        [PropertyDescription(FieldName = "MEDICAL_DEVICE", Label = "Medical Device")] public bool? MedicalDevice { get; set; }
        [PropertyDescription(FieldName = "PRN", Label = "PRN")] public bool? Prn { get; set; }
    }
}
