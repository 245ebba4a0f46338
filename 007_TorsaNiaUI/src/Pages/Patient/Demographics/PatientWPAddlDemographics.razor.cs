/*
 * Code-behind for a patient's additional demographics panel. It loads the patient's demographics
 * model, or a blank one when PatientId is 0, and reads a boolean edit preference into canSave. It
 * then works out which form layout to use. Outside config mode, or on a mobile or iPad, the layout
 * comes from the cached preference repo. In config mode on a desktop, a drawer lets the user pick
 * a preference level and record, then load, save or reset the layout for that scope. Most async
 * work runs inside ProcessingSvc.ShowAndInvoke.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Demographics;

public partial class PatientWPAddlDemographics : PatientWorkPlaceComponentBase
{

    [Inject]
    private IMessageSvc MsgSvc { get; set; }
    [Inject]
    private IAdminPrefRepo AdminPrefRepo { get; set; }
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }
    [Inject]
    private IPatientAddlDemoRepo PatientAddlDemoRepo { get; set; }
    [Inject]
    private LayoutConfigSvc ConfigSvc { get; set; }

    [Inject]
    private IDialogSvc DlgSvc { get; set; }

    [Inject]
    private MobileDeviceDetectionSvc MobileDeviceDetectionSvc { get; set; }

    [Parameter]
    public int PatientId { get; set; }

    public PatientAddlDemoModel AddlDemoModel { get; set; } = new PatientAddlDemoModel();
    private List<EnumData> prefLevels = new List<EnumData>();

    protected override void OnInitialized()
    {
        // Blazor runs this synchronous hook before OnInitializedAsync, so the shared workplace
        // state already holds this patient and panel when the async load starts.
        base.PatientWorkPlaceStateSvc.SetPatientId(this.PatientId);
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.AddlDemographics);
        base.OnInitialized();
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (PatientId == 0)
                {
                    //show the demographics without loading patient data
                    AddlDemoModel = new PatientAddlDemoModel();
                }
                else
                {
                    // The repo call is awaited, so Result here is the repo result's payload; its
                    // Success flag is not checked.
                    AddlDemoModel = (await PatientAddlDemoRepo.Get(PatientId)).Result;
                }

                var prefs = (await PrefRepo.Get(PrefName.PatientDemoEdit)).Result;
                canSave = prefs.GetBoolPref(PrefName.PatientDemoEdit);
                await SetupConfig();
            });
                    // Set only after the whole load, including SetupConfig, has finished.
                    initialized = true;
    }

    private bool initialized = false;
    private bool loading = false;
    private bool canSave = false;
    private bool showDrawer = false;
    private LookupResult lookup;
    private PrefLevel selectedLevel;
    private int? selectedLookupId;
    private AddDemoForm layoutForm;
    /// <summary>
    /// Always true outside config mode. In config mode it is true only once a lookup record is
    /// chosen, so after switching to the Role level the demographics stay hidden until a record is
    /// picked.
    /// </summary>
    private bool ShowDemographics => !CanConfig || selectedLookupId.HasValue;

    private bool CanConfig => !MobileDeviceDetectionSvc.IsMobile && !MobileDeviceDetectionSvc.IsIPad && ConfigSvc.IsConfigMode;

    private async Task SetupConfig()
    {

        // Starts hidden and is shown only after the config-mode lookups have loaded.
        showDrawer = false;
        if (CanConfig)
        {
            var prefDef = (await AdminPrefRepo.GetPrefDef(PrefName.AddlDemoLayoutPA)).Result;
            prefLevels.Clear();
            var allPrefLevels = EnumHelper.GetData<PrefLevel>();
            // Walks the enum entries from last to first, so prefLevels lists the allowed levels in
            // reverse order. It keeps only levels between the definition's MinLevel and MaxLevel,
            // inclusive.
            for (var i = allPrefLevels.Count - 1; i >= 0; i--)
            {
                var prefLevel = (PrefLevel)allPrefLevels[i].Id;
                if (prefLevel >= prefDef.MinLevel && prefLevel <= prefDef.MaxLevel)
                {
                    prefLevels.Add(allPrefLevels[i]);
                }
            }
            // Institution is preselected whether or not it falls inside the allowed range, and
            // FetchLookups then loads its layout straight away.
            selectedLevel = PrefLevel.Institution;
            await FetchLookups();
            showDrawer = true;
        }
        else
        {
            // If this call fails, layoutForm keeps its previous value. An empty stored value
            // yields a blank form instead of being deserialized.
            var result = await PrefRepo.Get(PrefName.AddlDemoLayoutPA);
            if (result.Success)
            {
                var value = result.Result.GetStringPref(PrefName.AddlDemoLayoutPA);
                if (!string.IsNullOrEmpty(value))
                {
                    layoutForm = JsonHelper.Deserialize<AddDemoForm>(value);
                }
                else
                {
                    layoutForm = new AddDemoForm();
                }

            }
        }
        StateHasChanged();
    }


    private async Task FetchLookups()
    {
        // Guards against overlapping fetches: a call made while one is running returns without
        // doing anything.
        if (loading)
        {
            return;
        }
        loading = true;
        // Clears the old selection and layout first, so the layout editor never shows data from
        // the previous level.
        selectedLookupId = null;
        layoutForm = null;
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            switch (selectedLevel)
            {
                case PrefLevel.Role:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.DravivelRole))).Result;
                    break;
                case PrefLevel.Division:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.Division))).Result;
                    break;
                case PrefLevel.Site:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.Site))).Result;
                    break;
                // Only the Institution level picks a record automatically, taking the first one.
                // The other levels wait for the user to choose a record.
                case PrefLevel.Institution:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.Inst))).Result;
                    selectedLookupId = lookup.First().Id;
                    await LoadLayout();
                    break;
            }
        });
        loading = false;
    }

    private async Task Save()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var result = await PatientAddlDemoRepo.Save(AddlDemoModel);
            // On failure it returns without a message and keeps the current model.
            if (!result.Success)
            {
                return;
            }
            MsgSvc.ShowSuccess("Additional Demographics Saved", "Success");
            // Replaces the model with the one the repo returns, so the form reflects the saved
            // state.
            AddlDemoModel = result.Result;
        });
    }
    private async Task LoadLayout()
    {
        // Does nothing unless config mode is on and a record is selected. This check reads
        // ConfigSvc directly, not CanConfig.
        if (!ConfigSvc.IsConfigMode || !selectedLookupId.HasValue)
        {
            return;
        }
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The layout is addressed by preference name, level and record id. Saving builds the
            // same three keys.
            var fetchArg = new FetchPrefModel();
            fetchArg.PrefName = PrefName.AddlDemoLayoutPA.ToString();
            fetchArg.PrefLevel = selectedLevel;
            fetchArg.RecordId1 = selectedLookupId;
            var prefResult = await AdminPrefRepo.Get(fetchArg);
            if (!prefResult.Success)
            {
                return;
            }

            var value = prefResult.Result.GetStringPref(PrefName.AddlDemoLayoutPA);
            if (!string.IsNullOrEmpty(value))
            {
                layoutForm = JsonHelper.Deserialize<AddDemoForm>(value);
            }
            else
            {
                layoutForm = new AddDemoForm();
            }
        });
        StateHasChanged();
    }

    private async Task ResetLayout()
    {
        var result = await DlgSvc.ShowConfirmation($"This will reset the layout for this {selectedLevel}", false);
        // Cancel leaves the stored layout untouched.
        if (result == DialogResult.Cancel)
        {
            return;
        }
        // Saving a null form sends null as the stored value for this level and record. The editor
        // then gets a fresh blank form, whether or not the save succeeded.
        layoutForm = null;
        await SaveLayout();
        layoutForm = new AddDemoForm();
    }

    private async Task SaveLayout()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var args = new UpdatePrefModel();
            args.Value = layoutForm!;
            args.PrefName = PrefName.AddlDemoLayoutPA.ToString();
            args.PrefLevel = selectedLevel;
            args.RecordId1 = selectedLookupId;
            var result = await AdminPrefRepo.Update(args);
            if (result.Success)
            {
                // Drops the cached copy of this preference so that later reads outside config mode
                // fetch the updated layout.
                PrefRepo.Clear(PrefName.AddlDemoLayoutPA);
                MsgSvc.ShowSuccess("Layout Saved", "Success");
            }
        });
    }
}
