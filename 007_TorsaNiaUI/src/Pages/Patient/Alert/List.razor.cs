/*
 * Blazor page that shows a patient's alerts inside the patient workplace layout. On first load it
 * records the alerts panel and patient id in the shared PatientWorkPlaceStateSvc, reads access
 * preferences, then clears Loading; until then only the title and an empty container render. The
 * toolbar's New Alert button is enabled when any alert-edit preference grants access, and the
 * secure message control is disabled without the message preference. The tab page reads its list
 * and tab state from PatientWorkPlaceStateSvc.AlertListState and writes changes back through
 * callbacks, so that state lives in the service rather than in this page.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Alert
{
	[Layout(typeof(PatientWorkPlace))]
	[Route("/patient/{PatientId:int}/alerts")]
	public class PatientWorkPlaceAlertList : PatientWorkPlaceComponentBase
	{
		[Inject] private ICachedPrefRepo PrefRepo { get; set; }
		/// <summary>
		/// Set by the reference capture below, so it stays null until the tab page has rendered
		/// after Loading turns false.
		/// </summary>
		private PatientAlertTabPage alertList;
		private bool canAddAnyAlertType;
		private bool canSendMessage;
		/// <summary>
		/// Starts true so the first render, made before initialization finishes, omits the toolbar
		/// and tab page.
		/// </summary>
		private bool Loading { get; set; } = true;

		[Parameter]
		public int PatientId { get; set; }

		/// <summary>
		/// Sequence numbers must stay constant literals, because Blazor's diffing matches frames by
		/// them.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<PhsPageTitle>(0);
			builder.AddComponentParameter(1, "Title", "Alerts");
			builder.CloseComponent();
			builder.AddMarkupContent(2, "\r\n\r\n");
			builder.OpenElement(3, "div");
			builder.AddAttribute(4, "class", "patient-wp-list-layout");
			// The toolbar and tab page render only after preferences are loaded, so the button
			// states are never drawn from default false flags.
			if (!Loading)
			{
				builder.OpenComponent<DxToolbar>(5);
				builder.AddComponentParameter(6, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
				builder.AddComponentParameter(7, "SizeMode", (SizeMode?)SizeMode.Medium);
				builder.AddComponentParameter(8, "ChildContent", (RenderFragment)(toolbar =>
				{
					toolbar.OpenComponent<DxToolbarItem>(9);
					toolbar.AddComponentParameter(10, "Text", "New Alert");
					toolbar.AddComponentParameter(11, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, OnAlertClick));
					toolbar.AddComponentParameter(12, "Enabled", canAddAnyAlertType);
					toolbar.AddComponentParameter(13, "RenderStyle", ButtonRenderStyle.Primary);
					toolbar.AddComponentParameter(14, "IconCssClass", "oi oi-plus");
					toolbar.CloseComponent();
					toolbar.AddMarkupContent(15, "\r\n            ");
					toolbar.OpenComponent<NewSecureMessageControl>(16);
					toolbar.AddComponentParameter(17, "PatientIds", new List<int?> { PatientId });
					// The control takes a disable flag, so the permission is inverted here.
					toolbar.AddComponentParameter(18, "Disable", !canSendMessage);
					toolbar.AddComponentParameter(19, "IsToolbarItem", true);
					toolbar.CloseComponent();
				}));
				builder.CloseComponent();
				builder.AddMarkupContent(20, "\r\n        ");
				builder.OpenComponent<PatientAlertTabPage>(21);
				builder.AddComponentParameter(22, "PatientId", (int?)PatientId);
				builder.AddComponentParameter(23, "AlertListContext", PatientAlertTabPage.PatientAlertListContext.PatientWorkPlace);
				// Each list state is bound two ways: the value comes from the state service and
				// the changed callback stores the tab page's new value back there.
				builder.AddComponentParameter(24, "CurrentListState", PatientWorkPlaceStateSvc.AlertListState.CurrentAlerts);
				builder.AddComponentParameter(25, "CurrentListStateChanged", EventCallback.Factory.Create<AlertListState>(this,
					value => { PatientWorkPlaceStateSvc.AlertListState.CurrentAlerts = value; }));
				builder.AddComponentParameter(26, "FutureListState", PatientWorkPlaceStateSvc.AlertListState.FutureAlerts);
				builder.AddComponentParameter(27, "FutureListStateChanged", EventCallback.Factory.Create<AlertListState>(this,
					value => { PatientWorkPlaceStateSvc.AlertListState.FutureAlerts = value; }));
				builder.AddComponentParameter(28, "ExpiredListState", PatientWorkPlaceStateSvc.AlertListState.ExpiredAlerts);
				builder.AddComponentParameter(29, "ExpiredListStateChanged", EventCallback.Factory.Create<AlertListState>(this,
					value => { PatientWorkPlaceStateSvc.AlertListState.ExpiredAlerts = value; }));
				builder.AddComponentParameter(30, "ActiveTab", PatientWorkPlaceStateSvc.AlertListState.ActiveTab);
				builder.AddComponentParameter(31, "ActiveTabChanged", EventCallback.Factory.Create<PatientAlertTabPage.PatientAlertTabs>(this,
					value => { PatientWorkPlaceStateSvc.AlertListState.ActiveTab = value; }));
				// Keeps the instance so OnAlertClick can call OnNew on it.
				builder.AddComponentReferenceCapture(32, value => alertList = (PatientAlertTabPage)value);
				builder.CloseComponent();
			}
			builder.CloseElement();
		}

		protected override async Task OnInitializedAsync()
		{
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				// Panel and patient ids are set before the preference load.
				PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Alerts);
				PatientWorkPlaceStateSvc.SetPatientId(PatientId);
				await SetupPrefs();
				// Once OnInitializedAsync completes, Blazor re-renders and this flag lets the
				// toolbar and tab page appear.
				Loading = false;
			});
		}

		private async Task SetupPrefs()
		{
			// All needed preferences are fetched in one GetMany call, and the response's Result
			// holds the values read below.
			var prefs = (await PrefRepo.GetMany(PrefName.PatientAlertClinicalEdit,
				PrefName.PatientAlertCounselingEdit,
				PrefName.PatientAlertFinancialEdit,
				PrefName.PatientAlertGeneralEdit,
				PrefName.PatientAlertSchedulingEdit,
				PrefName.PatientAlertSportsMedicineEdit,
				PrefName.PatientAlertCaseTrackingEdit,
				PrefName.PatientAlertAccommodationEdit,
				PrefName.PatientSecureMessageNew
			)).Result;
			// True if the user may edit at least one alert type; the OR short-circuits, so a user
			// with only Financial edit access still gets an enabled New Alert button.
			canAddAnyAlertType = prefs.GetAccessPref(PrefName.PatientAlertClinicalEdit)
				  || prefs.GetAccessPref(PrefName.PatientAlertCounselingEdit)
				  || prefs.GetAccessPref(PrefName.PatientAlertFinancialEdit)
				  || prefs.GetAccessPref(PrefName.PatientAlertGeneralEdit)
				  || prefs.GetAccessPref(PrefName.PatientAlertSchedulingEdit)
				  || prefs.GetAccessPref(PrefName.PatientAlertSportsMedicineEdit)
				  || prefs.GetAccessPref(PrefName.PatientAlertSportsMedicineEdit)
				  || prefs.GetAccessPref(PrefName.PatientAlertCaseTrackingEdit)
				  || prefs.GetAccessPref(PrefName.PatientAlertAccommodationEdit);
			canSendMessage = prefs.GetBoolPref(PrefName.PatientSecureMessageNew);
		}

		private async  Task OnAlertClick()
		{
			// The tab page receives a one-element list holding the current patient id.
			await alertList.OnNew(new List<int> { PatientId } );
		}
	}
}
