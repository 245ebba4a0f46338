/*
 * Shows one patient's medications split into Active and Inactive tabs, with a drug-name search box
 * and barcode scanning that both end by navigating to a local-inventory dispense page. Selection,
 * active tab and grid page live in PatientWorkPlaceStateSvc.MedicationsState rather than in
 * fields, and the selection setters keep ActiveLocalMedId in step for the toolbar and labels.
 * OnInitialized registers the panel and subscribes to task processing. OnInitializedAsync then
 * loads preferences, medications and the barcode hook before clearing Loading. GetMeds is the
 * single reload path, re-run after any action that reports a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Label;
using TorsaNia.UI.Pages.Patient.Encounter;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Medication;

/// <summary>
/// The second route carries ActiveLocalMedId in the URL; after parameters are set, the selection
/// and tab setters overwrite it.
/// </summary>
[Microsoft.AspNetCore.Components.Route("/patient/{PatientId:int}/medications")]
[Microsoft.AspNetCore.Components.Route("/patient/{PatientId:int}/medications/{ActiveLocalMedId:int}")]
[Microsoft.AspNetCore.Components.Layout(typeof(PatientWorkPlace))]
public class Medications : PatientWorkPlaceComponentBase, IDisposable, ILabelDataProvider
{
    /// <summary>
    /// Its TaskProcessed event is hooked to GetMeds in OnInitialized and unhooked in Dispose.
    /// </summary>
    [Inject] private TaskSvc TaskSvc { get; set; }
    [Parameter] public int PatientId { get; set; }
    /// <summary>
    /// Holds an id only for an Ordered medication selected on the Active tab, and is null
    /// otherwise. It is passed to the toolbar as SourceObjectId and returned for Medication labels.
    /// </summary>
    [Parameter] public int? ActiveLocalMedId { get; set; }
    [Inject] private MedFillHelperSvc MedFillSvc { get; set; }
    [Inject] private MedicationHelperSvc MedHelperSvc { get; set; }
    [Inject] private ILocalInventoryMedCodeRepo LocalRepo { get; set; }
    [Inject] private IMessageSvc MsgSvc { get; set; }
    [Inject] private IPatientOutsideMedRepo OutsideRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefsRepo { get; set; }
    [Inject] private IMedicationViewRepo MedViewRepo { get; set; }
    [Inject] private IMedicationFinderViewRepo MedFinderRepo { get; set; }


    /// <summary>
    /// Stays true until OnInitializedAsync finishes, so the tabs and lists are not built from empty
    /// data and default prefs.
    /// </summary>
    private bool Loading { get; set; } = true;
    /// <summary>
    /// Filled from two GetMany calls whose results are merged. The access prefs gate the search
    /// box, the outside-med buttons and barcode dispensing.
    /// </summary>
    private PrefDictionary Prefs { get; set; } = new();
    /// <summary>
    /// Controls whether the results panel renders. A finished search sets it, and clearing the box
    /// resets it.
    /// </summary>
    private bool Searched { get; set; }

    private List<MedicationFinderViewModel> SearchResults { get; set; } = new();
    
    private string drugName = "";
 
    /// <summary>
    /// Every keystroke lands here because the box binds OnInput. The setter hands TriggerSearch to
    /// the debouncer with a 500 ms delay instead of querying at once.
    /// </summary>
    private string DrugName
    {
        get => drugName;
        set
        {
            drugName = value;

            debouncer.Trigger(() =>
            {
                TriggerSearch();

            }, 500);
        }
    }

    /// <summary>
    /// Both lists are rebuilt as new instances by GetMeds, partitioned on IsCurrent.
    /// </summary>
    private List<MedicationViewModel> ActiveMeds { get; set; } = new();
    private List<MedicationViewModel> InactiveMeds { get; set; } = new();

    /// <summary>
    /// The selection is kept in shared state. Before ParametersSet, only the selection is stored,
    /// so the route's ActiveLocalMedId is left alone.
    /// </summary>
    private MedicationViewModel SelectedActiveMed
    {
        get => PatientWorkPlaceStateSvc.MedicationsState.ActiveMeds.SelectedItem;
        set
        {
            PatientWorkPlaceStateSvc.MedicationsState.ActiveMeds.SelectedItem = value;

            if (!ParametersSet)
                return;

            // A changed selection drops the TaskId. For example, selecting an Ordered med with id
            // 12 while the id is 5 gives 12, while selecting a non-Ordered entity or nothing gives
            // null.
            if(ActiveLocalMedId != value?.MedicationId)
            {
                TaskId = null;
                if (value == null || value.EntityType != MedicationEntityType.Ordered)
                    ActiveLocalMedId = null;
                else
                    ActiveLocalMedId = value?.MedicationId;
            }

            
        }
    }
    /// <summary>
    /// Unlike the active setter, a changed selection here always nulls ActiveLocalMedId, so
    /// inactive rows never feed the toolbar or Medication labels.
    /// </summary>
    private MedicationViewModel SelectedInactiveMed
    {
        get => PatientWorkPlaceStateSvc.MedicationsState.InActiveMeds.SelectedItem;
        set
        {
            PatientWorkPlaceStateSvc.MedicationsState.InActiveMeds.SelectedItem = value;

            if (!ParametersSet)
                return;

            if (ActiveLocalMedId != value?.MedicationId)
            {
                TaskId = null;
                ActiveLocalMedId = null;
            }

        }
    }

    /// <summary>
    /// Shared by every DrugName set, so pending searches go through one instance.
    /// </summary>
    private readonly Debouncer debouncer = new();
    /// <summary>
    /// Reads and writes the grid page of whichever tab is showing; GetMeds writes back a
    /// recalculated page after each reload.
    /// </summary>
    public int CurrentPage
    {
        get => ActiveTabIndex == 0 ? PatientWorkPlaceStateSvc.MedicationsState.ActiveMeds.GridPage : PatientWorkPlaceStateSvc.MedicationsState.InActiveMeds.GridPage;
        set
        {
            if (ActiveTabIndex == 0)
                PatientWorkPlaceStateSvc.MedicationsState.ActiveMeds.GridPage = value;
            else
                PatientWorkPlaceStateSvc.MedicationsState.InActiveMeds.GridPage = value;
        }
    }

    /// <summary>
    /// Maps the tab enum to 0 or 1, and any value other than Active reads as 1. Switching to 0
    /// restores ActiveLocalMedId from the remembered active selection if it is Ordered, and any
    /// other value clears it.
    /// </summary>
    private int ActiveTabIndex
    {
        get => PatientWorkPlaceStateSvc.MedicationsState.ActiveTab == MedicationsTabs.Active ? 0 : 1;
        set
        {
            if(value == 0)
            {
                PatientWorkPlaceStateSvc.MedicationsState.ActiveTab = MedicationsTabs.Active;

                if (SelectedActiveMed?.EntityType == MedicationEntityType.Ordered)
                    ActiveLocalMedId = SelectedActiveMed.MedicationId;
            }
            else
            {
                
                PatientWorkPlaceStateSvc.MedicationsState.ActiveTab = MedicationsTabs.Inactive;
                ActiveLocalMedId = null;
            }
                
        }
    }

    /// <summary>
    /// The sequence numbers are fixed literals, which the diffing relies on. The search panel sits
    /// above the tabs whenever Searched is true, even while Loading.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Medications");
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "patient-wp-list-layout");

        builder.OpenComponent<PatientWPToolbar>(4);
        builder.AddComponentParameter(5, "TaskType", TaskType.Medication);
        builder.AddComponentParameter(6, "SourceObjectId", ActiveLocalMedId);
        builder.AddComponentParameter(7, "TaskId", TaskId);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)BuildToolbarItems);
        builder.CloseComponent();

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "overflow-auto");

        if (Searched)
        {
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "pt-2");

            // A null result list counts as no results and shows the alert.
            if (SearchResults?.Count > 0)
            {
                builder.OpenComponent<MedFinderSearchResults>(13);
                builder.AddComponentParameter(14, "SearchResults", SearchResults);
                builder.AddComponentParameter(15, "PatientId", PatientId);
                builder.AddComponentParameter(16, "RequestDispense", EventCallback.Factory.Create<MedFinderSearchResults.RequestDispenseEventArg>(this, RequestDispense));
                builder.CloseComponent();
            }
            else
            {
                builder.OpenComponent<PhsAlert>(17);
                builder.AddComponentParameter(18, "Message", "No Medications Found.");
                builder.CloseComponent();
            }

            builder.CloseElement();
        }

        if (!Loading)
        {
            builder.OpenComponent<DxTabs>(19);
            builder.AddComponentParameter(20, "ActiveTabIndex", ActiveTabIndex);
            builder.AddComponentParameter(21, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, value => ActiveTabIndex = value));
            builder.AddAttribute(22, "ChildContent", (RenderFragment)BuildTabPages);
            builder.CloseComponent();

            // Only the current tab's list is built. Its selection and page callbacks write
            // straight into shared state through the setters, so switching tabs keeps each tab's
            // position.
            if (ActiveTabIndex == 0)
            {
                builder.OpenComponent<MedicationList>(23);
                builder.AddComponentParameter(24, "OnAction", EventCallback.Factory.Create<MedicationActionListEventArg>(this, HandleMedAction));
                builder.AddComponentParameter(25, "Items", ActiveMeds);
                builder.AddComponentParameter(26, "NotFoundText", "No Active Medications");
                builder.AddComponentParameter(27, "Prefs", Prefs);
                builder.AddComponentParameter(28, "SelectedItem", SelectedActiveMed);
                builder.AddComponentParameter(29, "SelectedItemChanged", EventCallback.Factory.Create<MedicationViewModel>(this, value => SelectedActiveMed = value));
                builder.AddComponentParameter(30, "GridPageIndex", PatientWorkPlaceStateSvc.MedicationsState.ActiveMeds.GridPage);
                builder.AddComponentParameter(31, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => PatientWorkPlaceStateSvc.MedicationsState.ActiveMeds.GridPage = value));
                builder.CloseComponent();
            }
            else if (ActiveTabIndex == 1)
            {
                builder.OpenComponent<MedicationList>(32);
                builder.AddComponentParameter(33, "OnAction", EventCallback.Factory.Create<MedicationActionListEventArg>(this, HandleMedAction));
                builder.AddComponentParameter(34, "Items", InactiveMeds);
                builder.AddComponentParameter(35, "NotFoundText", "No Inactive Medications");
                builder.AddComponentParameter(36, "Prefs", Prefs);
                builder.AddComponentParameter(37, "SelectedItem", SelectedInactiveMed);
                builder.AddComponentParameter(38, "SelectedItemChanged", EventCallback.Factory.Create<MedicationViewModel>(this, value => SelectedInactiveMed = value));
                builder.AddComponentParameter(39, "GridPageIndex", PatientWorkPlaceStateSvc.MedicationsState.InActiveMeds.GridPage);
                builder.AddComponentParameter(40, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => PatientWorkPlaceStateSvc.MedicationsState.InActiveMeds.GridPage = value));
                builder.CloseComponent();
            }
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// The search box goes in through a template because it is custom markup inside a toolbar item.
    /// The label item receives this page as its ILabelDataProvider.
    /// </summary>
    private void BuildToolbarItems(RenderTreeBuilder builder)
    {
        RenderFragment<IToolbarItemInfo> searchTemplate = _ => BuildDrugSearchBox;

        builder.OpenComponent<DxToolbarItem>(0);
        builder.AddAttribute(1, "Template", searchTemplate);
        builder.CloseComponent();

        builder.OpenComponent<LabelToolbarItem>(2);
        builder.AddComponentParameter(3, "DataProvider", (ILabelDataProvider)this);
        builder.AddComponentParameter(4, "BeginGroup", true);
        builder.CloseComponent();

        builder.OpenComponent<DxToolbarItem>(5);
        builder.AddComponentParameter(6, "Text", "No Known Meds.");
        builder.AddComponentParameter(7, "RenderStyle", ButtonRenderStyle.Info);
        builder.AddComponentParameter(8, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, NoKnownMeds));
        // No Known Meds is enabled only with the add pref and an empty active list.
        builder.AddComponentParameter(9, "Enabled", !DisableNoKnownMeds());
        builder.AddComponentParameter(10, "BeginGroup", true);
        builder.AddComponentParameter(11, "Alignment", ToolbarItemAlignment.Right);
        builder.CloseComponent();

        builder.OpenComponent<DxToolbarItem>(12);
        builder.AddComponentParameter(13, "Text", "Add Outside Med.");
        builder.AddComponentParameter(14, "RenderStyle", ButtonRenderStyle.Info);
        builder.AddComponentParameter(15, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, AddOutsideMed));
        builder.AddComponentParameter(16, "Enabled", Prefs.GetAccessPref(PrefName.PatientOutsideMedicationAdd));
        builder.CloseComponent();
    }

    /// <summary>
    /// Users without MedicationAdd access get a read-only box. The "drug" input class is the hook
    /// SelectByClassName uses in OnInitializedAsync.
    /// </summary>
    private void BuildDrugSearchBox(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "width: 16rem");

        builder.OpenComponent<PhsTextBox>(2);
        builder.AddComponentParameter(3, "InputCssClass", "drug");
        builder.AddComponentParameter(4, "NullText", "Enter medication name or use scanner");
        builder.AddComponentParameter(5, "ReadOnly", !Prefs.GetAccessPref(PrefName.MedicationAdd));
        builder.AddComponentParameter(6, "BindValueMode", BindValueMode.OnInput);
        builder.AddComponentParameter(7, "Text", DrugName);
        builder.AddComponentParameter(8, "TextChanged", EventCallback.Factory.Create<string>(this, value => DrugName = value));
        builder.AddComponentParameter(9, "TextExpression", (Expression<Func<string>>)(() => DrugName));
        builder.CloseComponent();

        builder.CloseElement();
    }

    private void BuildTabPages(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxTabPage>(0);
        builder.AddComponentParameter(1, "Text", "Active");
        builder.CloseComponent();

        builder.OpenComponent<DxTabPage>(2);
        builder.AddComponentParameter(3, "Text", "Inactive");
        builder.CloseComponent();
    }

    /// <summary>
    /// Each case reads MedicationId.Value, so only rows with an id should raise actions. The lists
    /// reload only when the helper reports a change (true or a non-null fill). Renew and
    /// FillHistory never trigger a reload from here.
    /// </summary>
    private async Task HandleMedAction(MedicationActionListEventArg e)
    {
        switch (e.Action)
        {
            case MedicationListAction.Renew:
                await MedHelperSvc.RenewToNewEncounter(e.MedicationView.MedicationId.Value, PatientId, MedControlMode.MedicationList);
                break;
            case MedicationListAction.Discontinue:


                if (await MedHelperSvc.DoDiscontinueOrModify(e.MedicationView.MedicationId.Value))
                {
                    await GetMeds();
                    
                }

                break;
            case MedicationListAction.Deactivate:

                if (await MedHelperSvc.DoDeactivateOrModify(e.MedicationView.MedicationId.Value))
                {
                    await GetMeds();
                }

                break;

            case MedicationListAction.Fill:
                

                if(await MedFillSvc.AddNew(e.MedicationView.MedicationId.Value) != null)
                    await GetMeds();

                break;

            case MedicationListAction.FillHistory:

                await MedFillSvc.ShowHistory(e.MedicationView.MedicationId.Value);

                break;
        }

    }

    /// <summary>
    /// Search results supply only the dispense type and code, so the rx number, lot and medication
    /// id stay null.
    /// </summary>
    private async Task RequestDispense(MedFinderSearchResults.RequestDispenseEventArg arg)
    {
        await Dispense(arg.DispenseType, arg.ClinicalCodeId);
    }

    /// <summary>
    /// A failed lot lookup returns silently, and a code with no unexpired lots shows an info
    /// message. Otherwise the arguments are packed into the dispense URL, and the page navigates
    /// without a full reload.
    /// </summary>
    private async Task Dispense(DispenseType type, int clinicalCodeId, string rxNumber = null, int? liLotId = null, int? medicationId = null)
    {
        var result = await LocalRepo.HasLots(clinicalCodeId);

        if (!result.Success)
            return;

        if (!result.Result.Value)
        {
            MsgSvc.ShowInfo("Medication has no unexpired units.", "Info");
            return;
        }

        var dispenseArgs = new DispenseParams
        {
            DispenseType = type,
            ClinicalCodeId = clinicalCodeId,
            RxNumber = rxNumber,
            LiLotId = liLotId,
            MedicationId = medicationId
        };

        string url = UrlMgr.PatientWP.Medications.DispenseLocalInventory(PatientId, dispenseArgs);
        NavManager.NavigateTo(url, false);
    }

    /// <summary>
    /// Clearing the box after a search hides the results. An empty box with no prior search falls
    /// to the length check and does nothing. Fewer than three characters never query, so "am" is
    /// ignored while "amo" searches.
    /// </summary>
    private void TriggerSearch()
    {
        if (string.IsNullOrEmpty(DrugName) && Searched)
        {
            SearchResults.Clear();
            Searched = false;
            return;
        }

        if (DrugName is null || DrugName.Length < 3)
            return;

        var sa = new LocalInventorySearchArgsModel
        {
            SearchText = DrugName
        };

        // StateHasChanged is called explicitly because this runs from the debouncer callback, not
        // from a component event that would re-render on its own.
        ProcessingSvc.ShowAndInvoke(async () =>
        {
            var result = await MedFinderRepo.FindLocalInventory(sa);
            SearchResults = result.Result;
            Searched = true;
            StateHasChanged();
        });
    }

    
    /// <summary>
    /// Registers this panel and patient with the shared workplace state. Subscribing GetMeds means
    /// a processed task reloads the lists.
    /// </summary>
    protected override void OnInitialized()
    {
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Medications);
        PatientWorkPlaceStateSvc.SetPatientId(PatientId);
        TaskSvc.TaskProcessed += GetMeds;

        base.OnInitialized();

    }

   

    /// <summary>
    /// Focus goes to the search box first. Prefs must load before SetupBarCode, which reads the
    /// barcode characters. GetMeds runs before ActiveLocalMedId is restored, so a stale selection
    /// is nulled first.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await SelectByClassName("drug");

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            Prefs = (await PrefsRepo.GetMany(
             PrefName.BarcodeStartChar,
             PrefName.BarcodeStopChar,
             PrefName.MedicationDiscontinue,
             PrefName.MedicationView,
             PrefName.MedicationEdit,
             PrefName.MedicationAdd,
             PrefName.MedicationDelete,
             PrefName.MedicationFillAdd,
             PrefName.EncounterAdd
            )).Result;

            (await PrefsRepo.GetMany(
                PrefName.PatientOutsideMedicationEdit,
                PrefName.PatientOutsideMedicationAdd,
                PrefName.PatientOutsideMedicationView,
                PrefName.PatientOutsideMedicationDelete
                )).Result.ForEach(x => Prefs.Add(x.Key, x.Value));

            await GetMeds();


            await SetupBarCode();

            // Restores the toolbar and label id from a selection kept in shared state from an
            // earlier visit.
            if (SelectedActiveMed?.EntityType == MedicationEntityType.Ordered)
                ActiveLocalMedId = SelectedActiveMed.MedicationId;

            Loading = false;
        });
    }

    /// <summary>
    /// Without both a start and a stop character, no dispatcher starts and scans are never
    /// delivered. The JS side calls back the static ReceiveMedBarCode by the name passed here.
    /// </summary>
    private async Task SetupBarCode()
    {
        var startChar = Prefs.GetStringPref(PrefName.BarcodeStartChar);
        var stopChar = Prefs.GetStringPref(PrefName.BarcodeStopChar);

        if (string.IsNullOrEmpty(startChar) || string.IsNullOrEmpty(stopChar))
            return;

        await JSRuntime.InvokeVoidAsync("PHS.startBarCodeDispatcher", startChar, stopChar, "ReceiveMedBarCode");
        barCodeAction = ReceiveBarCodeInternal;


    }
    /// <summary>
    /// Static, so it holds the handler of whichever page instance last ran SetupBarCode.
    /// </summary>
    private static Func<string, Task> barCodeAction;

    /// <summary>
    /// Static and JSInvokable so JS can call it by name without an object reference; it forwards to
    /// the stored instance handler.
    /// </summary>
    [JSInvokable]
    public static void ReceiveMedBarCode(string barCode)
    {
        barCodeAction.Invoke(barCode);
    }

    /// <summary>
    /// Rows are sorted newest OrderDate first, with Description breaking ties, and both tabs keep
    /// that order. Selections no longer present are nulled, and the page is recalculated by
    /// PagingHelper from the current tab's list and old page.
    /// </summary>
    private async Task GetMeds()
    {
        var args = new MedicationViewSearchArgsModel
        {
            PatientId = PatientId,
        };

        var meds = (await MedViewRepo.Get(args)).Result
                    .OrderByDescending(x => x.OrderDate)
                    .ThenBy(x => x.Description)
                    .ToList();

        ActiveMeds = new(meds.Where(m => m.IsCurrent));

        if(SelectedActiveMed is not null)
        {
            // Matched by MedicationId because the rebuilt list holds new objects, so reference
            // equality would always miss.
            var find = ActiveMeds.Find(x => x.MedicationId == SelectedActiveMed.MedicationId);

            if (find is null)
                SelectedActiveMed = null;
        }

        InactiveMeds = new(meds.Where(m => !m.IsCurrent).ToList());

        if (SelectedInactiveMed is not null)
        {
            var find = InactiveMeds.Find(x => x.MedicationId == SelectedInactiveMed.MedicationId);

            if (find is null)
                SelectedInactiveMed = null;
        }



        CurrentPage = PagingHelper.CalcCurrentPage(ActiveTabIndex == 0 ? ActiveMeds : InactiveMeds, CurrentPage);
    }

    /// <summary>
    /// Ignored without MedicationAdd. A scan resolving to one lot dispenses with that lot,
    /// MustChooseLot dispenses without one, Error shows the message, and any other status does
    /// nothing.
    /// </summary>
    private async Task ReceiveBarCodeInternal(string barCode)
    {
        if (!Prefs.GetBoolPref(PrefName.MedicationAdd))
            return;

        var result = await LocalRepo.Scan(barCode);

        if (!result.Success)
            return;

        var res = result.Result;

        switch (result.Result.Status)
        {
            case LotCheckResultStatus.Success:
                await Dispense(DispenseType.Scan, res.ClinicalCodeId.Value, res.RxNumber, res.LiLotId);
                return;
            case LotCheckResultStatus.MustChooseLot:
                await Dispense(DispenseType.Scan, res.ClinicalCodeId.Value, res.RxNumber);
                return;
            case LotCheckResultStatus.Error:
                MsgSvc.ShowError(result.Result.ErrorMsg, "Error");
                return;

        }


    }

    

    private void AddOutsideMed()
    {
        NavManager.NavigateTo(UrlMgr.PatientWP.OutsideMedications.Add(PatientId));
    }

    /// <summary>
    /// Disabled when the add pref is off or any active medication exists.
    /// </summary>
    private bool DisableNoKnownMeds()
    {
        return !Prefs.GetBoolPref(PrefName.PatientOutsideMedicationAdd) || ActiveMeds.Count > 0;
    }

    /// <summary>
    /// Saves a model initialised as no known medications, then reloads so the active count updates
    /// the button. A failed save changes nothing here.
    /// </summary>
    private async Task NoKnownMeds()
    {
        var model = new PatientOutsideMedicationModel();
        model.InitNoKnown(PatientId);

        var result = await OutsideRepo.Save(model);

        if (result.Success)
        {
            MsgSvc.ShowSuccess("No Known Medications Added.", "Success");
            await GetMeds();
        }
    }

    /// <summary>
    /// Stops the JS barcode dispatcher and unhooks GetMeds so processed tasks no longer reach this
    /// instance.
    /// </summary>
    public void Dispose()
    {
        JSRuntime.InvokeVoidAsync("PHS.stopBarCodeDispatcher");
        TaskSvc.TaskProcessed -= GetMeds;
    }

    /// <summary>
    /// Each get returns a new two-item list, so callers may change it freely.
    /// </summary>
    public List<LabelType> LabelTypes
    {
        get
        {
            return new(2) { LabelType.Medication, LabelType.Patient };
        }
    }

    /// <summary>
    /// Medication yields ActiveLocalMedId, which is null without an Ordered active selection.
    /// Patient yields PatientId, and any other type yields null.
    /// </summary>
    public int? GetSourceDataId(LabelType labelType)
    {
        return labelType switch
        {
            LabelType.Medication => ActiveLocalMedId,
            LabelType.Patient => PatientId,
            _ => null,
        };
    }
}
