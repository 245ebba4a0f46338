/*
 * Encounter kinds, each shown by its Description and numbered implicitly from Appointment at 0 to
 * SportsMedicine at 10.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum EncounterType
{
    [Description("Appointment")]
    Appointment,
    [Description("Laboratory")]
    Laboratory,
    [Description("Medication Renewal")]
    MedicationRenewal,
    [Description("Radiology")]
    Radiology,
    [Description("Pharmacy")]
    Pharmacy,
    /// <summary>
    /// Stored as Telephone but labelled Phone/Email.
    /// </summary>
    [Description("Phone/Email")]
    Telephone,
    [Description("Other")]
    Other,
    [Description("Referral")]
    Referral,
    [Description("Immunization")]
    Immunization,
    [Description("Encounter Summary")]
    EncounterSummary,
    [Description("Sports Medicine")]
    SportsMedicine
}
