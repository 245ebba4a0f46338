/*
 * Renders an edit form for one patient trauma record and keeps the parent told whether the record
 * has unsaved changes. On initialization it loads the record by id or starts a blank one, reads a
 * preference that decides whether fields are editable, and loads description suggestions, all
 * inside the processing service wrapper. SetupControl then stamps the patient id, subscribes to
 * the model's PropertyChanged, accepts the current values as the baseline and reports Dirty. Field
 * editors write straight into the model, and each PropertyChanged it raises forwards Dirty through
 * DirtyChanged; Dispose removes that subscription.
 */
#nullable enable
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

/// <summary>
/// CaptionFor, ProcessingSvc and SelectByClassName are used unqualified below, so they come from
/// PhsComponentBase.
/// </summary>
public class PatientTraumaEditor : PhsComponentBase, IDisposable
{
	/// <summary>
	/// Copied into the model in SetupControl, so a missing cascade leaves the model's PatientId
	/// null.
	/// </summary>
	[CascadingParameter(Name = "PatientId")]
	protected int? PatientId { get; set; }

	[Inject]
	private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; } = null!;

	[Inject]
	private IPatientTraumaRepo TraumaRepo { get; set; } = null!;

	[Inject]
	private ICachedPrefRepo PrefRepo { get; set; } = null!;

	/// <summary>
	/// Read only in OnInitializedAsync: a value loads that record, null starts a new one, and later
	/// changes do not reload.
	/// </summary>
	[Parameter]
	public int? TraumaId { get; set; }

	/// <summary>
	/// Replaced in OnInitializedAsync and ResetData, so a model passed in by the parent does not
	/// survive initialization.
	/// </summary>
	[Parameter]
	public PatientTraumaModel? Trauma { get; set; }

	[Parameter]
	public EventCallback<PatientTraumaModel> TraumaChanged { get; set; }

	/// <summary>
	/// Receives the model's Dirty flag after every setup and after every property change the model
	/// raises.
	/// </summary>
	[Parameter]
	public EventCallback<bool> DirtyChanged { get; set; }

	/// <summary>
	/// Stays false until preferences load, which keeps every editable field read-only during
	/// loading.
	/// </summary>
	private bool canEdit = false;
	/// <summary>
	/// Null until GetDescriptions returns, so the combo box starts with no suggestions.
	/// </summary>
	private List<string>? descriptions;

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// Nothing renders while no model exists, e.g. on a first render before loading finishes
		// when the parent passed none.
		if (Trauma == null)
			return;

		builder.OpenComponent<DxFormLayout>(0);
		builder.AddComponentParameter(1, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
		// Sequence numbers are fixed constants unique within this builder; the renderer diffs by
		// them, so new elements need new numbers rather than reused or computed ones.
		builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(layout =>
		{
			layout.OpenComponent<DxFormLayoutItem>(3);
			layout.AddComponentParameter(4, "Caption", CaptionFor(() => Trauma.Description));
			layout.AddComponentParameter(5, "ColSpanMd", 12);
			// The layout context is ignored; the fragment closes over Trauma and reads the current
			// model at every render.
			layout.AddComponentParameter(6, "Template", (RenderFragment<object>)(context => editor =>
			{
				editor.OpenComponent<DxComboBox<string, string>>(7);
				editor.AddComponentParameter(8, "Data", descriptions);
				editor.AddComponentParameter(9, "InputCssClass", "description-input");
				editor.AddComponentParameter(10, "maxlength", "100");
				// User input is allowed, so the description may be free text as well as one of the
				// loaded suggestions, which are filtered by prefix as the user types.
				editor.AddComponentParameter(11, "AllowUserInput", true);
				editor.AddComponentParameter(12, "DropDownTriggerMode", DropDownTriggerMode.Focus);
				editor.AddComponentParameter(13, "SearchMode", ListSearchMode.AutoSearch);
				editor.AddComponentParameter(14, "SearchFilterCondition", ListSearchFilterCondition.StartsWith);
				editor.AddComponentParameter(15, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
				// Editable fields take ReadOnly from canEdit, which is read at render time, so a
				// StateHasChanged is needed after it changes.
				editor.AddComponentParameter(16, "ReadOnly", !canEdit);
				editor.AddComponentParameter(17, "autocomplete", "nope");
				editor.AddComponentParameter(18, "Text", Trauma.Description);
				editor.AddComponentParameter(19, "TextChanged", EventCallback.Factory.Create<string>(this, value => Trauma.Description = value));
				editor.AddComponentParameter(20, "TextExpression", (Expression<Func<string>>)(() => Trauma.Description));
				editor.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutItem>(21);
			layout.AddComponentParameter(22, "Caption", CaptionFor(() => Trauma.TraumaDate));
			layout.AddComponentParameter(23, "ColSpanMd", 12);
			layout.AddComponentParameter(24, "Template", (RenderFragment<object>)(context => editor =>
			{
				editor.OpenComponent<PhsDateInput>(25);
				editor.AddComponentParameter(26, "ReadOnly", !canEdit);
				editor.AddComponentParameter(27, "MaxLength", 100);
				editor.AddComponentParameter(28, "Text", Trauma.TraumaDate);
				editor.AddComponentParameter(29, "TextChanged", EventCallback.Factory.Create<string>(this, value => Trauma.TraumaDate = value));
				editor.AddComponentParameter(30, "TextExpression", (Expression<Func<string>>)(() => Trauma.TraumaDate));
				editor.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutItem>(31);
			layout.AddComponentParameter(32, "Caption", CaptionFor(() => Trauma.Physician));
			layout.AddComponentParameter(33, "ColSpanMd", 12);
			layout.AddComponentParameter(34, "Template", (RenderFragment<object>)(context => editor =>
			{
				editor.OpenComponent<PhsTextBox>(35);
				editor.AddComponentParameter(36, "ReadOnly", !canEdit);
				editor.AddComponentParameter(37, "BindValueMode", BindValueMode.OnInput);
				editor.AddComponentParameter(38, "Text", Trauma.Physician);
				editor.AddComponentParameter(39, "TextChanged", EventCallback.Factory.Create<string>(this, value => Trauma.Physician = value));
				editor.AddComponentParameter(40, "TextExpression", (Expression<Func<string>>)(() => Trauma.Physician));
				editor.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutItem>(41);
			layout.AddComponentParameter(42, "Caption", CaptionFor(() => Trauma.Institution));
			layout.AddComponentParameter(43, "ColSpanMd", 12);
			layout.AddComponentParameter(44, "Template", (RenderFragment<object>)(context => editor =>
			{
				editor.OpenComponent<PhsTextBox>(45);
				editor.AddComponentParameter(46, "ReadOnly", !canEdit);
				editor.AddComponentParameter(47, "BindValueMode", BindValueMode.OnInput);
				editor.AddComponentParameter(48, "Text", Trauma.Institution);
				editor.AddComponentParameter(49, "TextChanged", EventCallback.Factory.Create<string>(this, value => Trauma.Institution = value));
				editor.AddComponentParameter(50, "TextExpression", (Expression<Func<string>>)(() => Trauma.Institution));
				editor.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutGroup>(51);
			layout.AddComponentParameter(52, "Caption", "Note");
			layout.AddComponentParameter(53, "CssClass", "phs-layout-no-padding mt-2");
			layout.AddComponentParameter(54, "ChildContent", (RenderFragment)(group =>
			{
				group.OpenComponent<DxFormLayoutItem>(55);
				group.AddComponentParameter(56, "ColSpanXs", 12);
				group.AddComponentParameter(57, "CssClass", "phs-layout-no-padding");
				group.AddComponentParameter(58, "Template", (RenderFragment<object>)(context => editor =>
				{
					editor.OpenComponent<PhsMemo>(59);
					editor.AddComponentParameter(60, "Rows", 4);
					editor.AddComponentParameter(61, "ReadOnly", !canEdit);
					editor.AddComponentParameter(62, "BindValueMode", BindValueMode.OnInput);
					editor.AddComponentParameter(63, "Text", Trauma.Note);
					editor.AddComponentParameter(64, "TextChanged", EventCallback.Factory.Create<string>(this, value => Trauma.Note = value));
					editor.AddComponentParameter(65, "TextExpression", (Expression<Func<string>>)(() => Trauma.Note));
					editor.CloseComponent();
				}));
				group.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutItem>(66);
			layout.AddComponentParameter(67, "Caption", CaptionFor(() => Trauma.CreateUser));
			// Two half-width items, so creator and creation date sit side by side on medium
			// screens and wider.
			layout.AddComponentParameter(68, "ColSpanMd", 6);
			layout.AddComponentParameter(69, "Template", (RenderFragment<object>)(context => editor =>
			{
				editor.OpenComponent<PhsTextBox>(70);
				// Audit fields are always read-only, whatever canEdit says.
				editor.AddComponentParameter(71, "ReadOnly", true);
				editor.AddComponentParameter(72, "Text", Trauma.CreateUser);
				editor.AddComponentParameter(73, "TextChanged", EventCallback.Factory.Create<string>(this, value => Trauma.CreateUser = value));
				editor.AddComponentParameter(74, "TextExpression", (Expression<Func<string>>)(() => Trauma.CreateUser));
				editor.CloseComponent();
			}));
			layout.CloseComponent();

			layout.OpenComponent<DxFormLayoutItem>(75);
			layout.AddComponentParameter(76, "Caption", CaptionFor(() => Trauma.CreateDate));
			layout.AddComponentParameter(77, "ColSpanMd", 6);
			layout.AddComponentParameter(78, "Template", (RenderFragment<object>)(context => editor =>
			{
				editor.OpenComponent<PhsDateEdit>(79);
				editor.AddComponentParameter(80, "ReadOnly", true);
				editor.AddComponentParameter(81, "Date", Trauma.CreateDate);
				editor.AddComponentParameter(82, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => Trauma.CreateDate = value));
				editor.AddComponentParameter(83, "DateExpression", (Expression<Func<DateTime?>>)(() => Trauma.CreateDate));
				editor.CloseComponent();
			}));
			layout.CloseComponent();
		}));
		builder.CloseComponent();
	}

	protected override async Task OnInitializedAsync()
	{
		await ProcessingSvc.ShowAndInvoke(async () =>
		{
			// An existing record is fetched and unwrapped from the repository response; otherwise
			// a new model is created.
			Trauma = TraumaId != null
				? (await TraumaRepo.Get((int)TraumaId)).Result
				: new PatientTraumaModel();

			var prefs = (await ((IPrefRepo)PrefRepo).Get(PrefName.PatientTraumaEdit, null)).Result;
			// New records are always editable; existing ones only when the preference is set, e.g.
			// preference false with an existing record gives read-only fields.
			canEdit = prefs.GetBoolPref(PrefName.PatientTraumaEdit) || Trauma.IsNew;

			descriptions = (await TraumaRepo.GetDescriptions()).Result;
		});

		// Runs after the processing wrapper returns, once Trauma is guaranteed to be assigned.
		await SetupControl();
	}

	/// <summary>
	/// Swaps in a blank model for another entry; canEdit and descriptions keep their values from
	/// initialization.
	/// </summary>
	public async Task ResetData()
	{
		Trauma = new PatientTraumaModel();
		await SetupControl();
	}

	private async Task SetupControl()
	{
		// Callers must assign Trauma first; the patient id is set before AcceptChanges so it falls
		// inside the accepted baseline.
		Trauma!.PatientId = PatientId;
		Trauma.PropertyChanged += PropertyChanged;
		Trauma.AcceptChanges();
		// Reports the state right after accepting, so the parent starts from the model's Dirty
		// value for the new baseline.
		await DirtyChanged.InvokeAsync(Trauma.Dirty);

		// The class name must match the InputCssClass given to the description combo box, or the
		// selection finds nothing.
		await SelectByClassName("description-input");

		// Re-renders so the new model, canEdit and suggestions appear.
		StateHasChanged();
	}

	/// <summary>
	/// The handler is async void because PropertyChanged handlers return void; the raiser cannot
	/// await it or see its exceptions.
	/// </summary>
	private async void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		await DirtyChanged.InvokeAsync(Trauma!.Dirty);
	}

	public void Dispose()
	{
		// Trauma can still be null if the component is disposed before loading assigns it.
		if (Trauma != null)
		{
			Trauma.PropertyChanged -= PropertyChanged;
		}
	}
}
