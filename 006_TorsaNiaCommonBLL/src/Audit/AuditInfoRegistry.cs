/*
 * Resolves a short entity abbreviation to the AuditInfo for the matching business-object type,
 * which the audit service then uses to fetch audit history for one row of that type. A single
 * static table holds every supported abbreviation; it is built once when the class is first used
 * and is shared by all callers. Lookups upper-case the input, so callers may pass any casing.
 * Unknown abbreviations come back as null rather than throwing.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Guarantor;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Patient.PrivateNote;
using SelveMex.Common.BLL.Task;
using System.Collections.Generic;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.Financial;

namespace TorsaNia.Common.BLL.Audit
{
    public static class AuditInfoRegistry
    {
        /// <summary>
        /// Keys are all upper case and the dictionary uses the default case-sensitive comparer, so
        /// every lookup must upper-case its key first. An abbreviation missing here cannot be
        /// audited, because GetAuditInfo returns null for it. The table is not changed after
        /// initialization.
        /// </summary>
        private static Dictionary<string, AuditInfo> map = new Dictionary<string, AuditInfo>
        {
            { "ACADEMICDIVISION", new AuditInfo(typeof(AcademicDivisionBLL)) },
            { "ACADEMICSCHOOL", new AuditInfo(typeof(AcademicSchoolBLL)) },
            { "ADMINAPPT", new AuditInfo(typeof(AdminApptBLL)) },
            { "CHESTXRAY", new AuditInfo(typeof(ChestXRayBLL)) },
            { "COUNTRY", new AuditInfo(typeof(CountryBLL)) },
            { "DIAGNOSIS", new AuditInfo(typeof(DiagnosisBLL)) },
            { "ENCOUNTER", new AuditInfo(typeof(EncounterBLL)) },
            { "ENCOUNTERPATIENTHEALTH", new AuditInfo(typeof(EncounterPatientHealthBLL)) },
            { "GUARANTOR", new AuditInfo(typeof(GuarantorBLL)) },
            { "GROUPAPPT", new AuditInfo(typeof(GroupApptBLL)) },
            { "IMMDISEASEINCIDENCE", new AuditInfo(typeof(ImmDiseaseIncidenceBLL)) },
            { "IMMEXEMPTION", new AuditInfo(typeof(ImmExemptionBLL)) },
            { "IMMEXPOSURE", new AuditInfo(typeof(ImmExposureBLL)) },
            { "IMMTITER", new AuditInfo(typeof(ImmTiterBLL)) },
            { "IMMUNIZATION", new AuditInfo(typeof(ImmunizationBLL)) },
            { "INHALATIONTHERAPY", new AuditInfo(typeof(InhalationTherapyBLL)) },
            { "LAB", new AuditInfo(typeof(LabBLL)) },
            { "LOCALINVENTORYMEDCODE", new AuditInfo(typeof(LocalInventoryMedCodeBLL)) },
            { "MEDICATION", new AuditInfo(typeof(MedicationBLL)) },
            { "MTBRIF", new AuditInfo(typeof(MtbRifBLL)) },
            { "PATIENT", new AuditInfo(typeof(PatientBLL)) },
            { "PATIENTADDRESS", new AuditInfo(typeof(PatientAddressBLL)) },
            { "PATIENTALLERGY", new AuditInfo(typeof(PatientAllergyBLL)) },
            { "PATIENTALERT", new AuditInfo(typeof(PatientAlertBLL)) },
            { "PATIENTSPORT", new AuditInfo(typeof(PatientSportBLL)) },
            { "PATIENTAPPT", new AuditInfo(typeof(PatientApptBLL)) },
            { "PATIENTELIGIBILITY", new AuditInfo(typeof(PatientEligibilityBLL)) },
            { "PATIENTLOG", new AuditInfo(typeof(PatientLogBLL)) },
            { "PATIENTEMERGENCYCONTACT", new AuditInfo(typeof(PatientEmergencyContactBLL)) },
            { "PATIENTINJURYEVENT", new AuditInfo(typeof(PatientInjuryEventBLL)) },
            { "PATIENTINJURY", new AuditInfo(typeof(PatientInjuryBLL)) },
            { "PATIENTPLAN", new AuditInfo(typeof(PatientPlanBLL)) },
            { "PLAN", new AuditInfo(typeof(PlanBLL)) },
            { "PPD", new AuditInfo(typeof(PpdBLL)) },
            { "PRIVATENOTE", new AuditInfo(typeof(PrivateNoteBLL)) },
            { "PROCEDURE", new AuditInfo(typeof(ProcedureBLL)) },
            { "QFTG", new AuditInfo(typeof(QftgBLL)) },
            { "REFERRALCONTACT", new AuditInfo(typeof(ReferralContactBLL)) },
            { "REFERRALINBOUND", new AuditInfo(typeof(ReferralInboundBLL)) },
            { "REFERRALOUTBOUND", new AuditInfo(typeof(ReferralOutboundBLL)) },
            { "TASK", new AuditInfo(typeof(TaskBLL)) },
            { "TREATMENT", new AuditInfo(typeof(TreatmentBLL)) },
            { "TSPOT", new AuditInfo(typeof(TSpotBLL)) },
        };

        /// <summary>
        /// Returns the registered AuditInfo, or null when the abbreviation is not in the table. For
        /// example, "patientAllergy" becomes "PATIENTALLERGY" and yields the entry for
        /// PatientAllergyBLL, while "FOO" yields null.
        /// </summary>
        public static AuditInfo GetAuditInfo(string abbreviation)
        {
            // Callers must not pass null: ToUpper is an instance call, so a null abbreviation
            // throws NullReferenceException before the lookup.
            abbreviation = abbreviation.ToUpper();
            if (map.ContainsKey(abbreviation))
            {
                return map[abbreviation];
            }

            // AuditSvc turns this null into a validation error.
            return null;
        }
    }
}
