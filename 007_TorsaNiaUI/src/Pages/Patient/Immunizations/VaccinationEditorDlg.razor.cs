/*
 * Shows a dialog for adding or editing one patient immunization, built directly as a render tree:
 * an OK/Cancel chrome wraps an edit form whose layout holds the vaccine type editors, the date,
 * the dose, four check boxes and a note. OnInitializedAsync loads or creates the model, reads the
 * edit preference and the custom vaccine type lookup, and only then does the form render. Each
 * editor writes straight into the shared model. The two type editors clear each other through
 * VaccTypeChanged and CustomVaccTypeChanged. OkClicked saves through one of two repository paths,
 * chosen by the On-Site flag, and passes the saved result to the chrome.
 */
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

/// <summary>
/// Sequence numbers are fixed per position and the ranges do not overlap: each AddLayoutItem call
/// takes four numbers from its start (16 gives 16 to 19) and its editor starts after that (20 to
/// 26). The Note group uses 103 to 117 and the reference capture uses 118.
/// </summary>
public class VaccinationEditorDlg : DialogComponentBase
{
    /// <summary>
    /// Gets or sets for which patient.
    /// </summary>
    [Parameter]
    public int PatientId { get; set; }

    /// <summary>
    /// Gets or sets which immunization to edit (if edit).
    /// </summary>
    [Parameter]
    public int? ImmunizationId { get; set; }

    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject]
    private IImmunizationRepo ImmRepo { get; set; }
    [Inject]
    private ICachedPrefRepo PrefsRepo { get; set; }
    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }

    /// <summary>
    /// Stays null until OnInitializedAsync finishes, which is why every reader uses ?. or returns
    /// early.
    /// </summary>
    private ImmunizationModel immModel; // Initialized in OnInit.
    /// <summary>
    /// Starts true but is set from the preference before the form first renders, because RenderForm
    /// draws nothing while immModel is null.
    /// </summary>
    private bool canEdit = true;
    /// <summary>
    /// Filled by the reference capture in BuildRenderTree. OkClicked uses it to hand the saved
    /// record to the chrome.
    /// </summary>
    private OkCancelChrome dlgRef;
    private LookupResult lookups;
    /// <summary>
    /// True for a new record, or for an existing one whose OnSite is exactly false. An existing
    /// record with OnSite null or true locks the type, custom type and date editors.
    /// </summary>
    private bool isNewOrOffSite;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        // OK is enabled only when something has changed; without edit rights only On-Site can
        // change. Cancel asks for confirmation only when there are unsaved changes.
        builder.AddComponentParameter(2, "EnableOkButton", immModel?.Dirty ?? false);
        // While immModel is still loading, both flags fall back to false, so OK stays disabled and
        // Cancel does not ask for confirmation.
        builder.AddComponentParameter(3, "ConfirmCancel", immModel?.Dirty ?? false);
        builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, new Func<Task>(OkClicked)));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderForm);
        // The chrome instance is captured here so that OkClicked can call Select on it after a
        // successful save.
        builder.AddComponentReferenceCapture(118, value => dlgRef = (OkCancelChrome)value);
        builder.CloseComponent();
    }

    private void RenderForm(RenderTreeBuilder builder)
    {
        // Nothing is rendered inside the chrome until initialization has produced a model.
        if (immModel == null)
            return;

        builder.OpenComponent<EditForm>(6);
        builder.AddComponentParameter(7, "Model", immModel);
        builder.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(editFormContext => RenderFormLayout));
        builder.CloseComponent();
    }

    private void RenderFormLayout(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DataAnnotationsValidator>(9);
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayout>(11);
        builder.AddComponentParameter(12, "Data", immModel);
        // iPad layouts get an extra row-margin class. Every other device gets only the top margin.
        builder.AddComponentParameter(13, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-1");
        builder.AddComponentParameter(14, "ItemCaptionAlignment", ItemCaptionAlignment.All);
        builder.AddAttribute(15, "ChildContent", (RenderFragment)RenderLayoutItems);
        builder.CloseComponent();
    }

    private void RenderLayoutItems(RenderTreeBuilder builder)
    {
        AddLayoutItem(builder, 16, 6, "Type", RenderVaccineTypeEditor);
        AddLayoutItem(builder, 28, 6, "Custom Vacc. Type", RenderCustomVaccineTypeEditor);
        AddLayoutItem(builder, 39, 6, "Vaccination Date", RenderDateEditor);
        AddLayoutItem(builder, 49, 6, "Dose Number", RenderDoseEditor);
        AddLayoutItem(builder, 60, 3, "Include In Compl. Check", RenderComplianceCheckBox);
        AddLayoutItem(builder, 71, 3, "On-Site", RenderOnSiteCheckBox);
        AddLayoutItem(builder, 81, 3, "Verified", RenderVerifiedCheckBox);
        AddLayoutItem(builder, 92, 3, "Series Complete", RenderSeriesCompleteCheckBox);

        builder.OpenComponent<DxFormLayoutGroup>(103);
        builder.AddComponentParameter(104, "Caption", "Note");
        builder.AddComponentParameter(105, "ColSpanSm", 12);
        builder.AddComponentParameter(106, "CssClass", "phs-layout-no-padding");
        builder.AddAttribute(107, "ChildContent", (RenderFragment)RenderNoteItem);
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses the four sequence numbers from sequence to sequence + 3, so callers space their starts
    /// at least four apart and put their editor's numbers beyond that range.
    /// </summary>
    private static void AddLayoutItem(RenderTreeBuilder builder, int sequence, int colSpan, string caption, RenderFragment editor)
    {
        builder.OpenComponent<DxFormLayoutItem>(sequence);
        builder.AddComponentParameter(sequence + 1, "ColSpanSm", colSpan);
        builder.AddComponentParameter(sequence + 2, "Caption", caption);
        // The layout item's context argument is ignored; the editor fragment reads immModel
        // directly.
        builder.AddAttribute(sequence + 3, "ChildContent", (RenderFragment<object>)(context => editor));
        builder.CloseComponent();
    }

    /// <summary>
    /// The type combo is read-only without edit rights, or when the record is an existing one that
    /// is not off-site.
    /// </summary>
    private void RenderVaccineTypeEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsComboEnum<ImmVaccineType?>>(20);
        builder.AddComponentParameter(21, "OrderAlphabetically", true);
        builder.AddComponentParameter(22, "ReadOnly", !canEdit || !isNewOrOffSite);
        // FocusByClassName in OnInitializedAsync looks for this class name, so renaming it here
        // loses the initial focus.
        builder.AddComponentParameter(23, "InputCssClass", "imm-type-combo");
        builder.AddComponentParameter(24, "Value", immModel.VaccineType);
        // Any change goes through VaccTypeChanged, so choosing a known type also clears the custom
        // type.
        builder.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<ImmVaccineType?>(this, value =>
        {
            immModel.VaccineType = value;
            VaccTypeChanged();
        }));
        builder.AddComponentParameter(26, "ValueExpression", (Expression<Func<ImmVaccineType?>>)(() => immModel.VaccineType));
        builder.CloseComponent();
    }

    private void RenderCustomVaccineTypeEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsComboLookup>(32);
        // The lookup list arrives already sorted by description in OnInitializedAsync.
        builder.AddComponentParameter(33, "Data", lookups);
        builder.AddComponentParameter(34, "ReadOnly", !canEdit || !isNewOrOffSite);
        builder.AddComponentParameter(35, "Value", immModel.CustomVaccineTypeId);
        // Picking a custom type clears the known type through CustomVaccTypeChanged. Because that
        // assignment is made in code and not through this callback, the two editors do not trigger
        // each other in a loop.
        builder.AddComponentParameter(36, "ValueChanged", EventCallback.Factory.Create<int?>(this, value =>
        {
            immModel.CustomVaccineTypeId = value;
            CustomVaccTypeChanged();
        }));
        builder.AddComponentParameter(37, "ValueExpression", (Expression<Func<int?>>)(() => immModel.CustomVaccineTypeId));
        builder.CloseComponent();
    }

    private void RenderDateEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsDateEdit>(43);
        // Follows the same lock rule as the two type editors.
        builder.AddComponentParameter(44, "ReadOnly", !canEdit || !isNewOrOffSite);
        builder.AddComponentParameter(45, "Date", immModel.ImmunizationDate);
        builder.AddComponentParameter(46, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => immModel.ImmunizationDate = value));
        builder.AddComponentParameter(47, "DateExpression", (Expression<Func<DateTime?>>)(() => immModel.ImmunizationDate));
        builder.CloseComponent();
    }

    private void RenderDoseEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsSpinEdit<int?>>(53);
        // The dose cannot be set below 1; a null value is still allowed because the type is int?.
        builder.AddComponentParameter(54, "MinValue", (int?)1);
        // Unlike type and date, the dose stays editable on existing on-site records whenever the
        // user has edit rights.
        builder.AddComponentParameter(55, "ReadOnly", !canEdit);
        builder.AddComponentParameter(56, "Value", immModel.DoseNumber);
        builder.AddComponentParameter(57, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => immModel.DoseNumber = value));
        builder.AddComponentParameter(58, "ValueExpression", (Expression<Func<int?>>)(() => immModel.DoseNumber));
        builder.CloseComponent();
    }

    private void RenderComplianceCheckBox(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxCheckBox<bool?>>(64);
        // Stored values can be null, but a click only toggles between true and false.
        builder.AddComponentParameter(65, "AllowIndeterminateStateByClick", false);
        builder.AddComponentParameter(66, "Enabled", canEdit);
        builder.AddComponentParameter(67, "Checked", immModel.IncludeInComplianceCheck);
        builder.AddComponentParameter(68, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => immModel.IncludeInComplianceCheck = value));
        builder.AddComponentParameter(69, "CheckedExpression", (Expression<Func<bool?>>)(() => immModel.IncludeInComplianceCheck));
        builder.CloseComponent();
    }

    private void RenderOnSiteCheckBox(RenderTreeBuilder builder)
    {
        // This box has no Enabled parameter, so it stays editable even when canEdit is false.
        builder.OpenComponent<DxCheckBox<bool?>>(75);
        builder.AddComponentParameter(76, "AllowIndeterminateStateByClick", false);
        builder.AddComponentParameter(77, "Checked", immModel.OnSite);
        builder.AddComponentParameter(78, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => immModel.OnSite = value));
        builder.AddComponentParameter(79, "CheckedExpression", (Expression<Func<bool?>>)(() => immModel.OnSite));
        builder.CloseComponent();
    }

    private void RenderVerifiedCheckBox(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxCheckBox<bool?>>(85);
        builder.AddComponentParameter(86, "AllowIndeterminateStateByClick", false);
        builder.AddComponentParameter(87, "Enabled", canEdit);
        builder.AddComponentParameter(88, "Checked", immModel.Verified);
        builder.AddComponentParameter(89, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => immModel.Verified = value));
        builder.AddComponentParameter(90, "CheckedExpression", (Expression<Func<bool?>>)(() => immModel.Verified));
        builder.CloseComponent();
    }

    private void RenderSeriesCompleteCheckBox(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxCheckBox<bool?>>(96);
        builder.AddComponentParameter(97, "AllowIndeterminateStateByClick", false);
        builder.AddComponentParameter(98, "Enabled", canEdit);
        builder.AddComponentParameter(99, "Checked", immModel.SeriesComplete);
        builder.AddComponentParameter(100, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => immModel.SeriesComplete = value));
        builder.AddComponentParameter(101, "CheckedExpression", (Expression<Func<bool?>>)(() => immModel.SeriesComplete));
        builder.CloseComponent();
    }

    private void RenderNoteItem(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(108);
        builder.AddComponentParameter(109, "ColSpanSm", 12);
        builder.AddComponentParameter(110, "CssClass", "phs-layout-no-padding");
        // The memo is supplied as the item's Template. The parent group supplies the caption and
        // the full-width span.
        builder.AddAttribute(111, "Template", (RenderFragment<object>)(context => RenderNoteEditor));
        builder.CloseComponent();
    }

    private void RenderNoteEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsMemo>(112);
        builder.AddComponentParameter(113, "Rows", 4);
        // Follows canEdit only, like the dose.
        builder.AddComponentParameter(114, "ReadOnly", !canEdit);
        builder.AddComponentParameter(115, "Text", immModel.Note);
        builder.AddComponentParameter(116, "TextChanged", EventCallback.Factory.Create<string>(this, value => immModel.Note = value));
        builder.AddComponentParameter(117, "TextExpression", (Expression<Func<string>>)(() => immModel.Note));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        // All loading runs inside ProcessingSvc.ShowAndInvoke, and the render and focus calls
        // below wait until it has finished.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // If we're editing load the existing item otherwise create a new one.
            immModel = ImmunizationId != null
                ? (await ImmRepo.GetFromPatWp(ImmunizationId.Value)).Result
                : new ImmunizationModel(false, PatientId);

            // Runs before any editor can change the model, so later Dirty checks compare against
            // the state that was loaded or newly created.
            immModel.AcceptChanges();
            isNewOrOffSite = immModel.IsNew || immModel.OnSite == false;
            var prefs = (await PrefsRepo.Get(PrefName.PatientImmunizationEdit)).Result;
            // Users without the edit preference can still fill in every field on a new record; on
            // an existing record they are limited to what the On-Site box allows.
            canEdit = prefs.GetBoolPref(PrefName.PatientImmunizationEdit) || immModel.IsNew;

            // The current CustomVaccineTypeId is passed along with the lookup name when the list
            // is requested.
            lookups = (await LookupRepo.Get(LookupArg.Make(LookupName.CustomVaccineType, immModel.CustomVaccineTypeId))).Result;
            // The sort is in place and ignores case, so "apple" comes before "Banana".
            lookups.Sort((x, y) => string.Compare(x.Description, y.Description, StringComparison.OrdinalIgnoreCase));
        });

        // A re-render is requested here so that the form now built from immModel, with the
        // imm-type-combo input, is rendered before the focus call looks for it.
        StateHasChanged();
        await FocusByClassName("imm-type-combo");
    }

    /// <summary>
    /// Clearing the known type (value null) leaves both IncludeInComplianceCheck and the custom
    /// type as they were.
    /// </summary>
    private void VaccTypeChanged()
    {
        // Reset represented setting when a known type is applied.
        if (immModel.VaccineType.HasValue)
        {
            immModel.IncludeInComplianceCheck = true;
            immModel.CustomVaccineTypeId = null;
        }
    }

    /// <summary>
    /// Only the known type is cleared. IncludeInComplianceCheck keeps its value, so choosing custom
    /// type 5 after a known type leaves the box checked.
    /// </summary>
    private void CustomVaccTypeChanged()
    {
        // Reset represented setting when a custom type is applied.
        if (immModel.CustomVaccineTypeId.HasValue)
        {
            immModel.VaccineType = null;
        }
    }

    /// <summary>
    /// When a save does not report success, Select is not called and the model keeps its edits.
    /// </summary>
    private async Task OkClicked()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The path depends only on OnSite being true. A new record marked On-Site also goes
            // through UpdateFromPatWp, not through the off-site add.
            if (immModel.OnSite == true)
            {
                var model = new AddUpdateImmunizationModel(immModel);
                // This save does not ask for the encounter note to be updated.
                model.UpdateEncounterNote = false;
                var result = await ImmRepo.UpdateFromPatWp(model);
                if (result?.Success == true)
                    await dlgRef?.Select(result.Result);
                return;
            }

            var offSiteModel = new AddUpdateOffSiteImmModel(immModel);
            // Every record whose OnSite is false or null goes through this path. IsNew picks
            // between adding and updating.
            var offSiteResult = immModel.IsNew
                ? await ImmRepo.AddOffSiteImm(offSiteModel)
                : await ImmRepo.UpdateOffSiteImm(offSiteModel);

            if (offSiteResult?.Success == true)
                await dlgRef?.Select(offSiteResult.Result);
        });
    }
}
