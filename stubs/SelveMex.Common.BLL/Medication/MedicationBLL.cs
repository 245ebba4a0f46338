// Stand-in for the framework's medication record (MEDICATION).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Medication
{
    [ClassDescription(TableName = "MEDICATION", FriendlyName = "Medication")]
    public partial class MedicationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MEDICATION_ID", Label = "Medication ID")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "REFILLS", Required = true, Label = "Refills")] public int? Refills { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Required = true, Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "QUANTITY_REMAINING", Label = "Quantity Remaining")] public decimal? QuantityRemaining { get; set; }
        [PropertyDescription(FieldName = "DAYS_SUPPLY", Label = "Days Supply")] public int? DaysSupply { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_TYPE", Required = true, Label = "Medication Type")] public MedicationType? MedicationType { get; set; }
        [PropertyDescription(FieldName = "SIG", Required = true, Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "SPECIAL_INSTRUCTIONS", Label = "Notes to Pharmacist")] public string SpecialInstructions { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID", Label = "Interface Id")] public int? InterfaceId { get; set; }
        [PropertyDescription(FieldName = "PRESCRIBING_PROVIDER_ID", Label = "Prescriber")] public int? PrescribingProviderId { get; set; }
        [PropertyDescription(FieldName = "SIGNATURE", Label = "Signature")] public string Signature { get; set; }
        [PropertyDescription(FieldName = "COMPOUND_MEDID", Label = "Compound MedID")] public int? CompoundMedid { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PHARMACY_ID", Label = "Outside Pharmacy")] public int? OutsidePharmacyId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Required = true, Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "MEDID", Label = "MEDID")] public int? Medid { get; set; }
        [PropertyDescription(FieldName = "PMID", MaxLength = 20, Label = "PMID")] public string Pmid { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Label = "Clinical Code ID")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 80, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", MaxLength = 80, Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 200, Label = "Name")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 200, Label = "Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "ORDER_DATE", Required = true, Label = "Order Date")] public DateTime? OrderDate { get; set; }
        [PropertyDescription(FieldName = "ORDERING_USER_ID", Required = true, Label = "Ordering User")] public int? OrderingUserId { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_ID", Label = "Outside Provider")] public int? OutsideProviderId { get; set; }
        [PropertyDescription(FieldName = "SUPERVISING_PROVIDER_ID", Label = "Supervising User")] public int? SupervisingProviderId { get; set; }
        [PropertyDescription(FieldName = "QUANTITY_UNITS", MaxLength = 100, Label = "Quantity Units")] public string QuantityUnits { get; set; }
        [PropertyDescription(FieldName = "DISPENSE_AS_WRITTEN", Required = true, Label = "Dispense as Written")] public bool? DispenseAsWritten { get; set; }
        [PropertyDescription(FieldName = "PRESCRIPTION_NUMBER", MaxLength = 100, Label = "Rx Number")] public string PrescriptionNumber { get; set; }
        [PropertyDescription(FieldName = "SUBSTITUTED", Label = "Substituted")] public bool? Substituted { get; set; }
        [PropertyDescription(FieldName = "STOP_DATE", Label = "Stop Date")] public DateTime? StopDate { get; set; }
        [PropertyDescription(FieldName = "INTERNAL_NOTE", Label = "Note")] public string InternalNote { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "RENEWAL_OF_MEDICATION_ID", Label = "Renewal of Medication ID")] public int? RenewalOfMedicationId { get; set; }
        [PropertyDescription(FieldName = "CUSTOM", Required = true, Label = "Custom")] public bool? Custom { get; set; }
        [PropertyDescription(FieldName = "STATUS", Required = true, Label = "Status")] public MedicationStatus? Status { get; set; }
        [PropertyDescription(FieldName = "DISCONTINUED_REASON", MaxLength = 250, Label = "Discontinued Reason")] public string DiscontinuedReason { get; set; }
        [PropertyDescription(FieldName = "BILLABLE", Required = true, Label = "Billable")] public bool? Billable { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_STATEMENT", Required = true, Label = "Show On Statement")] public bool? ShowOnStatement { get; set; }
        [PropertyDescription(FieldName = "ACTION_GUID", MaxLength = 128, Label = "Action Guid")] public string ActionGuid { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_FAVORITE_ID", Label = "Medication Favorite Id")] public int? MedicationFavoriteId { get; set; }
        [PropertyDescription(FieldName = "PRIOR_AUTH", MaxLength = 35, Label = "Prior Authorization")] public string PriorAuth { get; set; }
        [PropertyDescription(FieldName = "DRADARA_RENEWAL_ID", Label = "Dradara Renewal Id")] public int? DradaraRenewalId { get; set; }
        [PropertyDescription(FieldName = "DEA_CODE", MaxLength = 2, Label = "DEA Class Code")] public string DeaCode { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "DIGEST", Label = "Digest")] public string Digest { get; set; }
        [PropertyDescription(FieldName = "PUBLIC_KEY", Label = "Public Key")] public string PublicKey { get; set; }
        [PropertyDescription(FieldName = "SIGNED_DATE", Label = "Signed Date")] public DateTime? SignedDate { get; set; }
        [PropertyDescription(FieldName = "SIGNING_READY_DATE", Label = "Signing Ready Date")] public DateTime? SigningReadyDate { get; set; }
        [PropertyDescription(FieldName = "DRADARA_REGISTRATION_ID", Label = "Dradara Registration")] public int? DradaraRegistrationId { get; set; }
        [PropertyDescription(FieldName = "COMPOUND_TYPE", Label = "Compound Type")] public CompoundType? CompoundType { get; set; }
        [PropertyDescription(FieldName = "MEDICAL_DEVICE", Label = "Medical Device")] public bool? MedicalDevice { get; set; }
        [PropertyDescription(FieldName = "PRN", Label = "PRN")] public bool? Prn { get; set; }
        [PropertyDescription(FieldName = "DIGEST_VERSION", Label = "Digest Version")] public EpcsDigest? DigestVersion { get; set; }
        [PropertyDescription(FieldName = "CLIENT_NOTIFICATION_TOKEN", MaxLength = 250, Label = "Client Notification Token")] public string ClientNotificationToken { get; set; }
        public BindingListCachedDelete<MedicationFillBLL> AllMedicationFills => Children<MedicationFillBLL>("MEDICATION_ID");
    }
}
