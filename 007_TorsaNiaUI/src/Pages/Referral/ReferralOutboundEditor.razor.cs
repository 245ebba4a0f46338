/*
 * Edits an outbound referral model that the parent binds two-way. On initialization it loads five
 * lookup lists in one batched call, run through ProcessingSvc.ShowAndInvoke. On the first
 * parameter set it builds the EditContext over the bound model, subscribes to the model's
 * PropertyChanged and calls SelectByClassName with the referral-date class. Diagnoses are appended
 * from a selection dialog or from a chosen encounter, numbered after the existing entries, marked
 * modified and pushed back through ReferralModelChanged. Dispose removes the PropertyChanged
 * handler that OnParametersSetAsync attached.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Encounter;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using TorsaNia.UI.Pages.Patient.Plan;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Design;

namespace TorsaNia.UI.Pages.Referral;

[Route("/test/Outboundreferral")]
public partial class ReferralOutboundEditor : CyvirenComponentBase, IDisposable
{
    [Inject]
    MobileDeviceDetectionSvc MobileSvc { get; set; }

    [Inject]
    IEncounterRepo EncRepo { get; set; }

    [Inject]
    IDialogSvc DlgSvc { get; set; }

    [Inject] ICachedLookupRepo LookupRepo { get; set; }

    [Required]
    [Parameter] public ReferralOutboundModel ReferralModel { get; set; }

    [Parameter] public EventCallback<ReferralOutboundModel> ReferralModelChanged { get; set; }

    [Parameter]
    public EventCallback<bool> ValidChanged { get; set; }

    [Parameter]
    public bool ReadOnly { get; set; }

    private EditContext EditContext { get; set; }

    /// <summary>
    /// Returns an empty class on mobile devices other than iPad and ps-2 on every other device.
    /// </summary>
    private string RightGroupClass
    {
        get
        {
            if (MobileSvc.IsNonIPadMobile)
            {
                return "";
            }
            else
            {
                return "ps-2";
            }
        }
    }

    private LookupResult urgencyLookups;

    private LookupResult userLookups;

    private LookupResult scopeLookups;

    private LookupResult injuryTypeLookups;

    private LookupResult stateLookups;

    private bool initialized;

    private Type t = typeof(ReferralOutboundModel);

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Each LookupArg pairs a lookup name with the model's current value for that field,
            // and the batch result is then read by LookupName.
            LookupsResult results = (await LookupRepo.GetMany(
                LookupArg.Make(LookupName.ReferralUrgency, ReferralModel.Urgency),
                LookupArg.Make(LookupName.ReferralInjuryType, ReferralModel.InjuryType),
                LookupArg.Make(LookupName.ReferralScope, ReferralModel.Scope),
                LookupArg.Make(LookupName.User, ReferralModel.ReferredByProvider),
                LookupArg.Make(LookupName.State, ReferralModel.InjuryState))).Result;

            injuryTypeLookups = results[LookupName.ReferralInjuryType];
            userLookups = results[LookupName.User];
            scopeLookups = results[LookupName.ReferralScope];
            urgencyLookups = results[LookupName.ReferralUrgency];
            stateLookups = results[LookupName.State];
        });
    }

    protected override async Task OnParametersSetAsync()
    {
        // OnParametersSetAsync runs on every parameter update, so without this flag each update
        // would create a new EditContext and subscribe the handler again, sending each model
        // change to the parent more than once.
        if (!initialized)
        {
            EditContext = new EditContext(ReferralModel);
            ReferralModel.PropertyChanged += PropertyChanged;

            await SelectByClassName("referral-date");

            initialized = true;
        }
    }

    private async Task AddDiag()
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        List<DiagnosisModel> results = await DlgSvc.ShowDlg<DiagnosticCodeMultiSelectDlg, List<DiagnosisModel>>("Diagnosis Finder", parameters, ModalDlgSizes.Large);
        // A null result means the dialog returned no selection, so the model is left untouched.
        if (results == null)
        {
            return;
        }

        if (ReferralModel.Diagnoses == null)
        {
            ReferralModel.Diagnoses = new List<ReferralDiagnosisModel>();
        }
        // New entries are numbered after the existing ones before they are wrapped: with 2
        // existing diagnoses and 3 selected, they get sequence numbers 3, 4 and 5.
        for (int i = 0; i < results.Count; i++)
        {
            results[i].EncounterSeq = ReferralModel.Diagnoses.Count + 1 + i;
        }
        ReferralModel.Diagnoses.AddRange(results.Select(d => new ReferralDiagnosisModel(ReferralModel, d)).ToList());
        ReferralModel.MarkModified(nameof(ReferralModel.Diagnoses));
        await ReferralModelChanged.InvokeAsync(ReferralModel);
    }

    private void DiagnosesChanged(List<ReferralDiagnosisModel> list)
    {
        // Replaces the whole list with the one passed in instead of merging it, then marks the
        // list modified so the change is recorded.
        ReferralModel.Diagnoses = list;
        ReferralModel.MarkModified(nameof(ReferralModel.Diagnoses));
        ReferralModelChanged.InvokeAsync(ReferralModel);
    }

    private async Task EncounterChanged(int? encId)
    {
        ReferralModel.EncounterId = encId;
        // The parent is told about the new encounter id before any fetch, and clearing the id only
        // sends this notice, leaving any diagnoses already added in place.
        await ReferralModelChanged.InvokeAsync(ReferralModel);
        if (ReferralModel.EncounterId != null)
        {
            EncounterModel enc = (await EncRepo.Get(ReferralModel.EncounterId.Value)).Result;

            if (ReferralModel.Diagnoses == null)
            {
                ReferralModel.Diagnoses = new List<ReferralDiagnosisModel>();
            }

            // Encounter diagnoses are numbered after the current list in the same way as dialog
            // picks, and existing entries are not checked, so choosing the same encounter again
            // appends its diagnoses a second time.
            for (int i = 0; i < enc.Diagnoses.Count; i++)
            {
                enc.Diagnoses[i].EncounterSeq = ReferralModel.Diagnoses.Count + 1 + i;
            }

            ReferralModel.Diagnoses.AddRange(enc.Diagnoses.Select(d => new ReferralDiagnosisModel(ReferralModel, d)).ToList());
            ReferralModel.MarkModified(nameof(ReferralModel.Diagnoses));

            await ReferralModelChanged.InvokeAsync(ReferralModel);
        }
    }

    void PlanChanged(PatientPlanViewModel plan)
    {
        // Clearing the plan clears the policy number.
        if (plan == null)
        {
            ReferralModel.PlanPolicyNumber = null;
            return;
        }

        // The patient's id is used whenever it is present and the insured's id only as a fallback;
        // when both are empty the policy number keeps its previous value.
        if (!string.IsNullOrEmpty(plan.PatientInsid) && !string.IsNullOrEmpty(plan.InsuredInsid))
        {
            ReferralModel.PlanPolicyNumber = plan.PatientInsid;
        }
        else if (!string.IsNullOrEmpty(plan.PatientInsid))
        {
            ReferralModel.PlanPolicyNumber = plan.PatientInsid;
        }
        else if (!string.IsNullOrEmpty(plan.InsuredInsid))
        {
            ReferralModel.PlanPolicyNumber = plan.InsuredInsid;
        }
    }

    private string providerSpecialty;

    /// <summary>
    /// Uses async void to match the event delegate, and forwards every property change on the model
    /// to the parent as a ReferralModelChanged notice.
    /// </summary>
    private async void PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        await ReferralModelChanged.InvokeAsync(ReferralModel);
    }

    public void Dispose()
    {
        // Removes the handler so that later changes to the model no longer call back into this
        // disposed component.
        ReferralModel.PropertyChanged -= PropertyChanged;
    }
}
