/*
 * Hosts the exposure finder inside an OK/Cancel frame and passes the chosen exposure back through
 * the frame's Select. A reported selection enables OK, while a direct pick stores the exposure and
 * confirms at once.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.SportMedicine;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Sport
{
	public class ExposureFinderDlg : DialogComponentBase
	{
		OkCancelChrome dlgRef;

		[Parameter]
		public int? SportId { get; set; }

		ExposureFinderViewModel selectedExposure;

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<OkCancelChrome>(0);
			// OK stays disabled until the finder has reported an exposure.
			builder.AddAttribute(1, "EnableOkButton", selectedExposure != null);
			builder.AddAttribute(2, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
			builder.AddAttribute(3, "ChildContent", (RenderFragment)(childBuilder =>
			{
				childBuilder.OpenComponent<ExposureFinder>(4);
				childBuilder.AddAttribute(5, "SelectedExposureChanged", EventCallback.Factory.Create<ExposureFinderViewModel>(this, SelectExposure));
				childBuilder.AddAttribute(6, "SportId", SportId);
				// The pick is stored before confirming, so Select gets this exposure and not an
				// earlier selection.
				childBuilder.AddAttribute(7, "ExposureSelected", EventCallback.Factory.Create<ExposureFinderViewModel>(this, async v => { selectedExposure = v; await OkClicked(); }));
				childBuilder.CloseComponent();
			}));
			// dlgRef is set only after the frame has rendered, and OkClicked relies on it.
			builder.AddComponentReferenceCapture(8, value => dlgRef = (OkCancelChrome)value);
			builder.CloseComponent();
		}

		void SelectExposure(ExposureFinderViewModel m)
		{
			selectedExposure = m;	
		}

		async Task OkClicked()
		{
			await dlgRef?.Select(selectedExposure);
		}

	}
}
