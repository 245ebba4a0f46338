/*
 * Carries one patient form's data for the web layer: ids, form type, publishing and submission
 * flags, names, notes, sign-off and status text, dates, and division and provider display values.
 * The view constructor fills it from a PatientFormView through Mapper.MapAll. The parameterless
 * constructor leaves every property at its default value.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient.Forms;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen()]
    public class PatientFormViewModel
    {
        /// <summary>
        /// Leaves all properties at their type defaults: zero ids, the enum's zero value, false
        /// flags, and null strings, dates and nullable ids.
        /// </summary>
        public PatientFormViewModel()
        {
        }

        public PatientFormViewModel(PatientFormView view)
        {
            // Mapping runs in the ToModel direction, from the view into this instance; any
            // property the mapper does not match keeps its default value.
            Mapper.MapAll(this, view, MapDirection.ToModel);
        }

        [PropertyDescription(Label = "Patient Form Id")]
        public int PatientFormId { get; set; }
        [PropertyDescription(Label = "Patient Id")]
        public int PatientId { get; set; }
        /// <summary>
        /// Nullable, so a form can exist without an appointment id.
        /// </summary>
        [PropertyDescription(Label = "Appt. Id", Hint = "The Appointment that Patient Form is associated with.")]
        public int? AppointmentId { get; set; }
        [PropertyDescription(Label = "Form Type")]
        public FormType FormType { get; set; }
        /// <summary>
        /// Shares its label with FormType and carries text for the form type alongside the enum
        /// value.
        /// </summary>
        [PropertyDescription(Label = "Form Type")]
        public string FormTypeDesc { get; set; }
        [PropertyDescription(Label = "Published To Patient", Hint = "If true, this form will appear in the patient portal or self check-in.")]
        public bool PublishedToPortal { get; set; }
        [PropertyDescription(Label = "Submitted By Patient", Hint = "When true, the form has been submitted by patient.")]
        public bool SubmittedByPatient { get; set; }
        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }
        [PropertyDescription(Label = "Display Name")]
        public string DisplayName { get; set; }
        [PropertyDescription(Label = "Combined Name")]
        public string CombinedName { get; set; }
        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }
        /// <summary>
        /// Held as a string, so whatever text the mapped view supplies is carried as is.
        /// </summary>
        [PropertyDescription(Label = "Note", Hint = "Whether the form has notes.")]
        public string HasNote { get; set; }
        [PropertyDescription(Label = "Signoff Status", Description = "Information regarding the status of the signoff/cosign if any.", Hint = "Information regarding the status of the signoff/cosign if any.")]
        public string SignOffStatus { get; set; }
        [PropertyDescription(Label = "Create Date", Hint = "The date the form was added to the Patient record.")]
        public DateTime? CreateDate { get; set; }
        [PropertyDescription(Label = "Appointment Date")]
        public DateTime? AppointmentDate { get; set; }
        /// <summary>
        /// The only property in this class without a PropertyDescription attribute, so it carries
        /// no label or hint.
        /// </summary>
        public string AppointmentMsg { get; set; }
        [PropertyDescription(Label = "Instructions")]
        public string Instructions { get; set; }
        [PropertyDescription(Label = "Submit Message")]
        public string SubmitMessage { get; set; }
        /// <summary>
        /// Shares the Instructions label with the full Instructions property; the two are separate
        /// strings, each filled on its own.
        /// </summary>
        [PropertyDescription(Label = "Instructions")]
        public string InstructionsElided { get; set; }
        [PropertyDescription(Label = "Last Submitted Date", Hint = "The Date that the Form was last submitted by the Patient.")]
        public DateTime? LastSubmittedDate { get; set; }
        /// <summary>
        /// Nullable enum, so null is distinct from every destination value; ShowOnPortal and
        /// ShowInSelfCheckIn are separate plain flags set independently of it.
        /// </summary>
        [PropertyDescription(Label = "Form Publish Destination")]
        public FormPublishDestination? FormOFormPublishDestination { get; set; }
        [PropertyDescription(Label = "Show on Portal")]
        public bool ShowOnPortal { get; set; }
        [PropertyDescription(Label = "Show in Self Check-In")]
        public bool ShowInSelfCheckIn { get; set; }
        [PropertyDescription(Label = "Division Id")]
        public int? DivisionId { get; set; }
        [PropertyDescription(Label = "Division Name")]
        public string DivisionName { get; set; }
        [PropertyDescription(Label = "Primary Provider")]
        public string PrimaryProviderDisplayName { get; set; }
        [PropertyDescription(Label = "Appointment")]
        public string Appointment { get; set; }
        /// <summary>
        /// Status id, name and color are three separate values, and nothing in this class keeps
        /// them in agreement; the color is stored as a nullable integer.
        /// </summary>
        [PropertyDescription(Label = "Form Status Id")]
        public int? PatientFormStatusId { get; set; }
        [PropertyDescription(Label = "Form Status", Hint = "Status assigned to the patient form.")]
        public string PatientFormStatusName { get; set; }
        [PropertyDescription(Label = "Form Status Color")]
        public int? PatientFormStatusColor { get; set; }
    }
}
