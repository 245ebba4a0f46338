/*
 * A Blazor dialog that loads one patient emergency contact, or starts a new one for the given
 * patient, lets the user edit it in a DevExpress form layout, and saves it through the repository.
 * Initialization runs inside the processing service: it fetches the contact, falls back to a new
 * model, loads the state lookup and reads the access pref that decides editability. The render
 * tree is built by hand, with OkCancelChrome wrapping an EditForm that wraps the layout groups.
 * Each layout item comes from AddItem plus an editor fragment. OK validates, saves, and on success
 * passes the saved model to the chrome's Select.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Contact;

public class PatientEmergencyContactEditDlg : DialogComponentBase
{
    [Inject]
    MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject]
    ICachedPrefRepo PrefRepo { get; set; }
    [Inject]
    ICachedLookupRepo LookupRepo { get; set; }
    [Inject]
    IPatientEmergencyContactRepo EmergencyContactRepo { get; set; }
    [Parameter]
    public int PatientId { get; set; }

    /// <summary>
    /// When this is null, or the repository returns no result for it, a new contact tied to
    /// PatientId is created instead.
    /// </summary>
    [Parameter]
    public int? PatientEmergencyContactId { get; set; }

    PatientEmergencyContactModel EmergencyContact { get; set; }
    /// <summary>
    /// OK is enabled only when editing is allowed and the model is either new or has changes. For
    /// example, an existing contact opened and left untouched yields false.
    /// </summary>
    bool CanSave => canEdit && ((EmergencyContact?.IsNew ?? false) || (EmergencyContact?.Dirty ?? false));
    /// <summary>
    /// Starts with a placeholder model so the EditForm has a non-null context before initialization
    /// finishes; it is replaced once the real contact is loaded.
    /// </summary>
    EditContext EditContext { get; set; } = new EditContext(new PatientEmergencyContactModel());
    /// <summary>
    /// Set once during initialization and read by the ReadOnly parameter of the editors and the
    /// memo.
    /// </summary>
    bool canEdit;
    LookupsResult Lookups { get; set; } = new LookupsResult();
    /// <summary>
    /// Filled by the reference capture in BuildRenderTree and null until the chrome has rendered,
    /// hence the null-conditional call in OkClicked.
    /// </summary>
    private OkCancelChrome okCancelChrome;
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Only an existing id triggers a fetch; a null Result falls through to the new-model
            // branch below.
            if (PatientEmergencyContactId.HasValue)
                EmergencyContact = (await EmergencyContactRepo.Get(PatientEmergencyContactId.Value)).Result;

            if (EmergencyContact == null)
                EmergencyContact = new PatientEmergencyContactModel() { PatientId = PatientId };

                Lookups = (await LookupRepo.GetMany(LookupArg.Make(LookupName.State, EmergencyContact.StateId))).Result;
            PrefDictionary prefs = (await PrefRepo.Get(PrefName.PatientContactEdit)).Result;
            // A new contact is always editable; an existing one is editable only when the
            // PatientContactEdit access pref allows it.
            canEdit = prefs.GetAccessPref(PrefName.PatientContactEdit) ||
                EmergencyContact.IsNew;

                // Called with the same CSS class that RelationshipEditor puts on the relationship
                // combo, after all data has been loaded.
                await SelectByClassName("contact-relationship");
        });
        // The context is rebuilt on the loaded model so validation and field tracking follow the
        // real contact rather than the placeholder.
        EditContext = new EditContext(EmergencyContact);
        // Clears the model's change state after loading, so Dirty, and with it CanSave and
        // ConfirmCancel, reflects only the user's later edits.
        EmergencyContact.AcceptChanges();
    }
    async Task OkClicked()
    {
        // On a validation failure the dialog stays open and the DataAnnotationsValidator in the
        // form shows the messages.
        if (!EditContext.Validate())
            return;

        RepoServiceResult<PatientEmergencyContactModel> result =
            await EmergencyContactRepo.Save(EmergencyContact);
        // A failed save leaves the dialog open; nothing else happens here.
        if (result.Success)
            await okCancelChrome?.Select(result.Result);
    }

    /// <summary>
    /// Sequence numbers are hand-written constants and must stay fixed per call site so the
    /// renderer can diff frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "EnableOkButton", CanSave);
        // Cancel asks for confirmation only when there are unsaved edits to an editable contact. A
        // new, untouched contact enables OK through IsNew but does not prompt, because Dirty is
        // false.
        builder.AddComponentParameter(2, "ConfirmCancel", CanSave && (EmergencyContact?.Dirty ?? false));
        builder.AddComponentParameter(3, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderEditForm);
        builder.AddComponentReferenceCapture(198, value => okCancelChrome = (OkCancelChrome)value);
        builder.CloseComponent();
    }

    void RenderEditForm(RenderTreeBuilder builder)
    {
        builder.OpenComponent<EditForm>(5);
        builder.AddComponentParameter(6, "EditContext", EditContext);
        // The EditContext passed to the template is ignored; the layout reads the component's
        // fields directly.
        builder.AddAttribute(7, "ChildContent", (RenderFragment<EditContext>)(ec => RenderFormLayout));
        builder.CloseComponent();
    }

    void RenderFormLayout(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DataAnnotationsValidator>(8);
        builder.CloseComponent();
        // The validator is always emitted, but the layout is skipped until a contact model exists.
        if (EmergencyContact == null)
            return;

        builder.OpenComponent<DxFormLayout>(9);
        builder.AddComponentParameter(10, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
        builder.AddAttribute(11, "ChildContent", (RenderFragment)RenderGroups);
        builder.CloseComponent();
    }

    void RenderGroups(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutGroup>(12);
        builder.AddComponentParameter(13, "Caption", "General Information");
        builder.AddAttribute(14, "ChildContent", (RenderFragment)RenderGeneralItems);
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutGroup>(184);
        builder.AddComponentParameter(185, "Caption", "Note");
        builder.AddComponentParameter(186, "CssClass", "cyviren-layout-no-padding");
        builder.AddAttribute(187, "ChildContent", (RenderFragment)RenderNoteItem);
        builder.CloseComponent();
    }

    /// <summary>
    /// BeginRow and the large-screen spans tile each row to 12 columns. Relationship, last, first
    /// and middle take 3 each. Each address line (9) pairs with a phone or email (3). City, state,
    /// zip and priority take 3 each. At medium width every item spans 6, so two sit per row.
    /// </summary>
    void RenderGeneralItems(RenderTreeBuilder builder)
    {
        // Sequences step by at least 11, and AddItem uses sequence through sequence+5, so the
        // ranges of neighbouring items never overlap.
        AddItem(builder, 15, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.Relationship), 3,
            RelationshipEditor());
        AddItem(builder, 27, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.LastName), 3,
            TextEditor(EmergencyContact.LastName, value => EmergencyContact.LastName = value, () => EmergencyContact.LastName));
        AddItem(builder, 38, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.FirstName), 3,
            TextEditor(EmergencyContact.FirstName, value => EmergencyContact.FirstName = value, () => EmergencyContact.FirstName));
        AddItem(builder, 49, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.MiddleName), 3,
            TextEditor(EmergencyContact.MiddleName, value => EmergencyContact.MiddleName = value, () => EmergencyContact.MiddleName));
        AddItem(builder, 60, true, CyvirenComponentBase.CaptionFor(() => EmergencyContact.AddressLine1), 9,
            TextEditor(EmergencyContact.AddressLine1, value => EmergencyContact.AddressLine1 = value, () => EmergencyContact.AddressLine1));
        AddItem(builder, 72, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.Phone1), 3,
            PhoneEditor(EmergencyContact.Phone1, value => EmergencyContact.Phone1 = value, () => EmergencyContact.Phone1));
        AddItem(builder, 86, true, CyvirenComponentBase.CaptionFor(() => EmergencyContact.AddressLine2), 9,
            TextEditor(EmergencyContact.AddressLine2, value => EmergencyContact.AddressLine2 = value, () => EmergencyContact.AddressLine2));
        AddItem(builder, 98, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.Phone2), 3,
            PhoneEditor(EmergencyContact.Phone2, value => EmergencyContact.Phone2 = value, () => EmergencyContact.Phone2));
        AddItem(builder, 112, true, CyvirenComponentBase.CaptionFor(() => EmergencyContact.AddressLine3), 9,
            TextEditor(EmergencyContact.AddressLine3, value => EmergencyContact.AddressLine3 = value, () => EmergencyContact.AddressLine3));
        AddItem(builder, 124, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.EmailAddress), 3,
            RegExEditor("(.+@[^\\.].*\\.[a-zA-Z]{2,})?", EmergencyContact.EmailAddress, value => EmergencyContact.EmailAddress = value, () => EmergencyContact.EmailAddress));
        AddItem(builder, 136, true, CyvirenComponentBase.CaptionFor(() => EmergencyContact.City), 3,
            TextEditor(EmergencyContact.City, value => EmergencyContact.City = value, () => EmergencyContact.City));
        AddItem(builder, 148, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.StateId), 3,
            StateEditor());
        // Accepts zero to nine digits and nothing else.
        AddItem(builder, 160, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.ZipCode), 3,
            RegExEditor("[0-9]{0,9}?", EmergencyContact.ZipCode, value => EmergencyContact.ZipCode = value, () => EmergencyContact.ZipCode));
        AddItem(builder, 172, false, CyvirenComponentBase.CaptionFor(() => EmergencyContact.Priority), 3,
            PriorityEditor());
    }

    void RenderNoteItem(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(188);
        builder.AddComponentParameter(189, "ColSpanXs", 12);
        builder.AddComponentParameter(190, "CssClass", "cyviren-layout-no-padding");
        // The memo is the only item in the Note group and spans all 12 columns at the smallest
        // breakpoint; the template context is ignored.
        builder.AddAttribute(191, "Template", (RenderFragment<object>)(context => noteBuilder =>
        {
            noteBuilder.OpenComponent<CyvirenMemo>(192);
            noteBuilder.AddComponentParameter(193, "Rows", 4);
            noteBuilder.AddComponentParameter(194, "ReadOnly", !canEdit);
            noteBuilder.AddComponentParameter(195, "Text", EmergencyContact.Note);
            noteBuilder.AddComponentParameter(196, "TextChanged", EventCallback.Factory.Create<string>(this, value => EmergencyContact.Note = value));
            noteBuilder.AddComponentParameter(197, "TextExpression", (Expression<Func<string>>)(() => EmergencyContact.Note));
            noteBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Reserves sequence through sequence+5 for one item. The BeginRow slot is skipped when it is
    /// not needed, which is allowed because sequences only have to stay in ascending order. The
    /// template ignores its context and returns the prebuilt editor fragment.
    /// </summary>
    static void AddItem(RenderTreeBuilder builder, int sequence, bool beginRow, string caption, int colSpanLg, RenderFragment editor)
    {
        builder.OpenComponent<DxFormLayoutItem>(sequence);
        if (beginRow)
            builder.AddComponentParameter(sequence + 1, "BeginRow", true);
        builder.AddComponentParameter(sequence + 2, "Caption", caption);
        builder.AddComponentParameter(sequence + 3, "ColSpanMd", 6);
        builder.AddComponentParameter(sequence + 4, "ColSpanLg", colSpanLg);
        builder.AddAttribute(sequence + 5, "Template", (RenderFragment<object>)(context => editor));
        builder.CloseComponent();
    }

    /// <summary>
    /// Each editor fragment numbers its frames from 0 because it renders inside its own template,
    /// separate from the layout's sequence space.
    /// </summary>
    RenderFragment RelationshipEditor() => builder =>
    {
        builder.OpenComponent<CyvirenComboEnum<EmergencyContactRelationship?>>(0);
        builder.AddComponentParameter(1, "CssClass", "contact-relationship");
        builder.AddComponentParameter(2, "ReadOnly", !canEdit);
        builder.AddComponentParameter(3, "Value", EmergencyContact.Relationship);
        builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<EmergencyContactRelationship?>(this, value => EmergencyContact.Relationship = value));
        builder.AddComponentParameter(5, "ValueExpression", (Expression<Func<EmergencyContactRelationship?>>)(() => EmergencyContact.Relationship));
        builder.CloseComponent();
    };

    /// <summary>
    /// The value is captured when the fragment is created. RenderGeneralItems recreates the
    /// fragments on every render, so they always show the current model value.
    /// </summary>
    RenderFragment TextEditor(string value, Action<string> setValue, Expression<Func<string>> valueExpression) => builder =>
    {
        builder.OpenComponent<CyvirenTextBox>(0);
        builder.AddComponentParameter(1, "ReadOnly", !canEdit);
        builder.AddComponentParameter(2, "Text", value);
        builder.AddComponentParameter(3, "TextChanged", EventCallback.Factory.Create<string>(this, setValue));
        builder.AddComponentParameter(4, "TextExpression", valueExpression);
        builder.CloseComponent();
    };

    RenderFragment PhoneEditor(string value, Action<string> setValue, Expression<Func<string>> valueExpression) => builder =>
    {
        builder.OpenComponent<DxMaskedInput<string>>(0);
        // Input is limited to up to 20 digits, with no separators stored.
        builder.AddComponentParameter(1, "Mask", "[0-9]{0,20}?");
        builder.AddComponentParameter(2, "MaskMode", MaskMode.RegEx);
        // The formatted display applies only to exactly ten stored digits. For example,
        // "5551234567" shows as (555) 123-4567, while 7 or 11 digits are shown as typed.
        builder.AddComponentParameter(3, "DisplayFormat", value?.Length == 10 ? "(000) 000-0000" : "");
        builder.AddComponentParameter(4, "ReadOnly", !canEdit);
        builder.AddComponentParameter(5, "Value", value);
        builder.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
        builder.AddComponentParameter(7, "ValueExpression", valueExpression);
        builder.CloseComponent();
    };

    RenderFragment RegExEditor(string mask, string value, Action<string> setValue, Expression<Func<string>> valueExpression) => builder =>
    {
        builder.OpenComponent<DxMaskedInput<string>>(0);
        builder.AddComponentParameter(1, "Mask", mask);
        builder.AddComponentParameter(2, "MaskMode", MaskMode.RegEx);
        builder.AddComponentParameter(3, "Value", value);
        builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
        builder.AddComponentParameter(5, "ValueExpression", valueExpression);
        builder.CloseComponent();
    };

    RenderFragment StateEditor() => builder =>
    {
        builder.OpenComponent<CyvirenComboLookup>(0);
        // Items come from the state lookup loaded during initialization.
        builder.AddComponentParameter(1, "Data", Lookups[LookupName.State]);
        builder.AddComponentParameter(2, "ReadOnly", !canEdit);
        builder.AddComponentParameter(3, "Value", EmergencyContact.StateId);
        builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => EmergencyContact.StateId = value));
        builder.AddComponentParameter(5, "ValueExpression", (Expression<Func<int?>>)(() => EmergencyContact.StateId));
        builder.CloseComponent();
    };

    RenderFragment PriorityEditor() => builder =>
    {
        builder.OpenComponent<CyvirenSpinEdit<decimal?>>(0);
        builder.AddComponentParameter(1, "ReadOnly", !canEdit);
        // Blocks negative priorities; null is still allowed.
        builder.AddComponentParameter(2, "MinValue", (decimal?)0m);
        builder.AddComponentParameter(3, "Value", EmergencyContact.Priority);
        builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => EmergencyContact.Priority = value));
        builder.AddComponentParameter(5, "ValueExpression", (Expression<Func<decimal?>>)(() => EmergencyContact.Priority));
        builder.CloseComponent();
    };
}
