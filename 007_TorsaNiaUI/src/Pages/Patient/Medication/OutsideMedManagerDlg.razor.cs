/*
 * A Blazor dialog for managing a patient's outside medications: drugs found through a search list
 * are added, existing entries are listed under Active and Inactive tabs, and a Drug Utilization
 * Review (DUR) is shown beside them. The render tree is built by hand inside a DialogChrome, with
 * separate fragments for the content, grid columns and buttons. On initialization it reads three
 * access preferences, loads the medication list, then runs the review. Each add, edit or
 * deactivate action goes through MedicationHelperSvc and, when that returns a result, reloads the
 * lists. Medication holds the grid selection, which decides the DUR scope and is returned when the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Medication;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication;

public class OutsideMedManagerDlg : DialogComponentBase
{
    [Parameter]
    public int PatientId { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }
    [Inject]
    private IDurRepo DurRepo { get; set; }
    [Inject]
    private MedicationHelperSvc MedHelperSvc { get; set; }
    [Inject]
    private IPatientOutsideMedRepo MedRepo { get; set; }
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    private DialogChrome dlgRef;
    /// <summary>
    /// Set through the search list's SearchedChanged callback; while false, the info alert is shown
    /// under the search box.
    /// </summary>
    private bool searched = false;
    /// <summary>
    /// When non-null, RunDUR reviews only this record; when null, it reviews the whole patient. It
    /// is also the value returned by Close.
    /// </summary>
    private PatientOutsideMedicationModel Medication { get; set; }
    private DrugUtilizationReviewModel DurModel { get; set; }
    /// <summary>
    /// 0 means the Active tab and any other value means Inactive. It decides which list the grid
    /// binds to and which action links each row shows.
    /// </summary>
    private int activeTabIndex = 0;
    private List<PatientOutsideMedicationModel> ActiveMeds { get; set; } = new();
    private List<PatientOutsideMedicationModel> InactiveMeds { get; set; } = new();
    /// <summary>
    /// Both tabs share this page index, and nothing here resets it when the tab changes.
    /// </summary>
    private int medPageIndex = 0;
    private bool parametersSet = false;
    /// <summary>
    /// These stay false until OnInitializedAsync has read the preferences, so the first render
    /// shows the add buttons and row links disabled.
    /// </summary>
    private bool canAdd;
    private bool canEdit;
    private bool canDelete;

    /// <summary>
    /// Sequence numbers must stay fixed per source position so the diff can match frames between
    /// renders. The reference capture stores dlgRef, which Close uses to end the modal.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DialogChrome>(0);
        builder.AddAttribute(1, "Content", (RenderFragment)RenderContent);
        builder.AddAttribute(111, "Buttons", (RenderFragment)RenderButtons);
        builder.AddComponentReferenceCapture(128, r => dlgRef = (DialogChrome)r);
        builder.CloseComponent();
    }

    private void RenderContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "grid-cont");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "search-container");
        builder.OpenComponent<SectionTitle>(8);
        builder.AddAttribute(9, "Title", "Search");
        builder.CloseComponent();
        builder.OpenComponent<OutsideMedSearchList>(11);
        builder.AddAttribute(12, "MedClicked", EventCallback.Factory.Create<DrugSearchResultModel>(this, AddNewOutsideMed));
        builder.AddAttribute(13, "PageSize", 7);
        builder.AddAttribute(14, "SearchFieldColumnWidth", 4);
        builder.AddAttribute(15, "SearchedChanged", EventCallback.Factory.Create<bool>(this, v => searched = v));
        builder.CloseComponent();
        // The hint stays visible until the search list reports that a search has been run.
        if (!searched)
        {
            builder.OpenElement(16, "div");
            builder.OpenComponent<CyvirenAlert>(18);
            builder.AddAttribute(19, "Message", "Search and select a medication to start process, or click Add Custom if you can't find the medication. Custom medications are not included in the Drug Utilization Review.");
            builder.AddAttribute(20, "Type", CyvirenAlertType.Info);
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement(22, "div");
        builder.AddAttribute(23, "class", "meds-list");
        builder.OpenComponent<SectionTitle>(25);
        builder.AddAttribute(26, "Title", "Current Outside Medications");
        builder.CloseComponent();
        builder.OpenComponent<DxTabs>(28);
        builder.AddAttribute(29, "ActiveTabIndex", activeTabIndex);
        builder.AddAttribute(30, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, v => activeTabIndex = v));
        builder.AddAttribute(31, "ChildContent", (RenderFragment)(tabs =>
        {
            tabs.OpenComponent<DxTabPage>(32);
            tabs.AddAttribute(33, "Text", "Active");
            tabs.CloseComponent();
            tabs.OpenComponent<DxTabPage>(35);
            tabs.AddAttribute(36, "Text", "Inactive");
            tabs.CloseComponent();
        }));
        builder.CloseComponent();

        // For example, with activeTabIndex 1 the grid binds InactiveMeds; if that list is empty,
        // the "No Inactive Outside Medications." alert is rendered instead of a grid.
        var shownMeds = activeTabIndex == 0 ? ActiveMeds : InactiveMeds;
        if (shownMeds.Count > 0)
        {
            builder.OpenElement(37, "div");
            builder.AddAttribute(38, "class", "med-grid");
            builder.OpenComponent<DxGrid>(40);
            builder.AddAttribute(41, "Data", shownMeds);
            builder.AddAttribute(42, "style", "max-height: 100%");
            builder.AddAttribute(43, "KeyFieldName", "PatientOutsideMedicationId");
            builder.AddAttribute(44, "AllowSelectRowByClick", true);
            builder.AddAttribute(45, "SelectedDataItem", Medication);
            // The selection starts RunDUR without awaiting it, so the event returns at once.
            // RunDUR calls StateHasChanged itself once the review arrives.
            builder.AddAttribute(46, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, m =>
            {
                Medication = (PatientOutsideMedicationModel)m;
                _ = RunDUR();
            }));
            builder.AddAttribute(47, "PageSize", 10);
            builder.AddAttribute(48, "PageIndex", medPageIndex);
            builder.AddAttribute(49, "PageIndexChanged", EventCallback.Factory.Create<int>(this, v => medPageIndex = v));
            builder.AddAttribute(50, "Columns", (RenderFragment)RenderColumns);
            builder.CloseComponent();
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(98, "div");
            builder.OpenComponent<CyvirenAlert>(100);
            builder.AddAttribute(101, "Message", activeTabIndex == 0 ? "No Active Outside Medications." : "No Inactive Outside Medications.");
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement(103, "div");
        builder.AddAttribute(104, "class", "dur-container");
        builder.OpenComponent<SectionTitle>(106);
        builder.AddAttribute(107, "Title", "DUR");
        builder.CloseComponent();
        builder.OpenComponent<DurViewer>(109);
        builder.AddAttribute(110, "DurReview", DurModel);
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }

    private void RenderColumns(RenderTreeBuilder builder)
    {
        var t = typeof(PatientOutsideMedicationModel);

        builder.OpenComponent<DxGridDataColumn>(51);
        // On the inactive tab only the Edit link is shown, so the column is narrower.
        builder.AddAttribute(52, "Width", activeTabIndex == 0 ? "8em" : "40px");
        builder.AddAttribute(53, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
        {
            var med = context.DataItem as PatientOutsideMedicationModel;
            cell.OpenElement(54, "div");
            cell.AddAttribute(55, "class", "d-flex float-end justify-content-around");
            cell.OpenComponent<CyvirenNavLink>(57);
            cell.AddAttribute(58, "Enabled", canEdit);
            cell.AddAttribute(59, "class", "me-1");
            // The Edit link opens the helper's viewer for this record; a null result there leaves
            // the lists untouched.
            cell.AddAttribute(60, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditAllergyAsync(med)));
            cell.AddAttribute(61, "ChildContent", (RenderFragment)(c => c.AddContent(62, "Edit")));
            cell.CloseComponent();
            // Deactivate is offered only for current medications.
            if (activeTabIndex == 0)
            {
                cell.OpenComponent<CyvirenNavLink>(63);
                cell.AddAttribute(64, "Enabled", canDelete);
                cell.AddAttribute(65, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeactivateMed(med)));
                cell.AddAttribute(66, "ChildContent", (RenderFragment)(c => c.AddContent(67, "Deactivate")));
                cell.CloseComponent();
            }
            cell.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(69);
        builder.AddAttribute(70, "Caption", "Name");
        builder.AddAttribute(71, "MinWidth", 200);
        // The grid opens sorted ascending by the displayed description.
        builder.AddAttribute(72, "SortIndex", 1);
        builder.AddAttribute(73, "SortMode", GridColumnSortMode.DisplayText);
        builder.AddAttribute(74, "SortOrder", GridColumnSortOrder.Ascending);
        builder.AddAttribute(75, "FieldName", "Description");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(77);
        builder.AddAttribute(78, "FieldName", "Sig");
        builder.AddAttribute(79, "MinWidth", 150);
        builder.AddAttribute(80, "Caption", CyvirenComponentBase.CaptionFor(t, "Sig"));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(82);
        builder.AddAttribute(83, "FieldName", "PrescribingProvider");
        builder.AddAttribute(84, "MinWidth", 110);
        builder.AddAttribute(85, "Caption", CyvirenComponentBase.CaptionFor(t, "PrescribingProvider"));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(87);
        builder.AddAttribute(88, "FieldName", "StartDate");
        builder.AddAttribute(89, "Width", "120px");
        builder.AddAttribute(90, "Caption", CyvirenComponentBase.CaptionFor(t, "StartDate"));
        builder.AddAttribute(91, "DisplayFormat", "MM/dd/yyyy");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(93);
        builder.AddAttribute(94, "FieldName", "StopDate");
        builder.AddAttribute(95, "Width", "120px");
        builder.AddAttribute(96, "Caption", CyvirenComponentBase.CaptionFor(t, "StopDate"));
        builder.AddAttribute(97, "DisplayFormat", "MM/dd/yyyy");
        builder.CloseComponent();
    }

    private void RenderButtons(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxButton>(112);
        builder.AddAttribute(113, "Text", "No Known Outside Meds");
        builder.AddAttribute(114, "RenderStyle", ButtonRenderStyle.Secondary);
        // Both add buttons follow canAdd. Close has no Enabled attribute and stays available.
        builder.AddAttribute(115, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoClick(AddNoKnown)));
        builder.AddAttribute(116, "Enabled", canAdd);
        builder.CloseComponent();

        builder.OpenComponent<DxButton>(118);
        builder.AddAttribute(119, "Text", "Add Custom");
        builder.AddAttribute(120, "RenderStyle", ButtonRenderStyle.Secondary);
        builder.AddAttribute(121, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoClick(AddCustomOutsideMed)));
        builder.AddAttribute(122, "Enabled", canAdd);
        builder.CloseComponent();

        builder.OpenComponent<DxButton>(124);
        builder.AddAttribute(125, "Text", "Close");
        builder.AddAttribute(126, "RenderStyle", ButtonRenderStyle.Primary);
        builder.AddAttribute(127, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => { DoClick(Close); }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Preferences are read before the lists load so permissions are set by the first completed
    /// render. RunDUR runs after LoadData with Medication still null, so the first review covers
    /// the whole patient.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        var prefs = (await PrefRepo.GetMany(PrefName.PatientOutsideMedicationAdd, PrefName.PatientOutsideMedicationEdit,
            PrefName.PatientOutsideMedicationDelete)).Result;

        canAdd = prefs.GetAccessPref(PrefName.PatientOutsideMedicationAdd);
        canEdit = prefs.GetAccessPref(PrefName.PatientOutsideMedicationEdit);
        canDelete = prefs.GetAccessPref(PrefName.PatientOutsideMedicationDelete);

        await LoadData();
        await RunDUR();
    }

    /// <summary>
    /// Fetches every outside medication for PatientId under the processing indicator and splits it
    /// by IsCurrent into two new lists.
    /// </summary>
    private async Task LoadData()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var args = new PatientOutsideMedicationSearchArgsModel
            {
                PatientId = PatientId
            };
            var res = await MedRepo.Get(args);
            // A failed fetch is not reported; both lists simply become empty.
            var meds = res.Success ? res.Result : new();
            ActiveMeds = new(meds.Where(m => m.IsCurrent));
            InactiveMeds = new(meds.Where(m => !m.IsCurrent));
        });
        // Called after ShowAndInvoke finishes so the grid re-renders with the new lists.
        StateHasChanged();
    }

    /// <summary>
    /// Only the first parameter set reaches the base class. Later parent re-renders are ignored, so
    /// PatientId stays fixed for the dialog's lifetime and local state such as the tab and
    /// selection is not reset.
    /// </summary>
    public override Task SetParametersAsync(ParameterView parameters)
    {
        if (parametersSet)
        {
            return Task.CompletedTask;
        }
        parametersSet = true;
        return base.SetParametersAsync(parameters);
    }

    /// <summary>
    /// Called when a search result is clicked. canAdd is checked here as well because the search
    /// list itself is not disabled by it.
    /// </summary>
    private async Task AddNewOutsideMed(DrugSearchResultModel drugSearchResult)
    {
        if (!canAdd)
        {
            MsgSvc.ShowWarning("You do not have permission to add Outside Medications", "Warning");
            return;
        }
        // A null result means nothing was added, so the lists and review stay as they are.
        var res = await MedHelperSvc.AddNewOutsideMed(PatientId, drugSearchResult);
        if (res == null)
        {
            return;
        }

        // The lists reload first, then the new record becomes the selection, so the following
        // review covers just that medication.
        await LoadData();
        Medication = res;
        await RunDUR();
    }

    private async Task EditAllergyAsync(PatientOutsideMedicationModel med)
    {
        // PatientOutsideMedicationId.Value requires the row to have an id; a null id throws here.
        var edited = await MedHelperSvc.DoViewOutside(med.PatientOutsideMedicationId.Value, PatientId);

        if (edited == null)
        {
            return;
        }

        // The selection is kept, so the review reruns for the same record, or for the patient if
        // nothing is selected.
        await LoadData();
        await RunDUR();
    }

    /// <summary>
    /// DoDeactivateOrModify returns a bool; false leaves everything unchanged.
    /// </summary>
    private async Task DeactivateMed(PatientOutsideMedicationModel med)
    {
        var deactivated = await MedHelperSvc.DoDeactivateOrModify(med.PatientOutsideMedicationId.Value);

        if (!deactivated)
        {
            return;
        }

        // The selection is cleared so the review that follows falls back to the whole patient.
        Medication = null;

        await LoadData();
        await RunDUR();
    }

    /// <summary>
    /// Records "no known outside meds" through the helper, selects the returned record and reloads
    /// the lists.
    /// </summary>
    private async Task AddNoKnown()
    {
        var result = await MedHelperSvc.AddNoKnown(PatientId);
        if (result == null)
        {
            return;
        }

        Medication = result;
        await LoadData();
    }

    private async Task AddCustomOutsideMed()
    {
        // A null result means the custom entry was not saved.
        var med = await MedHelperSvc.AddCustom(PatientId);
        if (med == null)
        {
            return;
        }

        // Medication is not changed here, so the review reruns for the previous selection or for
        // the patient.
        await LoadData();
        await RunDUR();
    }

    /// <summary>
    /// Replaces DurModel under the processing indicator. For example, with Medication set it calls
    /// GetPatientOutsideMedicationDur(Medication), and with Medication null it calls
    /// GetPatientDur(PatientId). The response's Result is used without checking for success.
    /// </summary>
    private async Task RunDUR()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            DurModel = Medication != null
                ? (await DurRepo.GetPatientOutsideMedicationDur(Medication)).Result
                : (await DurRepo.GetPatientDur(PatientId)).Result;
            StateHasChanged();
        });
    }

    private void Close()
    {
        // Returns the current selection as an OK result, which is null when nothing is selected.
        // The null-conditional skips the call if the chrome reference has not been captured.
        dlgRef?.Close(Blazored.Modal.Services.ModalResult.Ok(Medication));
    }
}
