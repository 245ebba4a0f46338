/*
 * Edits a single patient OB/GYN history record as a DevExpress form built directly with a render
 * tree. On initialization it either fetches the record for ObgynHistoryId or starts a blank model.
 * It then reads an edit preference, which decides whether the fields are editable, and loads the
 * description suggestions. SetupControl stamps the cascaded patient id on the model, subscribes to
 * its PropertyChanged event and marks the current values as unchanged. From then on, every
 * property change reports the model's Dirty flag through DirtyChanged, and ResetData repeats the
 * same setup on a fresh blank model.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors;


public class PatientObgynHistoryEditor : PhsComponentBase, IDisposable
{
  [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = null!;
  [Inject] private IPatientObgynHistoryRepo ObgynHistoryRepo { get; set; } = null!;
  [Inject] private ICachedPrefRepo PrefRepo { get; set; } = null!;

  /// <summary>
  /// Copied onto the model in SetupControl before AcceptChanges, so a null here leaves the model
  /// with a null PatientId without marking it dirty.
  /// </summary>
  [CascadingParameter(Name = "PatientId")] protected int? PatientId { get; set; }
  /// <summary>
  /// When null, OnInitializedAsync creates a new model instead of fetching one.
  /// </summary>
  [Parameter] public int? ObgynHistoryId { get; set; }

  /// <summary>
  /// Replaced by OnInitializedAsync and by ResetData, so any value passed in is used only for
  /// renders that happen before initialization finishes.
  /// </summary>
  [Parameter]
  public PatientObgynHistoryModel ObgynHistory { get; set; } = null!;

  [Parameter]
  public EventCallback<PatientObgynHistoryModel> ObgynHistoryChanged { get; set; }

  [Parameter]
  public EventCallback<bool> DirtyChanged { get; set; }

  /// <summary>
  /// True when the edit preference is set or the record is new; every editor except the two audit
  /// fields uses it for ReadOnly.
  /// </summary>
  private bool canEdit;
  /// <summary>
  /// Suggestion list for the description combo box; because AllowUserInput is on, text outside this
  /// list is still accepted.
  /// </summary>
  private List<string> descriptions = null!;

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // Renders nothing while there is no model, so the editor builders below can dereference
    // ObgynHistory without null checks.
    if (ObgynHistory == null)
    {
      return;
    }

    builder.OpenComponent<DxFormLayout>(0);
    builder.AddComponentParameter(1, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
    builder.AddComponentParameter(2, "ChildContent", (RenderFragment)BuildLayoutItems);
    builder.CloseComponent();
  }

  private void BuildLayoutItems(RenderTreeBuilder builder)
  {
    // Each item gets its own outer sequence number, and AddFormItem wraps it in a region, so the
    // inner sequence numbers can restart at 0 for every item without clashing.
    AddFormItem(builder, 0, CaptionFor(() => ObgynHistory.Description), 12, BuildDescriptionEditor);
    AddFormItem(builder, 1, CaptionFor(() => ObgynHistory.ObgynDate), 12, BuildDateEditor);
    AddFormItem(builder, 2, CaptionFor(() => ObgynHistory.Physician), 12, BuildPhysicianEditor);
    AddFormItem(builder, 3, CaptionFor(() => ObgynHistory.Institution), 12, BuildInstitutionEditor);

    // The note sits in a captioned group rather than a plain form item, and its memo spans the
    // full width below the four full-width fields.
    builder.OpenComponent<DxFormLayoutGroup>(4);
    builder.AddComponentParameter(5, "Caption", "Note");
    builder.AddComponentParameter(6, "CssClass", "phs-layout-no-padding mt-2");
    builder.AddComponentParameter(7, "ChildContent", (RenderFragment)BuildNoteItem);
    builder.CloseComponent();

    // The audit fields take half the row each (6 of 12 columns), so they sit side by side at
    // medium width and up.
    AddFormItem(builder, 8, CaptionFor(() => ObgynHistory.CreateUser), 6, BuildCreateUserEditor);
    AddFormItem(builder, 9, CaptionFor(() => ObgynHistory.CreateDate), 6, BuildCreateDateEditor);
  }

  private static void AddFormItem(RenderTreeBuilder builder, int sequence, string caption, int colSpanMd, RenderFragment editor)
  {
    // The region gives each call its own sequence-number scope, which the diffing algorithm needs
    // when the same helper emits identical inner numbers several times.
    builder.OpenRegion(sequence);
    builder.OpenComponent<DxFormLayoutItem>(0);
    builder.AddComponentParameter(1, "Caption", caption);
    builder.AddComponentParameter(2, "ColSpanMd", colSpanMd);
    // The template ignores its context argument and always returns the same editor fragment.
    builder.AddComponentParameter(3, "Template", (RenderFragment<object>)(_ => editor));
    builder.CloseComponent();
    builder.CloseRegion();
  }

  private void BuildDescriptionEditor(RenderTreeBuilder builder)
  {
    builder.OpenComponent<DxComboBox<string, string>>(0);
    builder.AddComponentParameter(1, "Data", (IEnumerable<string>)descriptions);
    builder.AddComponentParameter(2, "InputCssClass", "description-input");
    // Passed through as an input attribute, capping typed descriptions at 100 characters.
    builder.AddComponentParameter(3, "maxlength", "100");
    builder.AddComponentParameter(4, "AllowUserInput", true);
    builder.AddComponentParameter(5, "DropDownTriggerMode", DropDownTriggerMode.DoubleClick);
    builder.AddComponentParameter(6, "SearchMode", ListSearchMode.AutoSearch);
    builder.AddComponentParameter(7, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
    builder.AddComponentParameter(8, "ReadOnly", !canEdit);
    builder.AddComponentParameter(9, "autocomplete", "nope");
    builder.AddComponentParameter(10, "Text", ObgynHistory.Description);
    // Edits go straight into the model; dirty tracking depends on the model raising
    // PropertyChanged from this setter.
    builder.AddComponentParameter(11, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ObgynHistory.Description = value; }));
    builder.AddComponentParameter(12, "TextExpression", (Expression<Func<string>>)(() => ObgynHistory.Description));
    builder.CloseComponent();
  }

  private void BuildDateEditor(RenderTreeBuilder builder)
  {
    builder.OpenComponent<PhsDateInput>(0);
    builder.AddComponentParameter(1, "ReadOnly", !canEdit);
    builder.AddComponentParameter(2, "MaxLength", 100);
    builder.AddComponentParameter(3, "Text", ObgynHistory.ObgynDate);
    builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ObgynHistory.ObgynDate = value; }));
    builder.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => ObgynHistory.ObgynDate));
    builder.CloseComponent();
  }

  private void BuildPhysicianEditor(RenderTreeBuilder builder)
  {
    builder.OpenComponent<PhsTextBox>(0);
    builder.AddComponentParameter(1, "ReadOnly", !canEdit);
    // OnInput pushes each keystroke into the model, so DirtyChanged can fire while the user is
    // still typing rather than only on blur.
    builder.AddComponentParameter(2, "BindValueMode", BindValueMode.OnInput);
    builder.AddComponentParameter(3, "Text", ObgynHistory.Physician);
    builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ObgynHistory.Physician = value; }));
    builder.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => ObgynHistory.Physician));
    builder.CloseComponent();
  }

  private void BuildInstitutionEditor(RenderTreeBuilder builder)
  {
    builder.OpenComponent<PhsTextBox>(0);
    builder.AddComponentParameter(1, "ReadOnly", !canEdit);
    builder.AddComponentParameter(2, "BindValueMode", BindValueMode.OnInput);
    builder.AddComponentParameter(3, "Text", ObgynHistory.Institution);
    builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ObgynHistory.Institution = value; }));
    builder.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => ObgynHistory.Institution));
    builder.CloseComponent();
  }

  private void BuildNoteItem(RenderTreeBuilder builder)
  {
    builder.OpenComponent<DxFormLayoutItem>(0);
    builder.AddComponentParameter(1, "ColSpanXs", 12);
    builder.AddComponentParameter(2, "CssClass", "phs-layout-no-padding");
    // The note item spans all 12 columns at every screen size, and its template returns the memo
    // regardless of context.
    builder.AddComponentParameter(3, "Template", (RenderFragment<object>)(_ => BuildNoteEditor));
    builder.CloseComponent();
  }

  private void BuildNoteEditor(RenderTreeBuilder builder)
  {
    builder.OpenComponent<PhsMemo>(0);
    builder.AddComponentParameter(1, "Rows", 4);
    builder.AddComponentParameter(2, "ReadOnly", !canEdit);
    builder.AddComponentParameter(3, "BindValueMode", BindValueMode.OnInput);
    builder.AddComponentParameter(4, "Text", ObgynHistory.Note);
    builder.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ObgynHistory.Note = value; }));
    builder.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => ObgynHistory.Note));
    builder.CloseComponent();
  }

  private void BuildCreateUserEditor(RenderTreeBuilder builder)
  {
    builder.OpenComponent<PhsTextBox>(0);
    // Always read-only, whatever canEdit says, although the change callback is still wired to the
    // model.
    builder.AddComponentParameter(1, "ReadOnly", true);
    builder.AddComponentParameter(2, "Text", ObgynHistory.CreateUser);
    builder.AddComponentParameter(3, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ObgynHistory.CreateUser = value; }));
    builder.AddComponentParameter(4, "TextExpression", (Expression<Func<string>>)(() => ObgynHistory.CreateUser));
    builder.CloseComponent();
  }

  private void BuildCreateDateEditor(RenderTreeBuilder builder)
  {
    builder.OpenComponent<PhsDateEdit>(0);
    builder.AddComponentParameter(1, "ReadOnly", true);
    builder.AddComponentParameter(2, "Date", ObgynHistory.CreateDate);
    builder.AddComponentParameter(3, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => { ObgynHistory.CreateDate = value; }));
    builder.AddComponentParameter(4, "DateExpression", (Expression<Func<DateTime?>>)(() => ObgynHistory.CreateDate));
    builder.CloseComponent();
  }

  protected override async Task OnInitializedAsync()
  {
    // Order matters inside the wrapper: the model must be loaded first because canEdit depends on
    // IsNew. For example, an existing record with the preference off is read-only, while a new
    // record is editable either way.
    await ProcessingSvc.ShowAndInvoke(async () =>
    {
      ObgynHistory = ObgynHistoryId != null ?
        (await ObgynHistoryRepo.Get((int)ObgynHistoryId)).Result :
        new PatientObgynHistoryModel();
      var prefs = (await PrefRepo.Get(PrefName.PatientOBGYNHistoryEdit)).Result;
      canEdit = prefs.GetBoolPref(PrefName.PatientOBGYNHistoryEdit) || ObgynHistory.IsNew;
      descriptions = (await ObgynHistoryRepo.GetDescriptions()).Result;
    });

    // Runs after all loads finish, so the model it subscribes to is the one that was just loaded
    // or created.
    await SetupControl();
  }

  public async Task ResetData()
  {
    // canEdit and descriptions keep the values from initialization; only the model is swapped.
    ObgynHistory = new PatientObgynHistoryModel();
    await SetupControl();
  }

  private async Task SetupControl()
  {
    ObgynHistory.PatientId = PatientId;
    ObgynHistory.PropertyChanged += PropertyChanged;
    // Sets the baseline after PatientId is assigned, so the Dirty flag reported next reflects only
    // user edits.
    ObgynHistory.AcceptChanges();
    await DirtyChanged.InvokeAsync(ObgynHistory.Dirty);
    // Focuses the description input, which the combo box marks through InputCssClass.
    await SelectByClassName("description-input");
    // Forces a re-render so the editors bind to the current model instance.
    StateHasChanged();
  }

  /// <summary>
  /// Uses async void to match the event delegate; it reports the model's whole Dirty flag, not
  /// which property changed.
  /// </summary>
  private async void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
  {
    await DirtyChanged.InvokeAsync(ObgynHistory.Dirty);
  }

  public void Dispose()
  {
    // Guards against disposal before a model was ever assigned; it unsubscribes only from the
    // current model.
    if (ObgynHistory != null)
    {
      ObgynHistory.PropertyChanged -= PropertyChanged;
    }
  }
}
