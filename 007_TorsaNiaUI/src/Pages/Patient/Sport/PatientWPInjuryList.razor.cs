/*
 * Renders a patient's sports-injury page: a title, a command bar whose button asks the embedded
 * injury list to start a new event, the injury grid, and, once an injury is selected, tabs of its
 * procedures and notes. The grid's selection and page index are read from and written to the
 * shared work-place state service instead of component fields. On start-up the component first
 * records the panel and patient in that state, then loads the add permission from cached
 * preferences while the processing indicator shows.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace TorsaNia.UI.Pages.Patient.Sport;
[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/SportsInjuries")]
public class PatientWPInjuryList : PatientWorkPlaceComponentBase
{

	/// <summary>
	/// Filled by the reference capture during rendering and null before the first render completes,
	/// which is why the button's click handler uses a null-conditional call.
	/// </summary>
	private InjuryEventList injuryList;
	/// <summary>
	/// Stays false until the preference load finishes, so the button first renders disabled.
	/// </summary>
	private bool canAdd;

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<PhsPageTitle>(0);
		builder.AddComponentParameter(1, "Title", "Sports Injuries");
		builder.CloseComponent();
		builder.AddMarkupContent(2, "\r\n\r\n");
		builder.OpenElement(3, "div");
		builder.AddAttribute(4, "class", "patient-wp-list-layout");

		builder.OpenComponent<CommandContainer>(5);
		builder.AddComponentParameter(6, "CssClass", "mb-2 mt-1");
		builder.AddAttribute(7, "ChildContent", (RenderFragment)(commands =>
		{
			commands.OpenComponent<DxButton>(8);
			commands.AddComponentParameter(9, "Text", "New Sports Injury Event");
			commands.AddComponentParameter(10, "Click",
				EventCallback.Factory.Create<MouseEventArgs>(this, () => injuryList?.DoNewPatientInjuryEvent()));
			commands.AddComponentParameter(11, "Enabled", canAdd);
			commands.CloseComponent();
		}));
		builder.CloseComponent();
		builder.AddMarkupContent(12, "\r\n    ");

		builder.OpenElement(13, "div");
		builder.AddAttribute(14, "class", "d-flex flex-column");
		builder.OpenComponent<InjuryEventList>(15);
		builder.AddComponentParameter(16, "PatientId", PatientId);
		// The list reports a new selection through the callback below, which writes it to shared
		// state and re-renders this page so the tabs can appear.
		builder.AddComponentParameter(17, "SelectedItem", SelectedInjury);
		builder.AddComponentParameter(18, "SelectedItemChanged",
			EventCallback.Factory.Create<PatientInjuryFinderViewModel>(this, value => SelectedInjury = value));
		builder.AddComponentParameter(19, "GridPageIndex", ActivePageIndex);
		builder.AddComponentParameter(20, "GridPageIndexChanged",
			EventCallback.Factory.Create<int>(this, value => ActivePageIndex = value));
		builder.AddComponentReferenceCapture(21, value => injuryList = (InjuryEventList)value);
		builder.CloseComponent();

		// Tabs need both ids, because the procedure and note lists are keyed by the selected
		// injury.
		if (SelectedInjury?.PatientId != null && SelectedInjury.PatientInjuryId.HasValue)
		{
			builder.OpenComponent<DxTabs>(22);
			builder.AddAttribute(23, "ChildContent", (RenderFragment)(tabs =>
			{
				tabs.OpenComponent<DxTabPage>(24);
				tabs.AddComponentParameter(25, "Text", "Procedures");
				tabs.AddAttribute(26, "ChildContent", (RenderFragment)(page =>
				{
					page.OpenComponent<InjuryProcedureList>(27);
					page.AddComponentParameter(28, "PatientId", (int?)SelectedInjury.PatientId.Value);
					page.AddComponentParameter(29, "PatientInjuryId", (int?)SelectedInjury.PatientInjuryId.Value);
					page.CloseComponent();
				}));
				tabs.CloseComponent();
				tabs.AddMarkupContent(30, "\r\n                ");
				tabs.OpenComponent<DxTabPage>(31);
				tabs.AddComponentParameter(32, "Text", "Notes");
				tabs.AddAttribute(33, "ChildContent", (RenderFragment)(page =>
				{
					page.OpenComponent<InjuryNoteList>(34);
					page.AddComponentParameter(35, "PatientInjuryId", SelectedInjury.PatientInjuryId.Value);
					page.CloseComponent();
				}));
				tabs.CloseComponent();
			}));
			builder.CloseComponent();
		}

		builder.CloseElement();
		builder.CloseElement();
	}

	[Parameter]
	public int PatientId { get; set; }

	/// <summary>
	/// Lives in the state service rather than in this component instance.
	/// </summary>
	public int ActivePageIndex
	{
		get => PatientWorkPlaceStateSvc.InjuryListState.GridPage;
		set => PatientWorkPlaceStateSvc.InjuryListState.GridPage = value;
	}

	private PatientInjuryFinderViewModel SelectedInjury
	{
		get => PatientWorkPlaceStateSvc.InjuryListState.SelectedItem;
		set => PatientWorkPlaceStateSvc.InjuryListState.SelectedItem = value;
	}

	protected override async Task OnInitializedAsync()
	{
		await ProcessingSvc.ShowAndInvoke(async () =>
		{
			// Loads the preference group under the same name that the boolean is then read from.
			PrefDictionary prefs = (await PrefRepo.Get(PrefName.SportInjuryAdd)).Result;
			canAdd = prefs.GetBoolPref(PrefName.SportInjuryAdd);
		});;
	}
	/// <summary>
	/// Blazor runs this before OnInitializedAsync, so the panel and patient are set in state before
	/// the preference load is awaited.
	/// </summary>
	protected override void OnInitialized()
	{
		PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.SportsInjuries);
		PatientWorkPlaceStateSvc.SetPatientId(PatientId);
	}

	[Inject]
	private ICachedPrefRepo PrefRepo { get; set; }
}
