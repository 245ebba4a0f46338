/*
 * Blazor page that shows one patient allergy in an editor alongside a drug utilization review of
 * it. On initialization, inside the processing indicator, it marks the workplace's Allergies panel
 * and the patient, loads the allergy by PatientAllergyId, and then computes the review. The editor
 * component calls back into Save and RunDUR. A successful save returns to the patient's allergy
 * list.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.StdCommands;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Allergy
{
	[Layout(typeof(PatientWorkPlace))]
	[Route("/patient/{PatientId:int}/allergies/{PatientAllergyId:int}")]
	public class AllergyEdit : PatientWorkPlaceComponentBase
	{
		#region Parameters

		[Parameter]
		public int PatientId { get; set; }

		[Parameter]
		public int PatientAllergyId { get; set; }

		#endregion

		#region Properties

		private PatientAllergyModel Allergy { get; set; }

		private DrugUtilizationReviewModel DurModel { get; set; }

		private string Title
		{
			get
			{
				// Any positive id reads as an existing record, so id 0 shows "New Allergy" and id
				// 5 shows "Allergy Information".
				if (this.PatientAllergyId > 0)
				{
					return "Allergy Information";
				}

				return "New Allergy";
			}
		}

		#endregion

		#region Injected Services

		[Inject]
		private IDurRepo DurRepo { get; set; }

		[Inject]
		private IStdCommandsSvc StdCommandsSvc { get; set; }

		[Inject]
		private IPatientAllergyRepo AllergyRepo { get; set; }

		[Inject]
		private NavigationManager NavMgr { get; set; }

		#endregion

		#region Rendering

		/// <summary>
		/// Sequence numbers are fixed literals tied to source position so Blazor's diffing can
		/// match frames between renders; gaps between them are allowed.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<CyvirenPageTitle>(0);
			builder.AddComponentParameter(1, "Title", "Allergy Editor");
			builder.CloseComponent();

			builder.OpenElement(3, "div");
			builder.AddAttribute(4, "class", "page-container");

			builder.OpenElement(6, "div");
			builder.OpenComponent<SectionTitle>(8);
			builder.AddComponentParameter(9, "Title", this.Title);
			builder.CloseComponent();

			// Allergy stays null when loading fails, so only the editor is left out; the titles
			// and the review section still render.
			if (this.Allergy != null)
			{
				builder.OpenComponent<AllergyComp>(10);
				builder.AddComponentParameter(11, "Allergy", this.Allergy);
				// The editor passes back the edited model, and Save receives that instance rather
				// than this.Allergy.
				builder.AddComponentParameter(12, "SaveClicked", EventCallback.Factory.Create<PatientAllergyModel>(this, this.Save));
				builder.AddComponentParameter(13, "RunDur", EventCallback.Factory.Create(this, this.RunDUR));
				builder.CloseComponent();
			}

			builder.CloseElement();

			builder.OpenElement(15, "div");
			builder.OpenComponent<SectionTitle>(17);
			builder.AddComponentParameter(18, "Title", "Drug Utilization Review");
			builder.CloseComponent();
			builder.OpenComponent<DurViewer>(20);
			builder.AddComponentParameter(21, "DurReview", this.DurModel);
			builder.CloseComponent();
			builder.CloseElement();

			builder.CloseElement();
		}

		#endregion

		#region Methods

		protected override async Task OnInitializedAsync()
		{
			await this.ProcessingSvc.ShowAndInvoke(
				async () =>
				{
					this.PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Allergies);
					this.PatientWorkPlaceStateSvc.SetPatientId(this.PatientId);

					var result = await this.AllergyRepo.Get(this.PatientAllergyId);

					// Returning here also skips RunDUR, so no review is requested for an allergy
					// that did not load.
					if (result.Success == false)
					{
						return;
					}

					this.Allergy = result.Result;

					// The review runs only after Allergy is assigned, because GetAllergyDur is
					// given that model.
					await this.RunDUR();
				});
		}

		private async Task Save(PatientAllergyModel allergy)
		{
			// The page navigates away only when the save reports true; otherwise it stays with the
			// user's edits in place.
			if (await this.StdCommandsSvc.Save(allergy, this.AllergyRepo, PatientAllergyModel.FriendlyName))
			{
				this.NavMgr.NavigateTo(UrlMgr.PatientWP.Allergies.List(this.PatientId));
			}
		}

		private async Task RunDUR()
		{
			await this.ProcessingSvc.ShowAndInvoke(
				async () =>
				{
					// The editor's RunDur callback also ends here, so each run replaces DurModel.
					this.DurModel = (await this.DurRepo.GetAllergyDur(this.Allergy)).Result;
				});
		}

		#endregion
	}
}
