/*
 * Lists task categories with display text in Description, explicitly numbered 0 to 22 in
 * declaration order. Because each value is written out, inserting a member mid-list does not
 * renumber those after it. A new member must still take a number that is not already used.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum TaskType
{
	[Description("Appointment")] Appointment = 0,
	[Description("Financial")] Financial = 1,
	[Description("General")] General = 2,
	[Description("I-Link")] ILink = 3,
	[Description("Lab")] Lab = 4,
	[Description("Patient")] Patient = 5,
	[Description("Medication")] Medication = 6,
    [Description("Radiology")] Radiology = 7,
    [Description("Outbound Referral ")] ReferralOutbound = 8,
    [Description("Secure Message")] SecureMessage = 9,
    [Description("Transcription")] Transcription = 10,
    [Description("Image Indexing")] ImageIndexing = 11,
    [Description("Encounter")] Encounter = 12,
    [Description("Procedure")] Procedure = 13,
    [Description("Immunization")] Immunization = 14,
    [Description("Inbound Referral")] ReferralInbound = 15,
    /// <summary>
    /// MedicationRefill (16) and MedicationRenewal (17) are separate categories from Medication
    /// (6).
    /// </summary>
    [Description("Medication Refill")] MedicationRefill = 16,
    [Description("Medication Renewal")] MedicationRenewal = 17,
    [Description("Lab Result")] LabResult = 18,
    [Description("Patient Form")] PatientForm = 19,
    [Description("Dradara Renewal")] DradaraRenewal = 20,
    [Description("Treatment Plan")] TreatmentPlan = 21,
    [Description("Private Note")] PrivateNote = 22
}
