/*
 * Edits one patient social history record in a DevExpress form built by hand in BuildRenderTree.
 * On initialization it either loads the record by SocialHistoryId or starts a new one, then reads
 * an edit preference and the list of known descriptions. SetupControl attaches the patient id,
 * subscribes to the model's PropertyChanged, accepts changes so the form starts clean, and reports
 * the dirty flag through DirtyChanged. After that, each property change reports the flag again.
 * ResetData swaps in a blank record and runs the same setup, and Dispose unsubscribes from the
 * current model.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Util;
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Blazor;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors;

public class PatientSocialHistoryEditor : CyvirenComponentBase, IDisposable
{
    // Injections
    [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject] private IPatientSocialHistoryRepo SocialHistoryRepo { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    
    // Parameters
    [CascadingParameter(Name = "PatientId")] protected int? PatientId { get; set; }
    /// <summary>
    /// When non-null, the record with this id is fetched at initialization; when null, a new model
    /// is created instead.
    /// </summary>
    [Parameter] public int? SocialHistoryId { get; set; }
    /// <summary>
    /// Replaced in OnInitializedAsync and ResetData, so a model passed in by the parent is not the
    /// one edited.
    /// </summary>
    [Parameter] public PatientSocialHistoryModel? SocialHistory { get; set; }
    [Parameter] public EventCallback<PatientSocialHistoryModel?> SocialHistoryChanged { get; set; }
    /// <summary>
    /// Receives the model's Dirty flag once after each setup and again on every model property
    /// change.
    /// </summary>
    [Parameter] public EventCallback<bool> DirtyChanged { get; set; }
    
    // Locals
    private bool canEdit;
    /// <summary>
    /// Suggestion list for the description combo box, filled from the repository during
    /// initialization.
    /// </summary>
    private List<string>? descriptions;
    
    // Layout
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Nothing renders until OnInitializedAsync assigns a model; the null-forgiving uses of
        // SocialHistory below rely on this check.
        if (SocialHistory == null) return;

        // Sequence numbers are fixed literals per call site so Blazor can diff renders; they must
        // not be computed or reused for different calls.
        builder.OpenComponent<DxFormLayout>(0);
        builder.AddAttribute(1, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(layoutBuilder =>
        {
            layoutBuilder.OpenComponent<DxFormLayoutItem>(3);
            layoutBuilder.AddAttribute(4, "Caption", CaptionFor(() => SocialHistory!.Description));
            layoutBuilder.AddAttribute(5, "ColSpanMd", 12);
            layoutBuilder.AddAttribute(6, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                // AllowUserInput lets a description outside the suggestion list be typed, while
                // maxlength is passed through as an HTML attribute capping it at 100 characters.
                itemBuilder.OpenComponent<DxComboBox<string, string>>(7);
                itemBuilder.AddAttribute(8, "Data", (IEnumerable<string>?)descriptions);
                // SetupControl finds this input by the same class name, so both must change
                // together.
                itemBuilder.AddAttribute(9, "InputCssClass", "description-input");
                itemBuilder.AddAttribute(10, "maxlength", "100");
                itemBuilder.AddAttribute(11, "AllowUserInput", true);
                itemBuilder.AddAttribute(12, "DropDownTriggerMode", DropDownTriggerMode.FocusOrClick);
                itemBuilder.AddAttribute(13, "SearchMode", ListSearchMode.AutoSearch);
                itemBuilder.AddAttribute(14, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                // canEdit is true when the edit preference is set or the record is new.
                itemBuilder.AddAttribute(15, "ReadOnly", !canEdit);
                itemBuilder.AddAttribute(16, "autocomplete", "nope");
                itemBuilder.AddAttribute(17, "Text", SocialHistory!.Description);
                // Writes straight into the model; if the model raises PropertyChanged, the
                // subscribed handler reports the dirty flag.
                itemBuilder.AddAttribute(18, "TextChanged", EventCallback.Factory.Create<string>(this, value => { SocialHistory!.Description = value; }));
                // Identifies the bound field to the editor, as Blazor input components use for
                // validation.
                itemBuilder.AddAttribute(19, "TextExpression", (Expression<Func<string>>)(() => SocialHistory!.Description));
                itemBuilder.CloseComponent();
            }));
            layoutBuilder.CloseComponent();

            layoutBuilder.OpenComponent<DxFormLayoutItem>(21);
            layoutBuilder.AddAttribute(22, "Caption", CaptionFor(() => SocialHistory!.StartDate));
            layoutBuilder.AddAttribute(23, "ColSpanMd", 12);
            layoutBuilder.AddAttribute(24, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                // Start and end dates are kept as strings on the model and edited as text.
                itemBuilder.OpenComponent<CyvirenDateInput>(25);
                itemBuilder.AddAttribute(26, "ReadOnly", !canEdit);
                itemBuilder.AddAttribute(27, "MaxLength", 100);
                itemBuilder.AddAttribute(28, "Text", SocialHistory!.StartDate);
                itemBuilder.AddAttribute(29, "TextChanged", EventCallback.Factory.Create<string>(this, value => { SocialHistory!.StartDate = value; }));
                itemBuilder.AddAttribute(30, "TextExpression", (Expression<Func<string>>)(() => SocialHistory!.StartDate));
                itemBuilder.CloseComponent();
            }));
            layoutBuilder.CloseComponent();

            layoutBuilder.OpenComponent<DxFormLayoutItem>(32);
            layoutBuilder.AddAttribute(33, "Caption", CaptionFor(() => SocialHistory!.EndDate));
            layoutBuilder.AddAttribute(34, "ColSpanMd", 12);
            layoutBuilder.AddAttribute(35, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenDateInput>(36);
                itemBuilder.AddAttribute(37, "ReadOnly", !canEdit);
                itemBuilder.AddAttribute(38, "MaxLength", 100);
                itemBuilder.AddAttribute(39, "Text", SocialHistory!.EndDate);
                itemBuilder.AddAttribute(40, "TextChanged", EventCallback.Factory.Create<string>(this, value => { SocialHistory!.EndDate = value; }));
                itemBuilder.AddAttribute(41, "TextExpression", (Expression<Func<string>>)(() => SocialHistory!.EndDate));
                itemBuilder.CloseComponent();
            }));
            layoutBuilder.CloseComponent();

            layoutBuilder.OpenComponent<DxFormLayoutGroup>(43);
            layoutBuilder.AddAttribute(44, "Caption", "Note");
            layoutBuilder.AddAttribute(45, "CssClass", "cyviren-layout-no-padding mt-2");
            layoutBuilder.AddAttribute(46, "ChildContent", (RenderFragment)(groupBuilder =>
            {
                groupBuilder.OpenComponent<DxFormLayoutItem>(47);
                groupBuilder.AddAttribute(48, "ColSpanXs", 12);
                groupBuilder.AddAttribute(49, "CssClass", "cyviren-layout-no-padding");
                groupBuilder.AddAttribute(50, "Template", (RenderFragment<object>)(context => itemBuilder =>
                {
                    itemBuilder.OpenComponent<CyvirenMemo>(51);
                    itemBuilder.AddAttribute(52, "Rows", 4);
                    itemBuilder.AddAttribute(53, "ReadOnly", !canEdit);
                    // OnInput pushes the note on each keystroke, so the dirty state updates while
                    // typing rather than when focus leaves.
                    itemBuilder.AddAttribute(54, "BindValueMode", BindValueMode.OnInput);
                    itemBuilder.AddAttribute(55, "Text", SocialHistory!.Note);
                    itemBuilder.AddAttribute(56, "TextChanged", EventCallback.Factory.Create<string>(this, value => { SocialHistory!.Note = value; }));
                    itemBuilder.AddAttribute(57, "TextExpression", (Expression<Func<string>>)(() => SocialHistory!.Note));
                    itemBuilder.CloseComponent();
                }));
                groupBuilder.CloseComponent();
            }));
            layoutBuilder.CloseComponent();

            layoutBuilder.OpenComponent<DxFormLayoutItem>(59);
            layoutBuilder.AddAttribute(60, "Caption", CaptionFor(() => SocialHistory!.CreateUser));
            layoutBuilder.AddAttribute(61, "ColSpanMd", 6);
            layoutBuilder.AddAttribute(62, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenTextBox>(63);
                // Audit fields are read-only whatever canEdit is; ColSpanMd 6 puts the two side by
                // side on medium and wider screens.
                itemBuilder.AddAttribute(64, "ReadOnly", true);
                itemBuilder.AddAttribute(65, "Text", SocialHistory!.CreateUser);
                itemBuilder.AddAttribute(66, "TextChanged", EventCallback.Factory.Create<string>(this, value => { SocialHistory!.CreateUser = value; }));
                itemBuilder.AddAttribute(67, "TextExpression", (Expression<Func<string>>)(() => SocialHistory!.CreateUser));
                itemBuilder.CloseComponent();
            }));
            layoutBuilder.CloseComponent();

            layoutBuilder.OpenComponent<DxFormLayoutItem>(69);
            layoutBuilder.AddAttribute(70, "Caption", CaptionFor(() => SocialHistory!.CreateDate));
            layoutBuilder.AddAttribute(71, "ColSpanMd", 6);
            layoutBuilder.AddAttribute(72, "Template", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<CyvirenDateEdit>(73);
                itemBuilder.AddAttribute(74, "ReadOnly", true);
                itemBuilder.AddAttribute(75, "Date", SocialHistory!.CreateDate);
                itemBuilder.AddAttribute(76, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => { SocialHistory!.CreateDate = value; }));
                itemBuilder.AddAttribute(77, "DateExpression", (Expression<Func<DateTime?>>)(() => SocialHistory!.CreateDate));
                itemBuilder.CloseComponent();
            }));
            layoutBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }
    
    // Event handlers
    protected override async Task OnInitializedAsync()
    {
        // All three repository loads run inside the processing service call and finish before
        // SetupControl.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // For example, SocialHistoryId 5 loads record 5's Result, while a null id yields a
            // fresh model.
            SocialHistory = SocialHistoryId != null ? (await SocialHistoryRepo.Get(SocialHistoryId.Value)).Result : new PatientSocialHistoryModel();
            PrefDictionary prefDictionary = (await PrefRepo.Get(PrefName.PatientSocialHistoryEdit, null)).Result;
            // An existing record with the preference off is read-only; a new record is editable
            // even when the preference is off.
            canEdit = prefDictionary.GetBoolPref(PrefName.PatientSocialHistoryEdit) || SocialHistory.IsNew;
            descriptions = (await SocialHistoryRepo.GetDescriptions()).Result;
        });

        // Runs after the wrapped loads, so SocialHistory has been assigned by this point.
        await SetupControl();
    }
    public async Task ResetData()
    {
        // Blank model for entering another record; setup then rebinds it to the current patient.
        SocialHistory = new PatientSocialHistoryModel();
        await SetupControl();
    }
    private async Task SetupControl()
    {
        // New records take the patient id from the cascading parameter.
        SocialHistory!.PatientId = PatientId;
        SocialHistory!.PropertyChanged += PropertyChanged;
        // Accepting changes after PatientId is set keeps that assignment from counting as an edit,
        // so Dirty reflects only later user changes.
        SocialHistory!.AcceptChanges();
        await DirtyChanged.InvokeAsync(SocialHistory.Dirty);
        // Targets the description combo box input through its InputCssClass.
        await SelectByClassName("description-input");
        // Rerenders now that the model, canEdit and descriptions are in place.
        StateHasChanged();
    }
    /// <summary>
    /// async void to match the PropertyChangedEventHandler signature; it forwards the model's
    /// current Dirty flag on each change.
    /// </summary>
    private async void PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		await DirtyChanged.InvokeAsync(SocialHistory!.Dirty);
	} // EMD PropertyChanged
  
    public void Dispose()
    {
	    // Detaches from the model held at disposal so it no longer calls back into this component.
	    if (SocialHistory != null) SocialHistory.PropertyChanged -= PropertyChanged;
    }
}
