// Stand-in for the framework's dradara renewal record (DRADARA_RENEWAL).
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;

namespace SelveMex.Common.BLL.Medication.Dradara
{
    [ClassDescription(TableName = "DRADARA_RENEWAL", FriendlyName = "Dradara Renewal")]
    public class DradaraRenewalBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRADARA_RENEWAL_ID", Label = "Dradara Renewal Id")] public int? DradaraRenewalId { get; set; }
        [PropertyDescription(FieldName = "MESSAGE", Required = true, Label = "Message")] public string Message { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_ID", Label = "Medication")] public int? MedicationId { get; set; }
        [PropertyDescription(FieldName = "STATUS", Required = true, Label = "Status")] public DradaraRenewalStatus? Status { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_TASK_ID", Required = true, Label = "Interface Task Id")] public int? InterfaceTaskId { get; set; }
        [PropertyDescription(FieldName = "DENIAL_REASON", Label = "Denial Reason")] public DradaraDenialReason? DenialReason { get; set; }
        [PropertyDescription(FieldName = "DENIAL_NOTE", MaxLength = 70, Label = "Denial Note")] public string DenialNote { get; set; }
        [PropertyDescription(FieldName = "ORIGINAL_PRESCRIBER_ID", Required = true, Label = "Original Prescriber Id")] public int? OriginalPrescriberId { get; set; }
        [PropertyDescription(FieldName = "RENEWAL_RESPONSE_MESSAGE_ID", MaxLength = 32, Label = "Renewal Response Message Id")] public string RenewalResponseMessageId { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PHARMACY_ID", Required = true, Label = "Outside Pharmacy Id")] public int? OutsidePharmacyId { get; set; }
        [PropertyDescription(FieldName = "NDC", MaxLength = 11, Label = "NDC")] public string Ndc { get; set; }
        [PropertyDescription(FieldName = "VERSION", Required = true, Label = "Version")] public DradaraVersion? Version { get; set; }
        [PropertyDescription(FieldName = "DENIAL_REASON_V2", Label = "Denial Reason V2")] public DradaraDenialReasonVTwo? DenialReasonV2 { get; set; }
        [PropertyDescription(FieldName = "REPLACE_NOTE", MaxLength = 70, Label = "Replace Note")] public string ReplaceNote { get; set; }
        [PropertyDescription(FieldName = "MESSAGE_ID", MaxLength = 35, Label = "Message Id")] public string MessageId { get; set; }
        [PropertyDescription(FieldName = "RELATES_TO_MESSAGE_ID", MaxLength = 35, Label = "Relates To Message Id")] public string RelatesToMessageId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "MULTISTEP", Label = "MultiStep")] public bool? Multistep { get; set; }
        [PropertyDescription(FieldName = "LAST_COMPLETED_STEP", Label = "Last Completed Step")] public DradaraRenewalStep? LastCompletedStep { get; set; }

        /// <summary>
        /// The patient the request is for: the one of the prescription it renews, else the only patient
        /// of the message's name and date of birth; null when none (or several) match.
        /// </summary>
        public Patient.PatientBLL FindPatientByOrder(RxRenewalRequestMessage message)
        {
            var finder = new EntityFinder(ConnectionString);
            MedicationBLL original = MedicationId.HasValue ? finder.SafeLoad<MedicationBLL>(MedicationId.Value) : null;
            if (original?.PatientId != null)
                return finder.SafeLoad<Patient.PatientBLL>(original.PatientId.Value);
            PatientFullAbstract patient = message?.Patient;
            if (patient?.Name == null || patient.DateOfBirth == null)
                return null;
            List<Patient.PatientBLL> found = finder.Search<Patient.PatientBLL>("",
                new Predicate("LAST_NAME", Operator.Equal, patient.Name.LastName), new Predicate("FIRST_NAME", Operator.Equal, patient.Name.FirstName),
                new Predicate("DATE_OF_BIRTH", Operator.Equal, patient.DateOfBirth.Item.Date));
            return found.Count == 1 ? found[0] : null;
        }

        /// <summary>Ties the request to the patient's latest prescription of the drug the message names (its patient set first).</summary>
        public void Match(RxRenewalRequestMessage message)
        {
            string drug = message?.MedicationPrescribed?.DrugDescription;
            if (!PatientId.HasValue || string.IsNullOrEmpty(drug))
                return;
            MedicationBLL original = new EntityFinder(ConnectionString).Search<MedicationBLL>("MEDICATION_ID DESC",
                new Predicate("PATIENT_ID", Operator.Equal, PatientId), new Predicate("DESCRIPTION", Operator.Equal, drug)).FirstOrDefault();
            MedicationId = original?.MedicationId ?? MedicationId;
        }
    }
}
