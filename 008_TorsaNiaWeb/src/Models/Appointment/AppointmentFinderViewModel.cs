/*
 * Shapes one appointment row of a finder search for display. The full constructor maps fields from
 * the finder record through Mapper, skipping CanAccess and HasNote, and then sets those two
 * itself. It also keeps a UI helper and a sanitizer. Computed properties use them on every read to
 * produce sanitized note HTML, HTML color strings and the decision on whether the not-checked-in
 * color applies.
 */
namespace TorsaNia.Web.Models.Appointment
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.FinderSearch;
    using SelveMex.Common.Shared;

    using TorsaNia.Common.BLL.Util.Html;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class AppointmentFinderViewModel : ModelBase
    {
        /// <summary>
        /// Supplies the admin and not-checked-in colors, plus the rule for when the not-checked-in
        /// color applies; only the full constructor sets it.
        /// </summary>
        private readonly AppointmentFinderViewUIHelper uiHelper;

        /// <summary>
        /// Cleans the HTML built by NoteAsHtml; only the full constructor sets it.
        /// </summary>
        private readonly ISanitizer sanitizer;

        /// <summary>
        /// Leaves uiHelper and sanitizer null, so NoteAsHtml, AdminColor, NotCheckedInColor and
        /// ShouldUseNotCheckedInColor can only be read on instances built with the other
        /// constructor.
        /// </summary>
        public AppointmentFinderViewModel()
        {

        }

        public AppointmentFinderViewModel(AppointmentFinderView finderView, AppointmentFinderViewUIHelper uiHelper, ISanitizer sanitizer, bool currentUserHasAccess)
        {
            this.uiHelper = uiHelper;
            this.sanitizer = sanitizer;
            // CanAccess and HasNote are skipped because they are set below: CanAccess comes from
            // the caller's access check, and HasNote arrives on finderView as text while this
            // model holds a bool.
            Mapper.MapAllExcept(this, finderView, MapDirection.ToDestination, new List<string> { "CanAccess", "HasNote" });
            this.CanAccess = currentUserHasAccess;
            // Null or empty text means no note; otherwise only "y" in either case gives true, so
            // "Y" becomes true and "N" or any other text becomes false.
            if (string.IsNullOrEmpty(finderView.HasNote))
                this.HasNote = false;
            else
                this.HasNote = finderView.HasNote.ToLower() == "y" ? true : false;
        }

        [PropertyDescription(Label = "Appointment ID")]
        public int? AppointmentId { get; set; }

        [PropertyDescription(Label = "Status", Description = "Appointment Status.", Hint = "Appointment Status")]
        public AppointmentStatus? Status { get; set; }

        [PropertyDescription(Label = "Appointment Tag ID")]
        public int? AppointmentTagId { get; set; }

        [PropertyDescription(Label = "Tag", Hint = "Name of the Appointment Tag.")]
        public string AppointmentTagName { get; set; }

        [PropertyDescription(Label = "Check-In")]
        public DateTime? CheckIn { get; set; }

        [PropertyDescription(Label = "Check-Out")]
        public DateTime? CheckOut { get; set; }

        [PropertyDescription(Label = "Exam-In")]
        public DateTime? ExamIn { get; set; }

        [PropertyDescription(Label = "Exam-Out")]
        public DateTime? ExamOut { get; set; }

        [PropertyDescription(Label = "Triage-In")]
        public DateTime? TriageIn { get; set; }

        [PropertyDescription(Label = "Triage-Out")]
        public DateTime? TriageOut { get; set; }

        [PropertyDescription(Label = "Note", Hint = "Whether the Appointment Has Notes")]
        public bool HasNote { get; set; }

        [PropertyDescription(Label = "Start Date")]
        public DateTime? StartDate { get; set; }

        [PropertyDescription(MaxLength = 100, FieldName = "PatientDisplayName", Label = "Patient Name", Hint = "Patient Name.")]
        public string PatientName { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Institution Id")]
        public string InstitutionId { get; set; }

        [PropertyDescription(Label = "Walk In")]
        public bool? WalkIn { get; set; }

        [PropertyDescription(Label = "MRN")]
        public string MRN { get; set; }

        [PropertyDescription(Label = "AKA")]
        public string PatientAka { get; set; }

        [PropertyDescription(Label = "Cancellation Reason")]
        public string CancellationReasonText { get; set; }

        [PropertyDescription(Label = "Cell Phone")]
        public string PatientCellPhone { get; set; }

        [PropertyDescription(Label = "Create Date")]
        public DateTime? CreateDate { get; set; }

        [PropertyDescription(Label = "Create User")]
        public string CreateUser { get; set; }

        [PropertyDescription(Label = "DOB")]
        public DateTime? DateOfBirth { get; set; }

        [PropertyDescription(Label = "End Date")]
        public DateTime? EndDate { get; set; }

        [PropertyDescription(Label = "Privacy Form")]
        public PrivacyFormSignedState? PrivacyForm { get; set; }

        [PropertyDescription(Label = "Series")]
        public string AppointmentSeriesName { get; set; }

        /// <summary>
        /// Both this and SignOffStatusText use the label "Signoff Status"; this one holds a number
        /// and the other holds text.
        /// </summary>
        [PropertyDescription(Label = "Signoff Status")]
        public int? SignOffStatus { get; set; }

        [PropertyDescription(Label = "Signoff Status")]
        public string SignOffStatusText { get; set; }

        [PropertyDescription(MaxLength = 100, FieldName = "LocationName", Label = "Location", Hint = "Location.")]
        public string LocationName { get; set; }

        [PropertyDescription(Label = "Location Id")]
        public int? LocationId { get; set; }

        [PropertyDescription(Label = "Subject")]
        public string Subject { get; set; }

        [PropertyDescription(Label = "Provider Name")]
        public string ProviderName { get; set; }

        [PropertyDescription(Label = "Other Providers")]
        public string OtherProviders { get; set; }

        [PropertyDescription(Label = "Resources", Hint = "The Resources for the Appointment.")]
        public string Resources { get; set; }

        [PropertyDescription(Label = "Appointment Type")]
        public string TypeName { get; set; }

        [PropertyDescription(Label = "Reason(s)", Hint = "Reason(s) for Appointment")]
        public string Reasons { get; set; }

        [PropertyDescription(Label = "Division Name")]
        public string DivisionName { get; set; }

        [PropertyDescription(Label = "Patient Phone", Hint = "Patient's primary phone number.")]
        public string PatientPhone { get; set; }

        [PropertyDescription(Label = "Indicates if the Appt. is an Admin Appt.")]
        public bool IsAdminAppt { get; set; }

        [PropertyDescription(Label = "Indicates if the Appt. is a Patient Appt.")]
        public bool IsPatAppt { get; set; }

        [PropertyDescription(Label = "Can goto Encounter")]
        public bool CanGotoEncounter
        {
            // True only when the appointment has a check-in time and is a patient appointment, so
            // a patient appointment not yet checked in gives false.
            get
            {
                return this.CheckIn.HasValue && this.IsPatAppt;
            }
        }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        [PropertyDescription(Label = "Note as HTML")]
        public string NoteAsHtml
        {
            get
            {
                // Turns each platform newline into a <br/> tag so line breaks survive as HTML,
                // then sanitizes the result; a null or empty note yields the sanitized empty
                // string. Example: "a" + Environment.NewLine + "b" becomes "a<br/>b" before
                // sanitizing.
                return this.sanitizer.Sanitize(string.IsNullOrEmpty(Note) ? "" : this.Note.Replace(Environment.NewLine, "<br/>"));
            }
        }

        [PropertyDescription(Label = "Color For Admin Appts.")]
        public string AdminColor
        {
            get
            {
                // ColorTranslator.ToHtml turns the helper's Color into an HTML color string, a
                // name for named colors or a #RRGGBB value otherwise, recomputed on every read.
                return ColorTranslator.ToHtml(this.uiHelper.AdminApptColor);
            }
        }

        [PropertyDescription(Label = "Color For Not Checked-In Appts.")]
        public string NotCheckedInColor
        {
            get
            {
                // Same conversion as AdminColor, applied to the not-checked-in color.
                return ColorTranslator.ToHtml(this.uiHelper.NotCheckedInColor);
            }
        }

        [PropertyDescription(Label = "Indicates Whether Or Not The Not Checked-In Color SHould Be Used")]
        public bool ShouldUseNotCheckedInColor
        {
            get
            {
                // The decision lies with uiHelper, which gets this row's check-in time, start date
                // and admin flag; this model only forwards them.
                return this.uiHelper.ShouldUseNotCheckedInColor(this.CheckIn, this.StartDate, this.IsAdminAppt);
            }
        }

        [PropertyDescription(Label = "Patient Restricted")]
        public bool PatientRestricted { get; set; }

        /// <summary>
        /// Set from the constructor's currentUserHasAccess argument rather than from the finder
        /// record.
        /// </summary>
        [PropertyDescription(Label = "Can Access")]
        public bool CanAccess { get; set; }

        /// <summary>
        /// Unlike HasNote, this flag stays as text, copied unchanged by the mapper.
        /// </summary>
        [PropertyDescription(Label = "Images", Hint = "Whether the Appointment has images")]
        public string HasImages { get; set; }
    }
}
