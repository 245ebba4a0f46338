/*
 * Edits one immunization record in a dialog and saves it, with optional lot allocation from local
 * inventory. On init it loads two preferences, the lot allocations for the record's clinical code
 * and the lookup lists, then focuses the reason combo. On OK it confirms the allocation, builds an
 * AddUpdateImmunizationModel with the encounter-note fields, applies the allocation choice, then
 * updates when an ImmunizationId exists or adds otherwise. The allocation rules read the
 * ImmLotAllocationPopup preference from prefs, so prefs must be loaded before OK is used.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Inventory;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Prefs.Enums;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Medication;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

public partial class ImmunizationEditorDlg : DialogComponentBase
{
    [Parameter, EditorRequired] public ImmunizationModel Immunization { get; set; }
    [Parameter] public EncounterModel Encounter { get; set; }
    [Parameter] public bool EnableOkButtonByDefault { get; set; }
    [Parameter] public string? ActionGuid { get; set; }
    [Inject] private IMessageSvc MsgSvc { get; set; }
    [Inject] private ILotAllocationRepo LotAllocationRepo { get; set; }
    [Inject] private IImmunizationRepo ImmuRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    [Inject] private ICachedLookupRepo LookupRepo { get; set; }
    [Inject] private IDialogSvc DlgSvc { get; set; }

    private LookupResult Reasons { get; set; }
    private LookupsResult Lookups { get; set; } = new();
    private OkCancelChrome? dlgRef;
    private List<LotAllocationModel> Allocations { get; set; } = new();
    private bool anyAllocated;
    private bool canEditImmu;
    private PrefDictionary prefs;

    protected override async Task OnInitializedAsync()
    {
        Immunization.AcceptChanges();
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            prefs = (await PrefRepo.GetMany(PrefName.ImmunizationEdit, PrefName.ImmLotAllocationPopup)).Result!;
            // Editing is allowed for new records, when the caller enables OK by default, or when
            // the ImmunizationEdit access preference grants it.
            canEditImmu = Immunization.IsNew || EnableOkButtonByDefault || prefs.GetAccessPref(PrefName.ImmunizationEdit);

            // Without a clinical code, Allocations stays empty, so ConfirmAllocations asks the
            // user before a new inventory-tracked record is saved, unless the preference is
            // Always.
            if (Immunization.ClinicalCodeId.HasValue)
            {
                var result = await LotAllocationRepo.GetImmunizationAllocations(Immunization.ClinicalCodeId.Value);
                Allocations = result.Result!;
            }
            
            // Each LookupArg pairs a lookup list with the model's current value for that field.
            Lookups = (await LookupRepo.GetMany(
                LookupArg.Make(LookupName.ImmunizationManufacturer, Immunization.Manufacturer),
                LookupArg.Make(LookupName.ImmunizationRoute, Immunization.Route),
                LookupArg.Make(LookupName.ImmunizationSite, Immunization.Site),
                LookupArg.Make(LookupName.User, Immunization.OrderingUserId))).Result!;

            Reasons = (await LookupRepo.Get(LookupArg.Make(LookupName.ImmunizationReason, Immunization.Reason))).Result;
        });
        
        // Runs after the processing wrapper finishes, so the combo exists with its data.
        await SelectByClassName("reason-combo");
    }

    private async void ExpirationChanged(DateTime? date)
    {
        // The expiry prompt applies only to lots not tracked in local inventory. For example, a
        // date of yesterday on such a lot prompts, and Cancel leaves ExpirationDate unchanged.
        if (Immunization.IncludedInLocalInventory != true && date != null && 
            DateTime.Compare(date.Value, DateTime.Now.ToUtcKind().Value) < 0) // no, not adding "ToLocal()" here
        {
            var result = await DlgSvc.ShowConfirmation("This lot is expired. Proceed?");
            if (result == DialogResult.Cancel)
                return;
        }
        
        Immunization.ExpirationDate = date;
    }

    private async void OkClicked()
    {
        if (!await ConfirmAllocations()) 
            return;

        var addImmModel = new AddUpdateImmunizationModel(Immunization);
        addImmModel.EncounterNoteId = Encounter?.EncounterNoteId;
        addImmModel.EncounterNoteRowVersion = Encounter?.EncounterNoteRowVersion;
        addImmModel.UpdateEncounterNote = Encounter != null;
        addImmModel.ActionGuid = ActionGuid;
        
        // If HandleAllocations rejects the allocation, the method returns and no repository call
        // is made.
        if (Immunization.IncludedInLocalInventory == true && !HandleAllocations(addImmModel))
            return;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var result = Immunization.ImmunizationId.HasValue ? 
                await ImmuRepo.UpdateImmunization(addImmModel) : 
                await ImmuRepo.AddImmunization(addImmModel);
            // Only a successful result is passed to the dialog; otherwise the dialog stays open.
            if (result?.Success == true)
                await dlgRef?.Select(result);
        });
    }

    private bool HandleAllocations(AddUpdateImmunizationModel addImmModel)
    {
        // This is the baseline: deferral is on only when the preference is Never, and a null
        // preference leaves it off.
        addImmModel.AllocateLater = AllocationPref == LotAllocationShowPreference.Never;
        if (ShowAllocations)
        {
            // With the Optional preference, the user's AllocateLater choice skips lot selection
            // entirely.
            if (AllowAllocateLater && AllocateLater)
            {
                addImmModel.AllocateLater = true;
            }
            else
            {
                // Only lots with a positive quantity count. Two or more block the save, exactly
                // one is attached, and none attaches nothing.
                var readyToAllocate = Allocations.FindAll(x => x.QtyAllocated > 0);
                if (readyToAllocate.Count > 1)
                {
                    MsgSvc.ShowWarning("You can only Allocate 1 Lot at a time.");
                    return false;
                }

                if (readyToAllocate.Count == 1)
                {
                    addImmModel.LotAllocation = readyToAllocate.First();
                }
            }
        }

        return true;
    }

    public async Task<bool> ConfirmAllocations()
    {
        // Confirmation is needed only for a new, inventory-tracked record with no allocations and
        // a preference other than Always. For example, a new tracked record with zero allocations
        // and the Optional preference prompts.
        if (!Immunization.IncludedInLocalInventory.GetValueOrDefault() || !Immunization.IsNew || Allocations.Count >= 1 || AllocationPref == LotAllocationShowPreference.Always)
            return true;
        
        var result = await DlgSvc.ShowConfirmation("Quantity ordered exceeds the number of unexpired units on hand. Do you wish to proceed?");
        return result == DialogResult.Ok;
    }

    /// <summary>
    /// This is null until prefs has been loaded, and null never equals any enum value below.
    /// </summary>
    public LotAllocationShowPreference? AllocationPref => prefs?.GetEnumPref<LotAllocationShowPreference>(PrefName.ImmLotAllocationPopup);

    private bool AllowAllocateLater => AllocationPref == LotAllocationShowPreference.Optional;

    /// <summary>
    /// Lot selection applies only to new, inventory-tracked, not yet allocated records when the
    /// preference is not Never.
    /// </summary>
    private bool ShowAllocations => Immunization.IsNew && Immunization.IncludedInLocalInventory == true && 
                                    !Immunization.IsAllocated && AllocationPref != LotAllocationShowPreference.Never;

    /// <summary>
    /// The user's choice to defer allocation; HandleAllocations honours it only when
    /// AllowAllocateLater is true.
    /// </summary>
    private bool AllocateLater { get; set; }
}
