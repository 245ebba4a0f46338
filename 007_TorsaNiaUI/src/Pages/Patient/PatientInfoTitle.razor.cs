/*
 * Renders a patient header with an optional round headshot and an HTML title. The title is fetched
 * from the injected repository whenever a different patient object arrives. OnParametersSetAsync
 * decides the title and remembers which patient it was built for. BuildRenderTree only reads that
 * stored title, so the heading changes once the fetch completes and the component re-renders.
 */
using TorsaNia.UI.Code.Data.Patient;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient
{
	public class PatientInfoTitle : CyvirenComponentBase
	{
		[Parameter] public PatientModel PatientModel { get; set; }
		[Parameter] public PatientPictureModel Picture { get; set; }
		/// <summary>
		/// Read only when Picture.Image is non-null; e.g. ImageType "image/png" and Image "abc"
		/// give "data:image/png;base64,abc".
		/// </summary>
		public string DataURI => "data:" + Picture.ImageType + ";base64," + Picture.Image;
		[Inject] IInfoTitleRepo repo { get; set; }
		private string title = "";
		/// <summary>
		/// Tracked by reference, not by id, so a new model object with the same id still triggers a
		/// reload.
		/// </summary>
		private PatientModel previousPatient;
		protected override void BuildRenderTree(RenderTreeBuilder __builder)
		{
			__builder.OpenElement(0, "div");
			__builder.AddAttribute(1, "class", "d-flex flex-column flex-sm-row align-items-center");
			__builder.AddAttribute(2, "b-xjej2j3r4a");
			__builder.OpenElement(3, "div");
			__builder.AddAttribute(4, "b-xjej2j3r4a");
			if (Picture?.Image != null)
			{
				__builder.OpenElement(5, "img");
				__builder.AddAttribute(6, "class", "img-thumbnail rounded-circle");
				__builder.AddAttribute(7, "src", DataURI);
				__builder.AddAttribute(8, "alt", "patients headshot");
				__builder.AddAttribute(9, "b-xjej2j3r4a");
				__builder.CloseElement();
			}
			__builder.CloseElement();
			__builder.AddMarkupContent(10, "\r\n    ");
			__builder.OpenElement(11, "div");
			__builder.AddAttribute(12, "class", "flex-grow-1");
			__builder.AddAttribute(13, "b-xjej2j3r4a");
			__builder.OpenElement(14, "div");
			__builder.AddAttribute(15, "class", "px-2 text-center text-sm-start");
			__builder.AddAttribute(16, "b-xjej2j3r4a");
			if (PatientModel?.PatientId != null)
			{
				__builder.OpenElement(17, "span");
				__builder.AddAttribute(18, "b-xjej2j3r4a");
				// The title is inserted as raw HTML, so the span shows whatever markup the
				// repository or the new-patient branch supplies.
				__builder.AddContent(19, (MarkupString)title);
				__builder.CloseElement();
			}
			__builder.CloseElement();
			__builder.CloseElement();

			__builder.CloseElement();
		}
		protected override async Task OnParametersSetAsync()
		{
			if (PatientModel == null)
			{
				this.title = "";
				this.previousPatient = null;
			}
			//Refresh the title only if a different patient is set
			else if (!ReferenceEquals(previousPatient, PatientModel))
			{
				this.previousPatient = PatientModel;
				// Id 0 marks an unsaved patient, which gets a fixed heading without a repository
				// call.
				if (PatientModel?.PatientId == 0)
				{
					title = "<span class='fs-3'>New Patient</span>";
				}
				else
				{
					PatientModel requested = PatientModel;
					if (requested.PatientId != null)
					{
						string newTitle = await LoadTitle((int)requested.PatientId);
						// A parameter set that arrives during the await replaces previousPatient,
						// so a late reply for an older patient is dropped instead of overwriting
						// the newer title.
						if (ReferenceEquals(previousPatient, requested))
						{
							this.title = newTitle;
						}
					}
				}
			}
		}
		private async Task<string> LoadTitle(int patientId)
		{
			var result = await repo.Get(patientId);
			return result.Result.Value;
		}
	}
}
