/*
 * Runs a modal dialog for viewing and changing a patient's allergies within one encounter, with a
 * search pane, a tabbed grid of active or inactive allergies and a Drug Utilization Review (DUR)
 * pane. On start it reads three access preferences, loads the allergies for the current tab and
 * then fetches a DUR. Adding or editing opens an editor dialog that returns an updated encounter.
 * Deactivating and "no known allergies" are saved through the allergy repository. After each
 * successful save the shared Encounter is replaced with the returned one, and Close hands that
 * encounter back to the opener. The markup is built by hand in render-tree code with fixed
 * sequence numbers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.RenderTree;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Sections;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.AspNetCore.Components.WebAssembly.Http;
using Microsoft.JSInterop;
using Blazored.LocalStorage;
using TorsaNia.UI;
using TorsaNia.UI.Pages;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Json;
using DevExpress.Blazor;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Pages.Patient.Allergy;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter;

/// <summary>
/// The component writes its render tree in code, so every element it opens and the grid-and-button
/// layout come from the Build methods below.
/// </summary>
public class EncounterAllergyManagerDlg : DialogComponentBase
{
    [Inject] private IDialogSvc DlgSvc { get; set; }
    [Inject] private IMessageSvc MsgSvc { get; set; }
    [Inject] private IDurRepo DurRepo { get; set; }
    [Inject] private IPatientAllergyRepo AllergyRepo { get; set; }
    /// <summary>
    /// Read only in OnInitializedAsync, to set the three permission flags.
    /// </summary>
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    
    /// <summary>
    /// Added as a valueless attribute to every element this component opens, so stylesheet rules
    /// scoped with it match them; child components such as DxGrid do not receive it.
    /// </summary>
    private const string CssScope = "b-04kn5m0qag";

    /// <summary>
    /// Captured by BuildRenderTree and null until the first render. Close uses a null-conditional
    /// call, so it does nothing before the reference is captured.
    /// </summary>
    private DialogChrome? dlgRef;
    /// <summary>
    /// Set once by the parent and then reassigned here after each successful save.
    /// SetParametersAsync ignores later parameter passes, so a parent re-render cannot overwrite
    /// it.
    /// </summary>
    [Parameter] public EncounterModel Encounter { get; set; }
    /// <summary>
    /// Holds only the rows for the current tab. LoadData replaces the whole list, and a failed
    /// fetch leaves it empty.
    /// </summary>
    private List<PatientAllergyModel> Allergies { get; set; } = new();
    /// <summary>
    /// The grid's selected row. When it is set, RunDUR asks for an allergy-level review instead of
    /// the patient-level one. Deactivation clears it.
    /// </summary>
    private PatientAllergyModel? Allergy { get; set; }
    
    /// <summary>
    /// Updated from the search list's SearchedChanged callback. While it is true, the help alert
    /// under the search box is not rendered.
    /// </summary>
    private bool searched;
    /// <summary>
    /// Tab 0 is Active and tab 1 is Inactive. The value drives the query filter, the empty-list
    /// message, the action column width and whether Deactivate links appear.
    /// </summary>
    private int activeTabIndex = 0;
    /// <summary>
    /// Fed back into the grid on each render so a re-render keeps the user's page. It is not reset
    /// when the tab changes.
    /// </summary>
    private int allergyPageIndex = 0;
    /// <summary>
    /// Set by the first SetParametersAsync call so that later calls return early.
    /// </summary>
    private bool parametersSet = false;
    private DrugUtilizationReviewModel? DurModel { get; set; }
    /// <summary>
    /// The three permission flags stay false until OnInitializedAsync reads the preferences, so the
    /// first render shows the add and edit controls disabled.
    /// </summary>
    private bool canAdd;
    private bool canEdit;
    private bool canDeactivate;
    /// <summary>
    /// Tracks whether the patient has any active allergy, whichever tab is shown. LoadData
    /// refreshes it.
    /// </summary>
    private bool hasActiveAllergies = false;
    /// <summary>
    /// For example, with canAdd true and one active allergy on file, this is true and the No Known
    /// Allergies button is disabled.
    /// </summary>
    private bool DisableNoKnown => hasActiveAllergies || !canAdd;

    #region Layout

    /// <summary>
    /// Wraps everything in DialogChrome, passing the body and the footer as separate fragments, and
    /// captures the chrome instance so Close can end the dialog through it.
    /// </summary>
    protected override void BuildRenderTree( RenderTreeBuilder builder )
    {
        builder.OpenComponent<DialogChrome>( 0 );
        builder.AddComponentParameter( 1, "Content", new RenderFragment( BuildContent ) );
        builder.AddComponentParameter( 2, "Buttons", new RenderFragment( BuildButtons ) );
        builder.AddComponentReferenceCapture( 3, component => dlgRef = (DialogChrome)component );
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out three panels in order: search, current allergies, and DUR. The sequence numbers are
    /// literals that Blazor's diffing matches between renders, so each frame in this method needs
    /// its own number.
    /// </summary>
    private void BuildContent( RenderTreeBuilder builder )
    {
        builder.OpenElement( 0, "div" );
        builder.AddAttribute( 1, "class", "grid-cont" );
        builder.AddAttribute( 2, CssScope );

        builder.OpenElement( 3, "div" );
        builder.AddAttribute( 4, "class", "search-container" );
        builder.AddAttribute( 5, CssScope );
        builder.OpenComponent<SectionTitle>( 6 );
        builder.AddComponentParameter( 7, "Title", "Search" );
        builder.CloseComponent();
        builder.OpenComponent<AllergySearchList>( 8 );
        // Clicking a search hit starts the add flow with that hit.
        builder.AddComponentParameter( 9, "AllergyClicked", EventCallback.Factory.Create<AllergyFinderViewModel>( this, AddNewAllergy ) );
        builder.AddComponentParameter( 10, "SearchFieldColumnWidth", 4 );
        builder.AddComponentParameter( 11, "PageSize", 7 );
        builder.AddComponentParameter( 12, "SearchedChanged", EventCallback.Factory.Create<bool>( this, v => { searched = v; } ) );
        builder.CloseComponent();
        // The help alert shows only until the search list reports a search.
        if( !searched )
        {
            builder.OpenElement( 13, "div" );
            builder.AddAttribute( 14, CssScope );
            builder.OpenComponent<CyvirenAlert>( 15 );
            builder.AddComponentParameter( 16, "Message", "Search and select an allergy to start the process, or click Add Custom if you can't find the allergy. Custom allergies are not included in the Drug Utilization Review." );
            builder.AddComponentParameter( 17, "Type", CyvirenAlertType.Info );
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement( 18, "div" );
        builder.AddAttribute( 19, "class", "allergies-list" );
        builder.AddAttribute( 20, CssScope );
        builder.OpenComponent<SectionTitle>( 21 );
        builder.AddComponentParameter( 22, "Title", "Current Allergies" );
        builder.CloseComponent();
        builder.OpenComponent<DxTabs>( 23 );
        builder.AddComponentParameter( 24, "ActiveTabIndex", activeTabIndex );
        // The new tab index is stored first so LoadData queries the right Active flag. LoadData is
        // started without awaiting, so the grid first re-renders with the old rows and is
        // refreshed when LoadData calls StateHasChanged.
        builder.AddComponentParameter( 25, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>( this, i =>
        {
            activeTabIndex = i;
            _ = LoadData();
        } ) );
        builder.AddComponentParameter( 26, "ChildContent", new RenderFragment( tabs =>
        {
            tabs.OpenComponent<DxTabPage>( 0 );
            tabs.AddComponentParameter( 1, "Text", "Active" );
            tabs.CloseComponent();
            tabs.OpenComponent<DxTabPage>( 2 );
            tabs.AddComponentParameter( 3, "Text", "Inactive" );
            tabs.CloseComponent();
        } ) );
        builder.CloseComponent();
        // The grid is rendered only when there are rows; otherwise a tab-specific message is
        // shown, such as "No Inactive Allergies." on tab 1.
        if( Allergies.Count > 0 )
        {
            // The region gives BuildAllergyGrid its own sequence space starting at 0, so its
            // numbers cannot clash with this method's.
            builder.OpenRegion( 27 );
            BuildAllergyGrid( builder );
            builder.CloseRegion();
        }
        else
        {
            builder.OpenElement( 28, "div" );
            builder.AddAttribute( 29, CssScope );
            builder.OpenComponent<CyvirenAlert>( 30 );
            builder.AddComponentParameter( 31, "Message", activeTabIndex == 0 ? "No Active Allergies." : "No Inactive Allergies." );
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement( 32, "div" );
        builder.AddAttribute( 33, "class", "dur-container" );
        builder.AddAttribute( 34, CssScope );
        builder.OpenComponent<SectionTitle>( 35 );
        builder.AddComponentParameter( 36, "Title", "DUR" );
        builder.CloseComponent();
        builder.OpenComponent<DurViewer>( 37 );
        builder.AddComponentParameter( 38, "DurReview", DurModel );
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Binds a DxGrid to Allergies with ten rows per page and keeps selection and paging in this
    /// component's fields.
    /// </summary>
    private void BuildAllergyGrid( RenderTreeBuilder builder )
    {
        // Passed to CaptionFor so each column header is looked up from the model's properties.
        var t = typeof( PatientAllergyModel );

        builder.OpenElement( 0, "div" );
        builder.AddAttribute( 1, "class", "allergy-grid" );
        builder.AddAttribute( 2, CssScope );
        builder.OpenComponent<DxGrid>( 3 );
        builder.AddComponentParameter( 4, "Data", Allergies );
        builder.AddComponentParameter( 5, "style", "max-height: 100%" );
        builder.AddComponentParameter( 6, "AllowSelectRowByClick", true );
        builder.AddComponentParameter( 7, "SelectedDataItem", Allergy );
        // A row click stores the row as Allergy and starts RunDUR without awaiting it, so the DUR
        // pane switches to that allergy's review once the call returns.
        builder.AddComponentParameter( 8, "SelectedDataItemChanged", EventCallback.Factory.Create<object>( this, m =>
        {
            Allergy = m as PatientAllergyModel;
            _ = RunDUR();
        } ) );
        // Rows are told apart by PatientAllergyId, which keeps selection tied to the same record
        // across reloads.
        builder.AddComponentParameter( 9, "KeyFieldName", "PatientAllergyId" );
        builder.AddComponentParameter( 10, "PageSize", 10 );
        builder.AddComponentParameter( 11, "PageIndex", allergyPageIndex );
        builder.AddComponentParameter( 12, "PageIndexChanged", EventCallback.Factory.Create<int>( this, v => { allergyPageIndex = v; } ) );
        builder.AddComponentParameter( 13, "Columns", new RenderFragment( columns =>
        {
            columns.OpenComponent<DxGridDataColumn>( 0 );
            // The Active tab's action cell holds both Edit and Deactivate, so it gets 8em; the
            // Inactive tab shows only Edit in 40px.
            columns.AddComponentParameter( 1, "Width", activeTabIndex == 0 ? "8em" : "40px" );
            columns.AddComponentParameter( 2, "CellDisplayTemplate", new RenderFragment<GridDataColumnCellDisplayTemplateContext>( context =>
                cell => BuildActionCell( cell, context.DataItem as PatientAllergyModel ) ) );
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>( 3 );
            columns.AddComponentParameter( 4, "FieldName", "Description" );
            columns.AddComponentParameter( 5, "MinWidth", 200 );
            columns.AddComponentParameter( 6, "Caption", CyvirenComponentBase.CaptionFor( t, "Description" ) );
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>( 7 );
            // Shows the AllergyTypeText field but takes its caption from the AllergyType property.
            columns.AddComponentParameter( 8, "FieldName", "AllergyTypeText" );
            columns.AddComponentParameter( 9, "Width", "100px" );
            columns.AddComponentParameter( 10, "Caption", CyvirenComponentBase.CaptionFor( t, "AllergyType" ) );
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>( 11 );
            columns.AddComponentParameter( 12, "FieldName", "Reaction" );
            columns.AddComponentParameter( 13, "MinWidth", 200 );
            columns.AddComponentParameter( 14, "Caption", CyvirenComponentBase.CaptionFor( t, "Reaction" ) );
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>( 15 );
            columns.AddComponentParameter( 16, "FieldName", "ReactionType" );
            columns.AddComponentParameter( 17, "Width", "100px" );
            columns.AddComponentParameter( 18, "TextAlignment", GridTextAlignment.Left );
            columns.AddComponentParameter( 19, "Caption", CyvirenComponentBase.CaptionFor( t, "ReactionType" ) );
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>( 20 );
            columns.AddComponentParameter( 21, "FieldName", "Source" );
            columns.AddComponentParameter( 22, "MinWidth", 200 );
            columns.AddComponentParameter( 23, "Caption", CyvirenComponentBase.CaptionFor( t, "Source" ) );
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>( 24 );
            columns.AddComponentParameter( 25, "FieldName", "DateOfOnset" );
            columns.AddComponentParameter( 26, "MinWidth", 200 );
            columns.AddComponentParameter( 27, "Caption", CyvirenComponentBase.CaptionFor( t, "DateOfOnset" ) );
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>( 28 );
            columns.AddComponentParameter( 29, "FieldName", "CreateDate" );
            columns.AddComponentParameter( 30, "Width", "100px" );
            // Creation dates are shown as month/day/year with no time part.
            columns.AddComponentParameter( 31, "DisplayFormat", "MM/dd/yyyy" );
            columns.AddComponentParameter( 32, "Caption", CyvirenComponentBase.CaptionFor( t, "CreateDate" ) );
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>( 33 );
            columns.AddComponentParameter( 34, "FieldName", "CreateUser" );
            columns.AddComponentParameter( 35, "Width", "100px" );
            columns.AddComponentParameter( 36, "Caption", CyvirenComponentBase.CaptionFor( t, "CreateUser" ) );
            columns.CloseComponent();
        } ) );
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Builds the per-row links. Edit is always rendered and enabled by canEdit; Deactivate is
    /// rendered only on the Active tab and enabled by canDeactivate. Each lambda captures this
    /// row's model.
    /// </summary>
    private void BuildActionCell( RenderTreeBuilder builder, PatientAllergyModel? allergy )
    {
        builder.OpenElement( 0, "div" );
        builder.AddAttribute( 1, "class", "d-flex float-end justify-content-around" );
        builder.AddAttribute( 2, CssScope );

        builder.OpenComponent<CyvirenNavLink>( 3 );
        builder.AddComponentParameter( 4, "Enabled", canEdit );
        builder.AddComponentParameter( 5, "class", "me-1" );
        builder.AddComponentParameter( 6, "DoClick", EventCallback.Factory.Create<MouseEventArgs>( this, () => EditAllergyAsync( allergy ) ) );
        builder.AddComponentParameter( 7, "ChildContent", new RenderFragment( link => link.AddContent( 0, "Edit" ) ) );
        builder.CloseComponent();

        if( activeTabIndex == 0 )
        {
            builder.OpenComponent<CyvirenNavLink>( 8 );
            builder.AddComponentParameter( 9, "Enabled", canDeactivate );
            builder.AddComponentParameter( 10, "DoClick", EventCallback.Factory.Create<MouseEventArgs>( this, () => DeactivateAllergy( allergy ) ) );
            builder.AddComponentParameter( 11, "ChildContent", new RenderFragment( link => link.AddContent( 0, "Deactivate" ) ) );
            builder.CloseComponent();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Renders the footer buttons. Each click goes through the base class's DoClick with the
    /// handler to run.
    /// </summary>
    private void BuildButtons( RenderTreeBuilder builder )
    {
        builder.OpenComponent<DxButton>( 0 );
        builder.AddComponentParameter( 1, "Text", "No Known Allergies" );
        builder.AddComponentParameter( 2, "RenderStyle", ButtonRenderStyle.Secondary );
        builder.AddComponentParameter( 3, "Click", EventCallback.Factory.Create<MouseEventArgs>( this, () => DoClick( AddNoKnown ) ) );
        // Enabled only when the user may add and the patient has no active allergy.
        builder.AddComponentParameter( 4, "Enabled", !DisableNoKnown );
        builder.CloseComponent();

        builder.OpenComponent<DxButton>( 5 );
        builder.AddComponentParameter( 6, "Text", "Add Custom" );
        builder.AddComponentParameter( 7, "RenderStyle", ButtonRenderStyle.Secondary );
        builder.AddComponentParameter( 8, "Click", EventCallback.Factory.Create<MouseEventArgs>( this, () => DoClick( AddCustomAllergy ) ) );
        builder.AddComponentParameter( 9, "Enabled", canAdd );
        builder.CloseComponent();

        builder.OpenComponent<DxButton>( 10 );
        builder.AddComponentParameter( 11, "Text", "Close" );
        builder.AddComponentParameter( 12, "RenderStyle", ButtonRenderStyle.Primary );
        // Close is always enabled, whatever the permission flags.
        builder.AddComponentParameter( 13, "Click", EventCallback.Factory.Create<MouseEventArgs>( this, () => { DoClick( Close ); } ) );
        builder.CloseComponent();
    }

    #endregion

    #region Lifecycle

    /// <summary>
    /// Order matters: the flags are set before the first data load, and RunDUR runs with Allergy
    /// still null, so the DUR pane starts with the patient-level review.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // One GetMany call fetches all three preferences, and GetAccessPref then reads each flag
        // from the returned set.
        var prefs = (await PrefRepo.GetMany(
            PrefName.PatientAllergyAdd,
            PrefName.PatientAllergyEdit,
            PrefName.PatientAllergyDeactivate)).Result;

        canAdd = prefs.GetAccessPref(PrefName.PatientAllergyAdd);
        canEdit = prefs.GetAccessPref(PrefName.PatientAllergyEdit);
        canDeactivate = prefs.GetAccessPref(PrefName.PatientAllergyDeactivate);
        
        await LoadData();
        await RunDUR();
    }

    /// <summary>
    /// Fetches the current tab's rows and the patient's active-allergy state inside
    /// ProcessingSvc.ShowAndInvoke. It then calls StateHasChanged because it is also started from
    /// callbacks that do not await it.
    /// </summary>
    private async Task LoadData()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var searchArgs = new PatientAllergySearchArgsModel()
            {
                PatientId = Encounter?.PatientId,
                Active = activeTabIndex == 0
            };
            var result = await AllergyRepo.Get(searchArgs);
            // On failure the grid empties and the "No ... Allergies." message shows, rather than
            // keeping the previous rows.
            Allergies = result.Success ? result.Result : new List<PatientAllergyModel>();
            // Without a PatientId the active-allergy check is skipped, and hasActiveAllergies
            // keeps its previous value.
            if(Encounter?.PatientId != null )
            {
                var res = await AllergyRepo.HasActiveAllergy( ( int )Encounter.PatientId );
                hasActiveAllergies = res.Result.Value;
            }
        });

        StateHasChanged();
    }

    /// <summary>
    /// Only the first parameter pass reaches the base class, which sets Encounter. Later passes
    /// return at once, so the Encounter changed inside this dialog is kept.
    /// </summary>
    public override async Task SetParametersAsync( ParameterView parameters )
    {
        if( parametersSet)
        {
            return;
        }
        parametersSet = true;
        await base.SetParametersAsync( parameters );
    }
    
    #endregion

    #region Event Handlers

    /// <summary>
    /// Refuses with a warning when the user lacks add permission. Otherwise it builds a new model
    /// from the search hit and the encounter's note id and row version, then opens the editor. A
    /// null result means the editor was cancelled and nothing is reloaded.
    /// </summary>
    private async Task AddNewAllergy( AllergyFinderViewModel allergyFinderViewModel )
    {
        if(!canAdd)
        {
            MsgSvc.ShowWarning( "You do not have permission to add Allergies and Intolerances", "Warning" );

            return;
        }
        if (Encounter.PatientId != null)
        {
            var allergyModel = new PatientAllergyModel();
            allergyModel.EncounterNoteId = Encounter.EncounterNoteId;
            allergyModel.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
            // Init receives the patient id and the chosen search hit.
            allergyModel.Init((int)Encounter.PatientId, allergyFinderViewModel);
            var parameters = new Dictionary<string, object>() { { "Allergy", allergyModel } };
            var result = await DlgSvc.ShowDlg<EncounterAllergyCompDlg, EncounterModel>("Allergy and Intolerance Editor", parameters, ModalDlgSizes.Small );
            if( result is null )
            {
                return;
            }
            // Later saves take the note id and row version from the encounter the editor returned.
            Encounter = result;
            await LoadData();
            await RunDUR();
        }
    }

    /// <summary>
    /// Stamps the encounter's note id and row version onto the grid row, then gives the editor the
    /// result of JsonHelper.Clone(allergy) rather than the row itself. On a non-null result the
    /// encounter is replaced and the grid and DUR are refreshed.
    /// </summary>
    private async Task EditAllergyAsync(PatientAllergyModel allergy)
    {
        if (Encounter.PatientId != null)
        {
            var parameters = new Dictionary<string, object>();
            allergy.EncounterNoteId = Encounter.EncounterNoteId;
            allergy.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
            parameters.Add("Allergy", JsonHelper.Clone(allergy));
            var result = await DlgSvc.ShowDlg<EncounterAllergyCompDlg, EncounterModel>("Allergy and Intolerance Editor", parameters, ModalDlgSizes.Small );
            if( result is null )
            {
                return;
            }
            Encounter = result;
            await LoadData();
            await RunDUR();
        }
    }

    private async Task DeactivateAllergy( PatientAllergyModel allergy )
    {
        // Prompts for a reason, prefilled with any earlier reason. A null or empty reply cancels
        // the deactivation before anything changes.
        var reason = await DlgSvc.ShowReasonDlg( "Deactivate Reason", 100, allergy.InactiveReason );
        if (string.IsNullOrEmpty(reason))
        {
            return;
        }
        // The grid row is changed in place before saving. The later LoadData replaces the list, so
        // the grid shows what the repository now returns.
        allergy.InactiveReason = reason;
        allergy.Active = false;
        await Save(allergy);
        // Clearing the selection makes the following RunDUR fetch the patient-level review.
        Allergy = null;
        await LoadData();
        await RunDUR();
    }

    /// <summary>
    /// Saves a "no known allergies" entry without opening the editor, then reloads the list. RunDUR
    /// is not called here.
    /// </summary>
    private async Task AddNoKnown()
    {
        if (Encounter.PatientId != null)
        {
            var allergy = new PatientAllergyModel();
            allergy.InitNoKnown((int)Encounter.PatientId);
            await Save( allergy );
            await LoadData();
        }
    }

    /// <summary>
    /// Follows the same editor flow as AddNewAllergy, but it starts from InitCustom instead of a
    /// search hit. The calling button is enabled only when canAdd is true.
    /// </summary>
    private async Task AddCustomAllergy()
    {
        if (Encounter.PatientId != null)
        {
            var allergy = new PatientAllergyModel();
            allergy.InitCustom((int)Encounter.PatientId);
            allergy.EncounterNoteId = Encounter.EncounterNoteId;
            allergy.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
            var parameters = new Dictionary<string, object>() { { "Allergy", allergy } };
            var result = await DlgSvc.ShowDlg<EncounterAllergyCompDlg, EncounterModel>("Allergy and Intolerance Editor", parameters, ModalDlgSizes.Small );
            if( result is null )
            {
                return;
            }
            Encounter = result;
            await LoadData();
            await RunDUR();
        }
    }

    /// <summary>
    /// With a selected row it fetches that allergy's review. Otherwise, when a PatientId exists, it
    /// fetches the patient-level review. If there is neither, DurModel keeps its previous value.
    /// The re-render happens inside the processing call.
    /// </summary>
    private async Task RunDUR()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            RepoServiceResult<DrugUtilizationReviewModel>? res;
            if (Allergy != null)
            {
                res = await DurRepo.GetAllergyDur(Allergy);
                DurModel = res.Result;
            }
            else if (Encounter.PatientId != null)
            {
                res = await DurRepo.GetPatientDur((int)Encounter.PatientId);
                DurModel = res.Result;
            }
            StateHasChanged();
        });
    }

    /// <summary>
    /// Stamps the current note id and row version just before sending, so a save after an earlier
    /// one uses the latest encounter. On success the returned encounter replaces Encounter; on
    /// failure Encounter is left unchanged and no message is shown here.
    /// </summary>
    private async Task Save(PatientAllergyModel allergy)
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            allergy.EncounterNoteId = Encounter.EncounterNoteId;
            allergy.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
            var result = await AllergyRepo.SaveToEncounter(allergy);
            if (result.Success)
            {
                Encounter = result.Result;
            }
        });
    }

    private void Close()
    {
        // Returns the latest Encounter as a Blazored.Modal Ok result, so the opener receives every
        // change saved while the dialog was open.
        dlgRef?.Close( Blazored.Modal.Services.ModalResult.Ok( Encounter ) );
    }

    #endregion
}
