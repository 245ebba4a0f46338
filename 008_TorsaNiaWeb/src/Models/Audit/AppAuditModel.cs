/*
 * Builds an audit-event row for display from an AppAuditView, copying its identifiers one to one,
 * and adds two display-only values: the patient name and a readable event label.
 */
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Audit
{
    [TypeScriptCodeGen]
    public sealed class AppAuditModel : AppAuditModelBase
    {
        public AppAuditModel()
        {}

        public AppAuditModel(AppAuditView view)
        {
            AppAuditId = view.AppAuditId;
            CreateDate = view.CreateDate;
            CreateUser = view.CreateUser;
            AppAuditEvent = view.AppAuditEvent;
            AdditionalInfo = view.AdditionalInfo;
            // The view's PatientName goes into Patient and its HealthResourceId goes into
            // EncounterPatientHealthId; every other property keeps the same name as in the view.
            Patient = view.PatientName;
            PatientId = view.PatientId;
            AppointmentId = view.AppointmentId;
            EncounterId = view.EncounterId;
            EncounterNoteId = view.EncounterNoteId;
            MedicationId = view.MedicationId;
            DiagnosisId = view.DiagnosisId;
            LabId = view.LabId;
            RadiologyId = view.RadiologyId;
            ImmunizationId = view.ImmunizationId;
            ProcedureId = view.ProcedureId;
            EncounterPatientHealthId = view.HealthResourceId;
            ReportId = view.ReportId;
        }

        [PropertyDescription(Label = "Event")]
        public string AppAuditEventName
        {
            // Worked out on each read from the description of AppAuditEvent's value, so the label
            // follows any later change to AppAuditEvent.
            get { return EnumDescConverter.GetEnumDescription(AppAuditEvent.Value); }
        }

        [PropertyDescription(Label = "Patient")]
        public string Patient { get; set; }
    }
}
