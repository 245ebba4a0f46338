/*
 * A Blazor dialog, built in code rather than markup, that creates or edits one patient address.
 * SetParametersAsync reloads data only when PatientId or PatientAddressId changes: it gets the
 * address model, loads the state and country lookups, builds a fresh EditContext and marks the
 * model unchanged. BuildRenderTree wraps an EditForm in OkCancelChrome; the OK button and the
 * cancel confirmation both follow the model's Dirty flag. The form has three DevExpress layout
 * groups, and their items come from the shared RenderGroup/RenderItem helpers and per-type editor
 * templates. OkClicked saves through the standard commands service and, on success, passes the
 * saved model to the chrome.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.StdCommands;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Address;

public class AddressEditorDlg : Code.BaseComponent.DialogComponentBase
{
    /// <summary>
    /// Set by the reference capture in BuildRenderTree, so it is null until the first render;
    /// OkClicked can only run after that render.
    /// </summary>
    private OkCancelChrome? okCancelChrome;

    [Parameter]
    public int PatientId { get; set; }

    [Parameter]
    public int PatientAddressId { get; set; }

    /// <summary>
    /// Stays null until a load assigns it, and it can remain null after a fetch; every render path
    /// checks it before reading fields.
    /// </summary>
    private PatientAddressModel Address { get; set; }

    public override async Task SetParametersAsync(ParameterView parameters)
    {
        // Tracks whether a tracked id actually changed, so a parent re-render with the same ids
        // skips the repository and lookup calls.
        var updateData = false;
        foreach (var parameter in parameters)
        {
            switch (parameter.Name)
            {
                // The guard compares against the current property before assigning. For example,
                // PatientAddressId 5 sent again while it is already 5 is not counted as a change.
                case nameof(PatientId) when (int)parameter.Value != PatientId:
                    PatientId = (int)parameter.Value;
                    updateData = true;
                    break;

                case nameof(PatientAddressId) when (int)parameter.Value != PatientAddressId:
                    PatientAddressId = (int)parameter.Value;
                    updateData = true;
                    break;
            }
        }

        // Runs after the comparison loop, because the base call assigns the incoming values
        // itself, and the guards would then see no difference.
        await base.SetParametersAsync(parameters);

        if (updateData)
        {
            // An id of 0 means a new address, so a blank model tied to the patient is created; any
            // other id is fetched and its Result used.
            Address = PatientAddressId == 0 ? new PatientAddressModel { PatientId = PatientId } : (await AddressRepo.Get(PatientAddressId)).Result;
            // The current state and country ids are passed with the lookup names; Address?. sends
            // null ids when no model was obtained.
            var lookupsResult = await LookupRepo.GetMany(LookupArg.Make(LookupName.State, Address?.StateId), LookupArg.Make(LookupName.Country, Address?.CountryId));
            Lookups = lookupsResult.Result;

            if (Address != null)
            {
                // A new EditContext per load keeps validation messages from a previous address
                // from carrying over; without a model, the previous context is kept.
                EditContext = new EditContext(Address);
            }

            // Loading is true only on the first load, so selection of the "addressType" combo
            // happens once, not on later id changes.
            if (Loading)
            {
                await SelectByClassName("addressType");
                Loading = false;
            }

            // Resetting change tracking after loading makes Dirty start false, so OK stays
            // disabled and cancel asks no confirmation until the user edits something.
            Address?.AcceptChanges();
        }

        // Called even when nothing was reloaded, so the dialog re-renders on every parameter set.
        StateHasChanged();
    }

    private async Task OkClicked()
    {
        // The chrome receives the model only when Save reports success; on failure the dialog
        // stays open with its edits.
        if (await StdCommandsSvc.Save(EditContext, Address, AddressRepo, PatientAddressModel.FriendlyName))
        {
            await okCancelChrome!.Select(Address);
        }
    }

    #region Rendering

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "EnableOkButton", Address?.Dirty ?? false);
        builder.AddComponentParameter(2, "ConfirmCancel", Address?.Dirty ?? false);
        builder.AddComponentParameter(3, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderForm);
        // Stores the chrome instance after it renders, so OkClicked can call Select on it.
        builder.AddComponentReferenceCapture(5, value => okCancelChrome = (OkCancelChrome)value);
        builder.CloseComponent();
    }

    private void RenderForm(RenderTreeBuilder builder)
    {
        builder.OpenComponent<EditForm>(0);
        builder.AddComponentParameter(1, "EditContext", EditContext);
        // The EditContext argument is ignored; RenderFormContent reads the component's own
        // EditContext and Address instead.
        builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(_ => RenderFormContent));
        builder.CloseComponent();
    }

    private void RenderFormContent(RenderTreeBuilder builder)
    {
        // The validator is added outside the Address check, so the form always has data-annotation
        // validation attached.
        builder.OpenComponent<DataAnnotationsValidator>(0);
        builder.CloseComponent();

        if (Address != null)
        {
            builder.OpenComponent<DxFormLayout>(1);
            // iPad devices get a CSS class that removes row margins; other devices get an empty
            // class.
            builder.AddComponentParameter(2, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)RenderGroups);
            builder.CloseComponent();
        }
    }

    private void RenderGroups(RenderTreeBuilder builder)
    {
        // The sequence numbers become region numbers, which lets each group number its own frames
        // from 0 without clashing.
        RenderGroup(builder, 0, "General Information", null, RenderGeneralItems);
        RenderGroup(builder, 1, "Other Information", null, RenderOtherItems);
        RenderGroup(builder, 2, "Note", "phs-layout-no-padding", RenderNoteItems);
    }

    private void RenderGeneralItems(RenderTreeBuilder builder)
    {
        RenderItem(builder, 0, PhsComponentBase.CaptionFor(() => Address.AddressType), 6, null, false,
            AddressTypeTemplate(() => Address.AddressType, value => Address.AddressType = value, () => Address.AddressType));
        RenderItem(builder, 1, PhsComponentBase.CaptionFor(() => Address.AddressLine1), 8, null, true,
            TextTemplate(() => Address.AddressLine1, value => Address.AddressLine1 = value, () => Address.AddressLine1));
        RenderItem(builder, 2, PhsComponentBase.CaptionFor(() => Address.AddressLine2), 8, null, true,
            TextTemplate(() => Address.AddressLine2, value => Address.AddressLine2 = value, () => Address.AddressLine2));
        RenderItem(builder, 3, PhsComponentBase.CaptionFor(() => Address.AddressLine3), 8, null, true,
            TextTemplate(() => Address.AddressLine3, value => Address.AddressLine3 = value, () => Address.AddressLine3));
        RenderItem(builder, 4, PhsComponentBase.CaptionFor(() => Address.City), PhsComponentBase.DefColMdSpan, PhsComponentBase.DefColLgSpan, true,
            TextTemplate(() => Address.City, value => Address.City = value, () => Address.City));
        // The lookup list is passed as a function, so Lookups is read at render time and a reload
        // shows the new list.
        RenderItem(builder, 5, PhsComponentBase.CaptionFor(() => Address.StateId), PhsComponentBase.DefColMdSpan, PhsComponentBase.DefColLgSpan, false,
            LookupTemplate(() => Lookups[LookupName.State], () => Address.StateId, value => Address.StateId = value, () => Address.StateId));
        RenderItem(builder, 6, PhsComponentBase.CaptionFor(() => Address.ZipCode), PhsComponentBase.DefColMdSpan, PhsComponentBase.DefColLgSpan, false,
            TextTemplate(() => Address.ZipCode, value => Address.ZipCode = value, () => Address.ZipCode));
        RenderItem(builder, 7, PhsComponentBase.CaptionFor(() => Address.CountryId), PhsComponentBase.DefColMdSpan, PhsComponentBase.DefColLgSpan, false,
            LookupTemplate(() => Lookups[LookupName.Country], () => Address.CountryId, value => Address.CountryId = value, () => Address.CountryId));
    }

    private void RenderOtherItems(RenderTreeBuilder builder)
    {
        RenderItem(builder, 0, PhsComponentBase.CaptionFor(() => Address.Phone1), PhsComponentBase.DefColMdSpan, PhsComponentBase.DefColLgSpan, false,
            TextTemplate(() => Address.Phone1, value => Address.Phone1 = value, () => Address.Phone1));
        RenderItem(builder, 1, PhsComponentBase.CaptionFor(() => Address.Phone2), PhsComponentBase.DefColMdSpan, PhsComponentBase.DefColLgSpan, false,
            TextTemplate(() => Address.Phone2, value => Address.Phone2 = value, () => Address.Phone2));
        RenderItem(builder, 2, PhsComponentBase.CaptionFor(() => Address.EffectiveDate), PhsComponentBase.DefColMdSpan, PhsComponentBase.DefColLgSpan, false,
            DateTemplate(() => Address.EffectiveDate, value => Address.EffectiveDate = value, () => Address.EffectiveDate));
        RenderItem(builder, 3, PhsComponentBase.CaptionFor(() => Address.ExpirationDate), PhsComponentBase.DefColMdSpan, PhsComponentBase.DefColLgSpan, false,
            DateTemplate(() => Address.ExpirationDate, value => Address.ExpirationDate = value, () => Address.ExpirationDate));
    }

    private void RenderNoteItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "ColSpanXs", 12);
        builder.AddComponentParameter(2, "CssClass", "phs-layout-no-padding");
        // Not built through RenderItem, so the memo has no caption and spans the full 12 columns
        // at every size.
        builder.AddAttribute(3, "Template", (RenderFragment<object>)(_ => noteBuilder =>
        {
            noteBuilder.OpenComponent<PhsMemo>(0);
            noteBuilder.AddComponentParameter(1, "Rows", 4);
            noteBuilder.AddComponentParameter(2, "Text", Address.Note);
            noteBuilder.AddComponentParameter(3, "TextChanged", EventCallback.Factory.Create<string>(this, value => Address.Note = value));
            noteBuilder.AddComponentParameter(4, "TextExpression", (Expression<Func<string>>)(() => Address.Note));
            noteBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// OpenRegion gives each call its own sequence space, so the fixed numbers 0–5 inside can be
    /// reused for every group.
    /// </summary>
    private static void RenderGroup(RenderTreeBuilder builder, int sequence, string caption, string? cssClass, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        // Parameters that are not given are left off rather than passed as null, so the group
        // keeps its own default.
        if (cssClass != null)
        {
            builder.AddComponentParameter(2, "CssClass", cssClass);
        }
        builder.AddComponentParameter(3, "ExpandButtonDisplayMode", GroupExpandButtonDisplayMode.Start);
        builder.AddComponentParameter(4, "AnimationType", LayoutAnimationType.Slide);
        builder.AddAttribute(5, "ChildContent", content);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private static void RenderItem(RenderTreeBuilder builder, int sequence, string caption, int colSpanMd, int? colSpanXl, bool beginRow, RenderFragment<object> template)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutItem>(0);
        // BeginRow is sent only when true; otherwise the item follows on in the current row.
        if (beginRow)
        {
            builder.AddComponentParameter(1, "BeginRow", true);
        }
        builder.AddComponentParameter(2, "Caption", caption);
        builder.AddComponentParameter(3, "ColSpanMd", colSpanMd);
        if (colSpanXl.HasValue)
        {
            builder.AddComponentParameter(4, "ColSpanXl", colSpanXl.Value);
        }
        builder.AddAttribute(5, "Template", template);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The template ignores the layout item's context. value() is evaluated on each render to show
    /// the model's current field; setValue goes through an EventCallback so this component
    /// re-renders after a change; the expression tells validation which field is bound.
    /// </summary>
    private RenderFragment<object> AddressTypeTemplate(Func<AddressType?> value, Action<AddressType?> setValue, Expression<Func<AddressType?>> expression) => _ => builder =>
    {
        builder.OpenComponent<PhsComboEnum<AddressType?>>(0);
        // SetParametersAsync looks up this class name when it selects the combo on first load.
        builder.AddComponentParameter(1, "CssClass", "addressType");
        builder.AddComponentParameter(2, "Value", value());
        builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(4, "ValueExpression", expression);
        builder.CloseComponent();
    };

    private RenderFragment<object> TextTemplate(Func<string> value, Action<string> setValue, Expression<Func<string>> expression) => _ => builder =>
    {
        builder.OpenComponent<PhsTextBox>(0);
        builder.AddComponentParameter(1, "Text", value());
        builder.AddComponentParameter(2, "TextChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(3, "TextExpression", expression);
        builder.CloseComponent();
    };

    private RenderFragment<object> DateTemplate(Func<DateTime?> value, Action<DateTime?> setValue, Expression<Func<DateTime?>> expression) => _ => builder =>
    {
        builder.OpenComponent<PhsDateEdit>(0);
        builder.AddComponentParameter(1, "Date", value());
        builder.AddComponentParameter(2, "DateChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(3, "DateExpression", expression);
        builder.CloseComponent();
    };

    /// <summary>
    /// Same pattern as the other templates, plus a data function that supplies the lookup items
    /// shown in the combo.
    /// </summary>
    private RenderFragment<object> LookupTemplate(Func<LookupResult> data, Func<int?> value, Action<int?> setValue, Expression<Func<int?>> expression) => _ => builder =>
    {
        builder.OpenComponent<PhsComboLookup>(0);
        builder.AddComponentParameter(1, "Data", data());
        builder.AddComponentParameter(2, "Value", value());
        builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(4, "ValueExpression", expression);
        builder.CloseComponent();
    };

    #endregion Rendering

    #region Injections

    /// <summary>
    /// Read in RenderFormContent to choose the layout CSS class.
    /// </summary>
    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = null!;

    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; } = null!;

    [Inject]
    private IStdCommandsSvc StdCommandsSvc { get; set; } = null!;

    [Inject]
    private IPatientAddressRepo AddressRepo { get; set; } = null!;

    #endregion Injections

    /// <summary>
    /// A placeholder context over an empty model, so the EditForm has a context before any address
    /// loads.
    /// </summary>
    private EditContext EditContext { get; set; } = new(new PatientAddressModel());
    /// <summary>
    /// Starts true and is cleared after the first selection of the address-type combo.
    /// </summary>
    private bool Loading { get; set; } = true;
    /// <summary>
    /// Empty until the first load replaces it with the state and country lookup results.
    /// </summary>
    private LookupsResult Lookups { get; set; } = new();
}
