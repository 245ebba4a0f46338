/*
 * Renders a modal dialog for reviewing and changing a patient's outside medications within an
 * encounter. It has three panels: a drug search, an Active/Inactive grid of existing outside
 * medications, and a drug utilization review (DUR) panel. On start it reads three access
 * preferences, loads the patient's medications split by IsCurrent, and then requests a DUR.
 * Adding, editing or deactivating opens an editor dialog or a reason prompt; when that yields an
 * encounter, the dialog swaps in the new Encounter, reloads both lists and reruns the DUR. Close
 * returns the latest Encounter as the modal's result.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter
{
	public class EncounterOutsideMedManagerDlg : DialogComponentBase
	{
		/// <summary>
		/// Replaced internally after each editor return or successful save. Its EncounterNoteId and
		/// EncounterNoteRowVersion are copied onto medications before they are saved or edited, so
		/// later saves carry the newest note row version.
		/// </summary>
		[Parameter]
		public EncounterModel Encounter { get; set; }

		[Inject]
		IMessageSvc MsgSvc { get; set; }

		[Inject]
		IDialogSvc DlgSvc { get; set; }

		/// <summary>
		/// Captured in BuildRenderTree and used only by Close; it stays null until the first render
		/// completes.
		/// </summary>
		private DialogChrome dlgRef;

		[Inject]
		IDurRepo DurRepo { get; set; }

		[Inject]
		IPatientOutsideMedRepo MedRepo { get; set; }

		[Inject]
		ICachedPrefRepo PrefRepo { get; set; }

		/// <summary>
		/// Set through the search list's SearchedChanged callback; while false, an info alert is
		/// rendered under the search list.
		/// </summary>
		private bool searched = false;
		/// <summary>
		/// 0 is the Active tab and 1 the Inactive tab. It picks the list bound to the grid, the
		/// width of the first column and whether the Deactivate link is shown.
		/// </summary>
		private int activeTabIndex = 0;
		/// <summary>
		/// Shared by both tabs, since nothing resets it when activeTabIndex changes.
		/// </summary>
		private int medPageIndex = 0;

		/// <summary>
		/// Both lists are rebuilt as new instances on every LoadData call, and the grid binds to
		/// whichever one the tab selects.
		/// </summary>
		private List<PatientOutsideMedicationModel> ActiveMeds { get; set; } = new();
		private List<PatientOutsideMedicationModel> InactiveMeds { get; set; } = new();

		/// <summary>
		/// The selected grid row. While it is null, RunDUR reviews the whole patient instead of one
		/// medication; DeactivateMed clears it.
		/// </summary>
		private PatientOutsideMedicationModel Medication { get; set; }
		/// <summary>
		/// Passed to DurViewer on each render, and stays null until RunDUR first stores a result.
		/// </summary>
		private DrugUtilizationReviewModel DurModel { get; set; }

		/// <summary>
		/// Wraps the content and buttons fragments in DialogChrome and captures the chrome instance
		/// for Close.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<DialogChrome>(0);
			builder.AddAttribute(1, "Content", (RenderFragment)BuildContent);
			builder.AddAttribute(2, "Buttons", (RenderFragment)BuildButtons);
			builder.AddComponentReferenceCapture(3, r => dlgRef = (DialogChrome)r);
			builder.CloseComponent();
		}

		/// <summary>
		/// Builds the search, medication-list and DUR panels. The optional blocks use their own
		/// sequence numbers so the render diff can match them whether or not they are emitted.
		/// </summary>
		private void BuildContent(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "grid-cont");

			builder.OpenElement(2, "div");
			builder.AddAttribute(3, "class", "search-container");
			builder.OpenComponent<SectionTitle>(4);
			builder.AddComponentParameter(5, "Title", "Search");
			builder.CloseComponent();
			builder.OpenComponent<OutsideMedSearchList>(6);
			builder.AddComponentParameter(7, "MedClicked", EventCallback.Factory.Create<DrugSearchResultModel>(this, AddNewOutsideMed));
			builder.AddComponentParameter(8, "PageSize", 7);
			builder.AddComponentParameter(9, "SearchFieldColumnWidth", 4);
			builder.AddComponentParameter(10, "SearchedChanged", EventCallback.Factory.Create<bool>(this, v => { searched = v; }));
			builder.CloseComponent();
			if (!searched)
			{
				builder.OpenElement(11, "div");
				builder.OpenComponent<CyvirenAlert>(12);
				builder.AddComponentParameter(13, "Message", "Search and select a medication to start process, or click Add Custom if you can't find the medication. Custom medications are not included in the Drug Utilization Review.");
				builder.AddComponentParameter(14, "Type", CyvirenAlertType.Info);
				builder.CloseComponent();
				builder.CloseElement();
			}
			builder.CloseElement();

			builder.OpenElement(15, "div");
			builder.AddAttribute(16, "class", "meds-list");
			builder.OpenComponent<SectionTitle>(17);
			builder.AddComponentParameter(18, "Title", "Current Outside Medications");
			builder.CloseComponent();
			builder.OpenComponent<DxTabs>(19);
			builder.AddComponentParameter(20, "ActiveTabIndex", activeTabIndex);
			builder.AddComponentParameter(21, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, v => { activeTabIndex = v; }));
			builder.AddAttribute(22, "ChildContent", (RenderFragment)(tabs =>
			{
				tabs.OpenComponent<DxTabPage>(0);
				tabs.AddComponentParameter(1, "Text", "Active");
				tabs.CloseComponent();
				tabs.OpenComponent<DxTabPage>(2);
				tabs.AddComponentParameter(3, "Text", "Inactive");
				tabs.CloseComponent();
			}));
			builder.CloseComponent();

			Type t = typeof(PatientOutsideMedicationModel);
			// For example, when activeTabIndex is 1, the grid shows InactiveMeds, and an empty
			// list shows "No Inactive Outside Medications." instead of a grid.
			var meds = activeTabIndex == 0 ? ActiveMeds : InactiveMeds;
			if (meds.Count > 0)
			{
				builder.OpenElement(23, "div");
				builder.AddAttribute(24, "class", "med-grid");
				builder.OpenComponent<DxGrid>(25);
				builder.AddComponentParameter(26, "Data", meds);
				builder.AddComponentParameter(27, "style", "max-height: 100%");
				builder.AddComponentParameter(28, "KeyFieldName", "PatientOutsideMedicationId");
				builder.AddComponentParameter(29, "AllowSelectRowByClick", true);
				builder.AddComponentParameter(30, "SelectedDataItem", Medication);
				// Selecting a row stores it as Medication and starts a DUR scoped to that
				// medication.
				builder.AddComponentParameter(31, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, m =>
				{
					Medication = (PatientOutsideMedicationModel)m;
					// The DUR task is discarded, so the callback returns before the review
					// finishes; RunDUR calls StateHasChanged itself when done.
					_ = RunDUR();
				}));
				builder.AddComponentParameter(32, "PageSize", 10);
				builder.AddComponentParameter(33, "PageIndex", medPageIndex);
				builder.AddComponentParameter(34, "PageIndexChanged", EventCallback.Factory.Create<int>(this, v => { medPageIndex = v; }));
				builder.AddAttribute(35, "Columns", (RenderFragment)(cols => BuildColumns(cols, t)));
				builder.CloseComponent();
				builder.CloseElement();
			}
			else
			{
				builder.OpenElement(36, "div");
				builder.OpenComponent<CyvirenAlert>(37);
				builder.AddComponentParameter(38, "Message", activeTabIndex == 0 ? "No Active Outside Medications." : "No Inactive Outside Medications.");
				builder.CloseComponent();
				builder.CloseElement();
			}
			builder.CloseElement();

			builder.OpenElement(39, "div");
			builder.AddAttribute(40, "class", "dur-container");
			builder.OpenComponent<SectionTitle>(41);
			builder.AddComponentParameter(42, "Title", "DUR");
			builder.CloseComponent();
			builder.OpenComponent<DurViewer>(43);
			builder.AddComponentParameter(44, "DurReview", DurModel);
			builder.CloseComponent();
			builder.CloseElement();

			builder.CloseElement();
		}

		/// <summary>
		/// The first column holds the action links. It is 8em wide on the Active tab, where Edit
		/// and Deactivate both appear, and 40px on the Inactive tab, where only Edit appears.
		/// </summary>
		private void BuildColumns(RenderTreeBuilder builder, Type t)
		{
			builder.OpenComponent<DxGridDataColumn>(0);
			builder.AddComponentParameter(1, "Width", activeTabIndex == 0 ? "8em" : "40px");
			builder.AddAttribute(2, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
			{
				// Each cell captures its own row item, so the Edit and Deactivate handlers act on
				// that row.
				var med = context.DataItem as PatientOutsideMedicationModel;
				cell.OpenElement(0, "div");
				cell.AddAttribute(1, "class", "d-flex float-end justify-content-around");
				cell.OpenComponent<CyvirenNavLink>(2);
				cell.AddComponentParameter(3, "Enabled", canEdit);
				cell.AddComponentParameter(4, "class", "me-1");
				cell.AddComponentParameter(5, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditAllergyAsync(med)));
				cell.AddAttribute(6, "ChildContent", (RenderFragment)(c => c.AddContent(0, "Edit")));
				cell.CloseComponent();
				if (activeTabIndex == 0)
				{
					cell.OpenComponent<CyvirenNavLink>(7);
					cell.AddComponentParameter(8, "Enabled", canDelete);
					cell.AddComponentParameter(9, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeactivateMed(med)));
					cell.AddAttribute(10, "ChildContent", (RenderFragment)(c => c.AddContent(0, "Deactivate")));
					cell.CloseComponent();
				}
				cell.CloseElement();
			}));
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(3);
			builder.AddComponentParameter(4, "Caption", "Name");
			builder.AddComponentParameter(5, "MinWidth", 200);
			// Rows are sorted ascending by the displayed Description text.
			builder.AddComponentParameter(6, "SortIndex", 1);
			builder.AddComponentParameter(7, "SortMode", GridColumnSortMode.DisplayText);
			builder.AddComponentParameter(8, "SortOrder", GridColumnSortOrder.Ascending);
			builder.AddComponentParameter(9, "FieldName", "Description");
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(10);
			builder.AddComponentParameter(11, "FieldName", "Sig");
			builder.AddComponentParameter(12, "MinWidth", 150);
			// Captions for the remaining columns come from CaptionFor on the model type captured
			// in BuildContent.
			builder.AddComponentParameter(13, "Caption", CyvirenComponentBase.CaptionFor(t, "Sig"));
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(14);
			builder.AddComponentParameter(15, "FieldName", "PrescribingProvider");
			builder.AddComponentParameter(16, "MinWidth", 110);
			builder.AddComponentParameter(17, "Caption", CyvirenComponentBase.CaptionFor(t, "PrescribingProvider"));
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(18);
			builder.AddComponentParameter(19, "FieldName", "StartDate");
			builder.AddComponentParameter(20, "Width", "120px");
			builder.AddComponentParameter(21, "Caption", CyvirenComponentBase.CaptionFor(t, "StartDate"));
			builder.AddComponentParameter(22, "DisplayFormat", "MM/dd/yyyy");
			builder.CloseComponent();

			builder.OpenComponent<DxGridDataColumn>(23);
			builder.AddComponentParameter(24, "FieldName", "StopDate");
			builder.AddComponentParameter(25, "Width", "120px");
			builder.AddComponentParameter(26, "Caption", CyvirenComponentBase.CaptionFor(t, "StopDate"));
			builder.AddComponentParameter(27, "DisplayFormat", "MM/dd/yyyy");
			builder.CloseComponent();
		}

		/// <summary>
		/// The two add buttons are enabled only when canAdd is true; Close is always enabled.
		/// </summary>
		private void BuildButtons(RenderTreeBuilder builder)
		{
			builder.OpenComponent<DxButton>(0);
			builder.AddComponentParameter(1, "Text", "No Known Outside Meds");
			builder.AddComponentParameter(2, "RenderStyle", ButtonRenderStyle.Secondary);
			builder.AddComponentParameter(3, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoClick(AddNoKnown)));
			builder.AddComponentParameter(4, "Enabled", canAdd);
			builder.CloseComponent();

			builder.OpenComponent<DxButton>(5);
			builder.AddComponentParameter(6, "Text", "Add Custom");
			builder.AddComponentParameter(7, "RenderStyle", ButtonRenderStyle.Secondary);
			builder.AddComponentParameter(8, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoClick(AddCustomOutsideMed)));
			builder.AddComponentParameter(9, "Enabled", canAdd);
			builder.CloseComponent();

			builder.OpenComponent<DxButton>(10);
			builder.AddComponentParameter(11, "Text", "Close");
			builder.AddComponentParameter(12, "RenderStyle", ButtonRenderStyle.Primary);
			builder.AddComponentParameter(13, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => { DoClick(Close); }));
			builder.CloseComponent();
		}

		/// <summary>
		/// Preferences are read first so the permission flags are set before the first data render,
		/// and medications load before the first DUR request.
		/// </summary>
		protected override async Task OnInitializedAsync()
		{
			var prefs = (await PrefRepo.GetMany(PrefName.PatientOutsideMedicationAdd, PrefName.PatientOutsideMedicationEdit, PrefName.PatientOutsideMedicationDelete)).Result;
			canAdd = prefs.GetAccessPref(PrefName.PatientOutsideMedicationAdd);
			canEdit = prefs.GetAccessPref(PrefName.PatientOutsideMedicationEdit);
			canDelete = prefs.GetAccessPref(PrefName.PatientOutsideMedicationDelete);

			await LoadData();
			await RunDUR();
		}

		/// <summary>
		/// The repository call runs inside ProcessingSvc.ShowAndInvoke. A failed result produces
		/// two empty lists rather than keeping the previous ones.
		/// </summary>
		private async Task LoadData()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				// The null-conditional on Encounter lets this run with a null PatientId when no
				// encounter was passed.
				PatientOutsideMedicationSearchArgsModel requestModel = new PatientOutsideMedicationSearchArgsModel
				{
					PatientId = Encounter?.PatientId
				};

				var res = await MedRepo.Get(requestModel);

				var meds = res.Success ? res.Result : new List<PatientOutsideMedicationModel>();
				ActiveMeds = new List<PatientOutsideMedicationModel>(meds.Where(m => m.IsCurrent));
				InactiveMeds = new List<PatientOutsideMedicationModel>(meds.Where(m => !m.IsCurrent));
			});

			StateHasChanged();
		}

		/// <summary>
		/// Becomes true after the first SetParametersAsync call and is never reset.
		/// </summary>
		bool parametersSet = false;
		private bool canAdd;
		private bool canEdit;
		private bool canDelete;

		/// <summary>
		/// Only the first parameter set is applied. Later sets from the parent are ignored, so they
		/// cannot overwrite the Encounter that this dialog replaces internally.
		/// </summary>
		public override Task SetParametersAsync(ParameterView parameters)
		{
			if (parametersSet) return Task.CompletedTask;
			parametersSet = true;

			return base.SetParametersAsync(parameters);
		}

		/// <summary>
		/// Invoked from the search list's MedClicked callback, which receives no permission flag,
		/// so canAdd is checked here and a warning is shown on denial. The new medication is seeded
		/// from the search result, the patient ID and the current note version, then opened in the
		/// editor. A null editor result means nothing changed. Nothing happens when PatientId is
		/// null.
		/// </summary>
		private async Task AddNewOutsideMed(DrugSearchResultModel drugSearchResult)
		{
			if (!canAdd)
			{
				MsgSvc.ShowWarning("You do not have permission to add Outside Medications", "Warning");
				return;
			}

			if (Encounter.PatientId.HasValue)
			{
				var med = new PatientOutsideMedicationModel
				{
					EncounterNoteId = this.Encounter.EncounterNoteId,
					EncounterNoteRowVersion = this.Encounter.EncounterNoteRowVersion,
				};
				med.Init(drugSearchResult, Encounter.PatientId.Value);

				Dictionary<string, object> parameters = new();
				parameters.Add("Medication", med);

				var enc = await DlgSvc.ShowDlg<EncounterOutsideMedCompDlg, EncounterModel>("Outside Medication Editor", parameters, ModalDlgSizes.Small);

				if (enc == null)
					return;

				Encounter = enc;
				await LoadData();
				await RunDUR();
			}
		}

		/// <summary>
		/// Stamps the grid item with the current note ID and row version. The editor then receives
		/// JsonHelper.Clone of that item rather than the item itself, and opens read-only when
		/// canEdit is false. A returned encounter triggers a reload and a new DUR; null returns
		/// early.
		/// </summary>
		private async Task EditAllergyAsync(PatientOutsideMedicationModel med)
		{
			if (Encounter.PatientId.HasValue)
			{
				var parameters = new Dictionary<string, object>();
				med.EncounterNoteId = this.Encounter.EncounterNoteId;
				med.EncounterNoteRowVersion = this.Encounter.EncounterNoteRowVersion;
				parameters.Add("Medication", Code.Json.JsonHelper.Clone(med));
				parameters.Add("ReadOnly", !canEdit);

				var enc = await DlgSvc.ShowDlg<EncounterOutsideMedCompDlg, EncounterModel>("Outside Medication Editor", parameters, ModalDlgSizes.Small);

				if (enc == null)
					return;

				Encounter = enc;
				await LoadData();
				await RunDUR();
			}
		}

		/// <summary>
		/// The reason prompt is given a limit of 100 and is prefilled with any existing reason. A
		/// null or empty reason cancels before the medication is changed.
		/// </summary>
		private async Task DeactivateMed(PatientOutsideMedicationModel med)
		{
			string reason = await DlgSvc.ShowReasonDlg("Deactivate Reason", 100, med.InactiveReason);

			if (string.IsNullOrEmpty(reason))
				return;

			// The reason and the Active flag are set on the grid item itself and then saved.
			med.InactiveReason = reason;
			med.Active = false;
			await Save(med);

			// The selection is cleared because the deactivated item leaves the Active list.
			// Without a selection, the DUR that follows covers the whole patient.
			Medication = null;
			await LoadData();
			await RunDUR();
		}

		/// <summary>
		/// Saves a no-known-medications record directly, without the editor. Save reloads the lists
		/// on success, but no DUR rerun follows here.
		/// </summary>
		private async Task AddNoKnown()
		{
			if (Encounter.PatientId.HasValue)
			{
				PatientOutsideMedicationModel med = new PatientOutsideMedicationModel();
				med.InitNoKnown(Encounter.PatientId.Value);

				await Save(med);
			}
		}

		/// <summary>
		/// Follows the same editor round-trip as AddNewOutsideMed, but starts from InitCustom
		/// instead of a search result and does not check canAdd, which only the button's Enabled
		/// flag reflects.
		/// </summary>
		private async Task AddCustomOutsideMed()
		{
			if (Encounter.PatientId.HasValue)
			{
				PatientOutsideMedicationModel med = new PatientOutsideMedicationModel();
				med.InitCustom(Encounter.PatientId.Value);
				med.EncounterNoteId = this.Encounter.EncounterNoteId;
				med.EncounterNoteRowVersion = this.Encounter.EncounterNoteRowVersion;

				Dictionary<string, object> parameters = new();
				parameters.Add("Medication", med);

				var enc = await DlgSvc.ShowDlg<EncounterOutsideMedCompDlg, EncounterModel>("Outside Medication Editor", parameters, ModalDlgSizes.Small);

				if (enc == null)
					return;

				Encounter = enc;
				await LoadData();
				await RunDUR();
			}
		}

		/// <summary>
		/// Chooses a medication-specific DUR when a row is selected, otherwise a patient-wide DUR
		/// when a PatientId exists. If neither applies, DurModel keeps its previous value; the view
		/// is refreshed in every case.
		/// </summary>
		private async Task RunDUR()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				if (Medication != null)
				{
					var res = await DurRepo.GetPatientOutsideMedicationDur(Medication);
					DurModel = res.Result;
				}
				else if (Encounter.PatientId.HasValue)
				{
					var res = await DurRepo.GetPatientDur(Encounter.PatientId.Value);
					DurModel = res.Result;
				}

				StateHasChanged();
			});
		}

		/// <summary>
		/// The note ID and row version are copied right before the call so the save uses the
		/// Encounter as it stands at that moment. On success, the returned encounter replaces it
		/// and the lists reload; on failure, nothing here changes.
		/// </summary>
		private async Task Save(PatientOutsideMedicationModel med)
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				med.EncounterNoteId = this.Encounter.EncounterNoteId;
				med.EncounterNoteRowVersion = this.Encounter.EncounterNoteRowVersion;
				var res = await MedRepo.SaveToEncounter(med);
				if (res.Success)
				{
					Encounter = res.Result;
					await LoadData();
				}
			});
		}

		/// <summary>
		/// Returns the current Encounter as an Ok modal result so the caller receives any note
		/// version produced by saves. This does nothing while dlgRef is null.
		/// </summary>
		private void Close()
		{
			dlgRef?.Close(Blazored.Modal.Services.ModalResult.Ok(Encounter));
		}
	}
}
