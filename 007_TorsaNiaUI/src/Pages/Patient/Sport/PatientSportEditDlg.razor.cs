/*
 * Loads an existing patient sport record or creates a new one, shows its fields in a DevExpress
 * form inside an OK/Cancel chrome, and saves it when OK is pressed. OnInitializedAsync fills the
 * shared state in order: the model, the edit permission, the lookup lists, and finally the
 * EditContext. The render methods read that state. Each editor writes straight back into the model
 * through its change callback, and the model's Dirty flag with canEdit decides whether OK is
 * enabled and whether Cancel asks for confirmation. OkClicked validates through the EditContext,
 * saves through the repository, and passes the saved result to the chrome.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Sport;

/// <summary>
/// Renders through a hand-written BuildRenderTree; the literal sequence numbers must stay unique
/// and unchanged between renders so the diff can match frames.
/// </summary>
public class PatientSportEditDlg : DialogComponentBase
{
     #region Parameters

    /// <summary>
    /// Read only when PatientSportId is null, to construct the new model; the default is 0.
    /// </summary>
    [Parameter]
    public int PatientId { get; set; } = 0;

    /// <summary>
    /// Null means a new record is created; otherwise this id is loaded from the repository.
    /// </summary>
    [Parameter]
    public int? PatientSportId { get; set; }

    /// <summary>
    /// Forces the sport combo read-only even when editing is allowed, and moves initial focus to
    /// the game status box.
    /// </summary>
    [Parameter]
    public bool DisableSportCombo { get; set; }

    #endregion


    #region Private Members

    /// <summary>
    /// Set by the reference capture in BuildRenderTree; OkClicked relies on it to hand back the
    /// saved record.
    /// </summary>
    private OkCancelChrome okCancelChrome = null!;
    private PatientSportModel sport = null!;
    /// <summary>
    /// True for new records, or for existing ones when the access pref grants it; when false, every
    /// editor is read-only or disabled and OK stays off.
    /// </summary>
    private bool canEdit;

    #endregion


    #region Properties

    /// <summary>
    /// Remains null until OnInitializedAsync has loaded the lookups, and BuildChromeContent renders
    /// nothing until then.
    /// </summary>
    private EditContext EditContext { get; set; } = null!;

    private LookupResult Sports { get; set; } = null!;

    private LookupResult GameStatuses { get; set; } = null!;

    private LookupResult PracticeStatuses { get; set; } = null!;

    #endregion


    #region Injected Properties

    [Inject]
    private IPatientSportRepo PatientSportRepo { get; set; } = null!;

    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; } = null!;

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; } = null!;

    [Inject]
    private IMessageSvc MsgSvc { get; set; } = null!;

    #endregion


    #region Rendering

    /// <summary>
    /// Example: with canEdit true, one edit sets sport.Dirty, which enables OK and makes Cancel ask
    /// for confirmation; a read-only record never enables OK.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        builder.AddComponentParameter(2, "EnableOkButton", canEdit && sport.Dirty);
        builder.AddComponentParameter(3, "ConfirmCancel", canEdit && sport.Dirty);
        builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildChromeContent);
        // Sequence 85 keeps this capture apart from the 6–84 range used inside the child content.
        builder.AddComponentReferenceCapture(85, chrome => okCancelChrome = (OkCancelChrome)chrome);
        builder.CloseComponent();
    }

    private void BuildChromeContent(RenderTreeBuilder builder)
    {
        if (EditContext == null)
        {
            return;
        }

        // Passed down so each caption is looked up against this model type by property name.
        var t = typeof(PatientSportModel);

        builder.OpenComponent<EditForm>(6);
        builder.AddComponentParameter(7, "EditContext", EditContext);
        // The DataAnnotationsValidator attaches annotation rules to the EditContext, which is what
        // EditContext.Validate in OkClicked checks.
        builder.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(ctx => form =>
        {
            form.OpenComponent<DataAnnotationsValidator>(9);
            form.CloseComponent();

            form.OpenComponent<DxFormLayout>(11);
            form.AddComponentParameter(12, "CssClass", "row-margin-0");
            form.AddAttribute(13, "ChildContent", (RenderFragment)(layout => BuildLayoutItems(layout, t)));
            form.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Each editor binds Value, ValueChanged and ValueExpression; the expression ties validation
    /// messages to the model property being edited.
    /// </summary>
    private void BuildLayoutItems(RenderTreeBuilder layout, Type t)
    {
        // Sport
        layout.OpenComponent<DxFormLayoutItem>(14);
        layout.AddComponentParameter(15, "Caption", PhsComponentBase.CaptionFor(t, nameof(PatientSportModel.SportId)));
        layout.AddComponentParameter(16, "ColSpanMd", 6);
        layout.AddAttribute(17, "Template", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<PhsComboLookup>(18);
            item.AddComponentParameter(19, "Data", Sports);
            // Read-only if editing is not allowed or if the caller locked the sport choice.
            item.AddComponentParameter(20, "ReadOnly", !canEdit || DisableSportCombo);
            // This class is the target of SelectByClassName when the sport combo is focused at
            // startup.
            item.AddComponentParameter(21, "InputCssClass", "sport-lookup-input");
            item.AddComponentParameter(22, "Value", sport.SportId);
            item.AddComponentParameter(23, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => sport.SportId = value));
            item.AddComponentParameter(24, "ValueExpression", (Expression<Func<int?>>)(() => sport.SportId));
            item.CloseComponent();
        }));
        layout.CloseComponent();

        // Active
        layout.OpenComponent<DxFormLayoutItem>(26);
        layout.AddComponentParameter(27, "Caption", PhsComponentBase.CaptionFor(t, nameof(PatientSportModel.Active)));
        layout.AddComponentParameter(28, "ColSpanMd", 6);
        layout.AddAttribute(29, "Template", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<PhsCheckBox<bool?>>(30);
            item.AddComponentParameter(31, "Enabled", canEdit);
            // The value is a bool?, but a click toggles only between checked and unchecked, so
            // null persists only until the first click.
            item.AddComponentParameter(32, "AllowIndeterminateStateByClick", false);
            item.AddComponentParameter(33, "Checked", sport.Active);
            item.AddComponentParameter(34, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => sport.Active = value));
            item.AddComponentParameter(35, "CheckedExpression", (Expression<Func<bool?>>)(() => sport.Active));
            item.CloseComponent();
        }));
        layout.CloseComponent();

        // Game status
        layout.OpenComponent<DxFormLayoutItem>(37);
        layout.AddComponentParameter(38, "Caption", PhsComponentBase.CaptionFor(t, nameof(PatientSportModel.GameStatusId)));
        layout.AddComponentParameter(39, "ColSpanMd", 6);
        layout.AddAttribute(40, "Template", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<PhsComboLookup>(41);
            item.AddComponentParameter(42, "Data", GameStatuses);
            item.AddComponentParameter(43, "ReadOnly", !canEdit);
            // Focus target used when DisableSportCombo is set.
            item.AddComponentParameter(44, "InputCssClass", "game-status-lookup-input");
            item.AddComponentParameter(45, "Value", sport.GameStatusId);
            item.AddComponentParameter(46, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => sport.GameStatusId = value));
            item.AddComponentParameter(47, "ValueExpression", (Expression<Func<int?>>)(() => sport.GameStatusId));
            item.CloseComponent();
        }));
        layout.CloseComponent();

        // Practice status
        layout.OpenComponent<DxFormLayoutItem>(49);
        layout.AddComponentParameter(50, "Caption", PhsComponentBase.CaptionFor(t, nameof(PatientSportModel.PracticeStatusId)));
        layout.AddComponentParameter(51, "ColSpanMd", 6);
        layout.AddAttribute(52, "Template", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<PhsComboLookup>(53);
            item.AddComponentParameter(54, "Data", PracticeStatuses);
            item.AddComponentParameter(55, "ReadOnly", !canEdit);
            // Has no InputCssClass, so it is never the initial focus target.
            item.AddComponentParameter(56, "Value", sport.PracticeStatusId);
            item.AddComponentParameter(57, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => sport.PracticeStatusId = value));
            item.AddComponentParameter(58, "ValueExpression", (Expression<Func<int?>>)(() => sport.PracticeStatusId));
            item.CloseComponent();
        }));
        layout.CloseComponent();

        // Research opt-out
        layout.OpenComponent<DxFormLayoutItem>(60);
        layout.AddComponentParameter(61, "Caption", PhsComponentBase.CaptionFor(t, nameof(PatientSportModel.DranelixOptOut)));
        layout.AddComponentParameter(62, "ColSpanMd", 6);
        layout.AddAttribute(63, "Template", (RenderFragment<object>)(_ => item =>
        {
            item.OpenComponent<PhsCheckBox<bool?>>(64);
            item.AddComponentParameter(65, "Enabled", canEdit);
            item.AddComponentParameter(66, "AllowIndeterminateStateByClick", false);
            item.AddComponentParameter(67, "Checked", sport.DranelixOptOut);
            item.AddComponentParameter(68, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => sport.DranelixOptOut = value));
            item.AddComponentParameter(69, "CheckedExpression", (Expression<Func<bool?>>)(() => sport.DranelixOptOut));
            item.CloseComponent();
        }));
        layout.CloseComponent();

        // Note
        layout.OpenComponent<DxFormLayoutGroup>(71);
        layout.AddComponentParameter(72, "Caption", "Note");
        layout.AddComponentParameter(73, "CssClass", "phs-layout-no-padding");
        layout.AddAttribute(74, "ChildContent", (RenderFragment)(group =>
        {
            group.OpenComponent<DxFormLayoutItem>(75);
            group.AddComponentParameter(76, "ColSpanXs", 12);
            group.AddComponentParameter(77, "CssClass", "phs-layout-no-padding");
            group.AddAttribute(78, "Template", (RenderFragment<object>)(_ => item =>
            {
                item.OpenComponent<PhsMemo>(79);
                item.AddComponentParameter(80, "Rows", 4);
                item.AddComponentParameter(81, "ReadOnly", !canEdit);
                item.AddComponentParameter(82, "Text", sport.Note);
                item.AddComponentParameter(83, "TextChanged", EventCallback.Factory.Create<string>(this, value => sport.Note = value));
                item.AddComponentParameter(84, "TextExpression", (Expression<Func<string>>)(() => sport.Note));
                item.CloseComponent();
            }));
            group.CloseComponent();
        }));
        layout.CloseComponent();
    }

    #endregion


    #region Lifecycle

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // A new model gets only PatientId; an existing one comes from the repository by id.
            sport = PatientSportId != null ? (await PatientSportRepo.Get(PatientSportId.Value)).Result : new(PatientId);

            var prefs = (await PrefRepo.Get(PrefName.PatientSportEdit)).Result;
            // New records are always editable; existing ones depend on the PatientSportEdit access
            // pref.
            canEdit = sport.IsNew || prefs.GetAccessPref(PrefName.PatientSportEdit);

            // Called after loading so that Dirty, which gates OK, is measured from the loaded
            // state.
            sport.AcceptChanges();

            // Fetches both lookups in one call, passing the record's current ids with each lookup
            // name.
            var lookups = (await LookupRepo.GetMany(
                LookupArg.Make(LookupName.Sport,
                    sport.SportId),
                LookupArg.Make(LookupName.SportStatus,
                    new List<int?> { sport.GameStatusId, sport.PracticeStatusId }))).Result;

            Sports = lookups[LookupName.Sport];
            // Each status list gets its own copy so the filtering below cannot affect the other
            // list.
            GameStatuses = lookups[LookupName.SportStatus].CloneWithJson();
            PracticeStatuses = lookups[LookupName.SportStatus].CloneWithJson();

            // Drops inactive statuses unless one is the current choice. Example: if inactive
            // status 7 is the GameStatusId, it stays in GameStatuses but leaves PracticeStatuses
            // unless PracticeStatusId is also 7.
            GameStatuses.RemoveAll(s => s.Active == false && s.Id != sport.GameStatusId);
            PracticeStatuses.RemoveAll(s => s.Active == false && s.Id != sport.PracticeStatusId);

            // Created last so that the form never renders with lookups still null.
            EditContext = new EditContext(sport);
        });

        // Re-renders once the processing wrapper finishes so the form exists before an input is
        // selected.
        await InvokeAsync(StateHasChanged);

        // Select the first editable lookup box
        if (DisableSportCombo)
        {
            await SelectByClassName("game-status-lookup-input", null);
        }
        else
        {
            await SelectByClassName("sport-lookup-input", null);
        }
    }

    #endregion


    #region Private Methods

    /// <summary>
    /// async void so it can serve as the OK handler; a failed validation returns before any save.
    /// </summary>
    private async void OkClicked()
    {
        if (!EditContext.Validate())
        {
            return;
        }

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var result = await PatientSportRepo.Save(sport);

            // A null result or a failed save shows nothing here and leaves the dialog open.
            if (result?.Success == true)
            {
                MsgSvc.ShowSuccess("Patient Sport Saved.", "Success");
                // The saved record goes to the chrome, which completes the dialog's selection with
                // it.
                await okCancelChrome.Select(result.Result);
            }
        });
    }

    #endregion
}
