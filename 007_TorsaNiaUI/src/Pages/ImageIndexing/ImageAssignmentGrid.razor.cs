/*
 * Code-behind for a Blazor component that links one patient image to a single related record: the
 * patient alone, or an appointment, encounter, lab, radiology order, referral, accommodation
 * application or injury. On start it loads view permissions and the image's patient, then picks
 * the current target from whichever record id the image already carries. Loading a patient,
 * changing the target and picking a row all rewrite the image's ids and the shared caption, and
 * push the image back to the parent through ImageModelChanged. The parent can call Validate to
 * check that the chosen target has an id before saving.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Accommodation;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.PatientWorkPlace;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Pages.ImageIndexing
{
    public partial class ImageAssignmentGrid
    {
        /// <summary>
        /// The kinds of record an image can be tied to, with display labels in the Description
        /// attributes. Patient is the first member and so the default value, which leaves
        /// currentTarget on Patient when no id matches during initialization.
        /// </summary>
        public enum ImageAssociation
        {
            [Description("Patient")]
            Patient,
            [Description("Appointment")]
            Appointment,
            [Description("Encounter")]
            Encounter,
            [Description("Lab")]
            Lab,
            [Description("Radiology")]
            Radiology,
            [Description("Outbound Referral")]
            OutboundReferral,
            [Description("Inbound Referral")]
            InboundReferral,
            [Description("Accommodation Application")]
            AccommodationApplication,
            [Description("Injury")]
            Injury,
        }

        [Parameter]
        public int PageSize { get; set; }

        /// <summary>
        /// The image being assigned, which this component edits in place; its nullable ids hold the
        /// current association.
        /// </summary>
        [Parameter]
        public PatientImageModel Image { get; set; }

        /// <summary>
        /// Raised with the same Image instance each time a patient is loaded or a selection
        /// changes.
        /// </summary>
        [Parameter]
        public EventCallback<PatientImageModel> ImageModelChanged { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; }

        [Parameter]
        public bool ShowPatientFinder { get; set; }   

        /// <summary>
        /// When true, a picked row whose id already equals the stored id is described as "has been
        /// assigned" rather than "will be assigned".
        /// </summary>
        [Parameter]
        public bool SingleImageMode { get; set; } = true;

        /// <summary>
        /// Patient whose records are offered; null until it is loaded from Image.PatientId or
        /// chosen through the patient finder.
        /// </summary>
        private PatientModel currentPatient;

        /// <summary>
        /// Record type the user is assigning to; it selects which image id SelectionChanged writes
        /// and which id Validate requires.
        /// </summary>
        private ImageAssociation currentTarget;

        /// <summary>
        /// View preferences fetched once in OnInitializedAsync; the Can* properties read from it.
        /// </summary>
        private PrefDictionary viewPrefs;

        /// <summary>
        /// Each permission is false while viewPrefs is null, so anything read before the
        /// preferences load is treated as not permitted.
        /// </summary>
        private bool CanViewReferrals => viewPrefs?.GetBoolPref(PrefName.ReferralsView) ?? false;
        private bool CanViewLabs => viewPrefs?.GetBoolPref(PrefName.LabView) ?? false;
        private bool CanViewRads => viewPrefs?.GetBoolPref(PrefName.PatientRadiologyView) ?? false;
        private bool CanViewEncounters => viewPrefs?.GetBoolPref(PrefName.EncounterView) ?? false;
        private bool CanViewAppts => viewPrefs?.GetBoolPref(PrefName.AppointmentViewPA) ?? false;
        private bool CanViewInjuries => viewPrefs?.GetBoolPref(PrefName.SportInjuryView) ?? false;

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private IPatientRepo PatRepo { get; set; }

        [Inject]
        private IPatientFinderSvc PatFinderSvc { get; set; }

        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // A single GetMany call fetches every preference the Can* properties need.
                viewPrefs = (await PrefRepo.GetMany([PrefName.ReferralsView, PrefName.LabView, PrefName.PatientRadiologyView, PrefName.EncounterView, PrefName.AppointmentViewPA, PrefName.SportInjuryView])).Result;

                // An image with no PatientId leaves currentPatient null, and the Patient caption
                // then asks for a patient to be loaded.
                if (Image.PatientId.HasValue)
                {
                    var patResult = await PatRepo.Get(Image.PatientId.Value);

                    if (!patResult.Success)
                    {
                        // A failed patient lookup ends initialization here, so currentTarget stays
                        // at Patient, TargetChanged never runs and caption stays null.
                        return;
                    }

                    currentPatient = patResult.Result;
                }
                
                // The first id found in this order wins. For example, an image carrying both an
                // EncounterId and a LabId opens on Encounter.
                if (Image.EncounterId.HasValue)
                {
                    currentTarget = ImageAssociation.Encounter;
                }
                else if (Image.AppointmentId.HasValue)
                {
                    currentTarget = ImageAssociation.Appointment;
                }
                else if (Image.ReferralInboundId.HasValue)
                {
                    currentTarget = ImageAssociation.InboundReferral;
                }
                else if (Image.ReferralOutboundId.HasValue)
                {
                    currentTarget = ImageAssociation.OutboundReferral;
                }
                else if (Image.LabId.HasValue)
                {
                    currentTarget = ImageAssociation.Lab;
                }
                else if (Image.RadiologyId.HasValue)
                {
                    currentTarget = ImageAssociation.Radiology;
                }
                else if (Image.AccommodationApplicationId.HasValue)
                {
                    currentTarget = ImageAssociation.AccommodationApplication;
                }
                else if (Image.PatientInjuryId.HasValue)
                {
                    currentTarget = ImageAssociation.Injury;
                }

                // Passing false keeps the ids already on the image instead of clearing them
                // through SelectionChanged(null). That is why a permission caption here can say a
                // record "has been assigned".
                TargetChanged(false);
            });
        }

        /// <summary>
        /// Lets the user pick a patient through the finder service and resets the grid to the
        /// Patient target for that patient.
        /// </summary>
        private async Task LoadPatient()
        {
            var pat = await PatFinderSvc.FindPatient();

            // A null result from the finder leaves the patient, the image and the target
            // unchanged.
            if (pat == null)
            {
                return;
            }

            currentPatient = pat;
            Image.PatientId = currentPatient?.PatientId;

            // The parent is told about the new PatientId before the selections are cleared, and it
            // is notified again later through SelectionChanged.
            await ImageModelChanged.InvokeAsync(Image);

            // This empty caption is short-lived: TargetChanged below sets the patient summary in
            // its place.
            caption = "";

            Image.ClearAssignmentGridSelections();
            currentTarget = ImageAssociation.Patient;

            // With the default clearSelection, SelectionChanged(null) runs first. In the Patient
            // case it clears the selections, writes the patient caption and raises
            // ImageModelChanged again.
            TargetChanged();
        }

        /// <summary>
        /// Applies a new target: it optionally resets the selection, then replaces the caption with
        /// a permission message when the user may not view that record type. When viewing is
        /// permitted, the caption from SelectionChanged, or the caption already set, is left as it
        /// is.
        /// </summary>
        private void TargetChanged(bool clearSelection = true)
        {
            // When clearing, SelectionChanged(null) writes a null id for the current target. The
            // permission checks below then see HasValue false and show the shorter "You do not
            // have permission" text. During initialization nothing is cleared, so an existing id
            // gives the "has been assigned ... but" text.
            if (clearSelection)
            {
                SelectionChanged(null);
            }

            switch (currentTarget)
            {
                case ImageAssociation.Appointment:
                    if (!CanViewAppts)
                    {
                        caption = Image.AppointmentId.HasValue
                            ? "An Appointment has been assigned to this Image, but you do not have permission to view Appointments"
                            : "You do not have permission to view Appointments";
                    }

                    break;
                case ImageAssociation.OutboundReferral:
                    if (!CanViewReferrals)
                    {
                        caption = Image.ReferralOutboundId.HasValue
                            ? "An Outbound Referral has been assigned to this Image, but you do not have permission to view Referrals"
                            : "You do not have permission to view Referrals";
                    }

                    break;
                case ImageAssociation.InboundReferral:
                    if (!CanViewReferrals)
                    {
                        caption = Image.ReferralInboundId.HasValue
                            ? "An Inbound Referral has been assigned to this Image, but you do not have permission to view Referrals"
                            : "You do not have permission to view Referrals";
                    }

                    break;
                case ImageAssociation.Encounter:
                    if (!CanViewEncounters)
                    {
                        caption = Image.EncounterId.HasValue
                            ? "An Encounter has been assigned to this Image, but you do not have permission to view Encounters"
                            : "You do not have permission to view Encounters";
                    }

                    break;
                case ImageAssociation.Lab:
                    if (!CanViewLabs)
                    {
                        caption = Image.LabId.HasValue
                            ? "A Lab has been assigned to this Image, but you do not have permission to view Labs"
                            : "You do not have permission to view Labs";
                    }

                    break;
                case ImageAssociation.Radiology:
                    if (!CanViewRads)
                    {
                        caption = Image.RadiologyId.HasValue
                            ? "A Radiology has been assigned to this Image, but you do not have permission to view Radiologies"
                            : "You do not have permission to view Radiologies";
                    }

                    break;
                case ImageAssociation.Injury:
                    if (!CanViewInjuries)
                    {
                        caption = Image.PatientInjuryId.HasValue
                            ? "An Injury has been assigned to this Image, but you do not have permission to view Injuries"
                            : "You do not have permission to view Injuries";
                    }

                    break;

                // The Patient case always sets the caption, with no permission check. The date is
                // formatted with an explicit month/day/year pattern.
                case ImageAssociation.Patient:
                    caption = currentPatient == null ? "Please load a Patient." : $"Name: {currentPatient.FirstName} {currentPatient.LastName}, Institution ID: {currentPatient.Institutionid}, DOB: {currentPatient.DateOfBirth:MM/dd/yyyy}";
                    break;
            }

            StateHasChanged();
        }

        /// <summary>
        /// Handles a row chosen in the active target's grid, or a reset when val is null. It writes
        /// that row's id onto the image, builds a caption and notifies the parent.
        /// </summary>
        private void SelectionChanged(object val)
        {
            // Stays "will be" unless the picked row is already the stored assignment.
            string assignString = "will be";
            // When no patient is loaded, this fallback sentence is placed inside the captions,
            // including inside the quotes of the "Please select" messages.
            var patientName = currentPatient != null ? currentPatient.DisplayName : "No Patient has been loaded;";

            switch (currentTarget)
            {
                case ImageAssociation.Appointment:
                    // The `as` cast turns a value of the wrong type into null, so it is handled
                    // the same as a deselection.
                    var appt = val as AppointmentFinderViewModel;

                    if (SingleImageMode && appt != null)
                    {
                        // The comparison uses the id stored before the clear below. For example,
                        // with AppointmentId 5 already stored, picking appointment 5 reads "has
                        // been assigned" and picking 7 reads "will be assigned".
                        if (Image.AppointmentId == appt.AppointmentId)
                        {
                            assignString = "has been";
                        }
                    }

                    // The clear runs before the new id is written, so the chosen id is the last
                    // value set on the image for this case.
                    Image.ClearAssignmentGridSelections();
                    Image.AppointmentId = appt?.AppointmentId;
                    // The caption depends on the date, not the id. A picked appointment with a
                    // null StartDate still has its id written but shows the "Please select" text.
                    caption = appt?.StartDate == null
                        ? $"Please select an Appointment for '{patientName}'."
                        : $"Appointment on {appt.StartDate.Value.Date.ToShortDateString()} for {patientName} {assignString} assigned to this image.";
                    break;
                case ImageAssociation.OutboundReferral:
                    // Same pattern as the appointment case, keyed on ReferralOutboundId and dated
                    // by DateIssued.
                    var outboundRef = val as ReferralOutboundViewModel;

                    if (SingleImageMode && outboundRef != null)
                    {
                        if (Image.ReferralOutboundId == outboundRef.ReferralOutboundId)
                        {
                            assignString = "has been";
                        }
                    }

                    Image.ClearAssignmentGridSelections();
                    Image.ReferralOutboundId = outboundRef?.ReferralOutboundId;
                    caption = outboundRef?.DateIssued == null
                        ? $"Please select an Outbound Referral for '{patientName}'."
                        : $"Outbound Referral on {outboundRef.DateIssued.Value.Date.ToShortDateString()} for {patientName} {assignString} assigned this image.";
                    break;
                case ImageAssociation.InboundReferral:
                    // Same pattern, keyed on ReferralInboundId and dated by ReferralDate.
                    var inboundRef = val as ReferralInboundViewModel;
                    
                    if (SingleImageMode && inboundRef != null)
                    {
                        if (Image.ReferralInboundId == inboundRef.ReferralInboundId)
                        {
                            assignString = "has been";
                        }
                    }

                    Image.ClearAssignmentGridSelections();
                    Image.ReferralInboundId = inboundRef?.ReferralInboundId;
                    caption = inboundRef?.ReferralDate == null
                        ? $"Please select an Inbound Referral for '{patientName}'."
                        : $"Inbound Referral on {inboundRef.ReferralDate.Value.Date.ToShortDateString()} for {patientName} {assignString} assigned this image.";
                    break;
                case ImageAssociation.Encounter:
                    // Same pattern, keyed on EncounterId and dated by EncounterDate.
                    var enc = val as EncounterFinderViewModel;

                    if (SingleImageMode && enc != null)
                    {
                        if (Image.EncounterId == enc.EncounterId)
                        {
                            assignString = "has been";
                        }
                    }

                    Image.ClearAssignmentGridSelections();
                    Image.EncounterId = enc?.EncounterId;
                    caption = enc?.EncounterDate == null
                        ? $"Please select an Encounter for '{patientName}'."
                        : $"Encounter on {enc.EncounterDate.Value.Date.ToShortDateString()} for {patientName} {assignString} assigned to this image.";
                    break;
                case ImageAssociation.Lab:
                    // Same pattern, keyed on LabId and dated by OrderDate.
                    var lab = val as LabFinderViewModel;

                    if (SingleImageMode && lab != null)
                    {
                        if (Image.LabId == lab.LabId)
                        {
                            assignString = "has been";
                        }
                    }

                    Image.ClearAssignmentGridSelections();
                    Image.LabId = lab?.LabId;
                    caption = lab?.OrderDate == null
                        ? $"Please select a Lab for '{patientName}'."
                        : $"Lab on {lab.OrderDate.Value.Date.ToShortDateString()} for {patientName} {assignString} assigned to this image.";
                    break;
                case ImageAssociation.Radiology:
                    // Same pattern, keyed on RadiologyId and dated by TestDate.
                    var rad = val as RadiologyFinderViewModel;

                    if (SingleImageMode && rad != null)
                    {
                        if (Image.RadiologyId == rad.RadiologyId)
                        {
                            assignString = "has been";
                        }
                    }

                    Image.ClearAssignmentGridSelections();
                    Image.RadiologyId = rad?.RadiologyId;
                    caption = rad?.TestDate == null
                        ? $"Please select a Radiology Order for '{patientName}'."
                        : $"Radiology Order on {rad.TestDate.Value.Date.ToShortDateString()} for {patientName} {assignString} assigned to this image.";
                    break;
                case ImageAssociation.AccommodationApplication:
                    // Same pattern, keyed on AccommodationApplicationId and dated by CreateDate.
                    // TargetChanged has no permission case for this target.
                    var acc = val as AccommodationAppViewModel;

                    if (SingleImageMode && acc != null)
                    {
                        if (Image.AccommodationApplicationId == acc.AccommodationApplicationId)
                        {
                            assignString = "has been";
                        }
                    }

                    Image.ClearAssignmentGridSelections();
                    Image.AccommodationApplicationId = acc?.AccommodationApplicationId;
                    caption = acc?.CreateDate == null
                        ? $"Please select an Accommodation Application for '{patientName}'."
                        : $"Accommodation Application on {acc.CreateDate.Value.Date.ToShortDateString()} for {patientName} {assignString} assigned this image.";
                    break;
                case ImageAssociation.Injury:
                    var inj = val as PatientInjuryFinderViewModel;

                    if (SingleImageMode && inj != null)
                    {
                        if (Image.PatientInjuryId == inj.PatientInjuryId)
                        {
                            assignString = "has been";
                        }
                    }

                    Image.ClearAssignmentGridSelections();
                    Image.PatientInjuryId = inj?.PatientInjuryId;
                    // Unlike the other cases, this one tests the row itself rather than its date.
                    // A picked injury with a null InjuryDate still gets the assigned caption, with
                    // an empty date.
                    caption = inj != null
                        ? $"Injury on {inj.InjuryDate?.Date.ToShortDateString()} for {patientName} {assignString} assigned this image."
                        : $"Please select an Injury for '{patientName}'.";
                    break;
                case ImageAssociation.Patient:
                    // No id is written in the Patient case, so the image keeps only its PatientId
                    // association after the clear.
                    Image.ClearAssignmentGridSelections();
                    caption = currentPatient != null ? $"Name: {currentPatient.FirstName} {currentPatient.LastName}, Institution ID: {currentPatient.Institutionid}, DOB: {currentPatient.DateOfBirth:MM/dd/yyyy}" : "Please load a Patient.";
                    break;
            }

            // The returned task is not awaited, so this method continues to StateHasChanged before
            // the parent's handler completes.
            ImageModelChanged.InvokeAsync(Image);

            StateHasChanged();
        }

        /// <summary>
        /// Returns false and shows an error message when the current target needs an id that the
        /// image lacks. The Patient target has no case here, so it always passes.
        /// </summary>
        public bool Validate()
        {
            switch (currentTarget)
            {
                case ImageAssociation.Appointment:
                    if (!Image.AppointmentId.HasValue)
                    {
                        MsgSvc.ShowError("You must select an appointment.", "Error");
                        return false;
                    }

                    break;
                case ImageAssociation.Encounter:
                    if (!Image.EncounterId.HasValue)
                    {
                        MsgSvc.ShowError("You must select an encounter.", "Error");
                        return false;
                    }

                    break;
                case ImageAssociation.Lab:
                    if (!Image.LabId.HasValue)
                    {
                        MsgSvc.ShowError("You must select a lab.", "Error");
                        return false;
                    }

                    break;
                case ImageAssociation.Radiology:
                    if (!Image.RadiologyId.HasValue)
                    {
                        MsgSvc.ShowError("You must select a radiology order.", "Error");
                        return false;
                    }

                    break;
                case ImageAssociation.OutboundReferral:
                    if (!Image.ReferralOutboundId.HasValue)
                    {
                        MsgSvc.ShowError("You must select an outbound referral.", "Error");
                        return false;
                    }

                    break;
                case ImageAssociation.InboundReferral:
                    if (!Image.ReferralInboundId.HasValue)
                    {
                        MsgSvc.ShowError("You must select an inbound referral.", "Error");
                        return false;
                    }

                    break;
                case ImageAssociation.AccommodationApplication:
                    if (!Image.AccommodationApplicationId.HasValue)
                    {
                        MsgSvc.ShowError("You must select an accommodation application.", "Error");
                        return false;
                    }

                    break;
                case ImageAssociation.Injury:
                    if (!Image.PatientInjuryId.HasValue)
                    {
                        MsgSvc.ShowError("You must select a patient injury.", "Error");
                        return false;
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Text describing the current assignment state; it is written by initialization,
        /// LoadPatient, TargetChanged and SelectionChanged, and the last writer wins.
        /// </summary>
        private string caption;
    }
}
