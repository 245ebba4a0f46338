/*
 * Lets the user pick one lab result for a patient. It shows the patient's labs and, once a lab is
 * chosen, that lab's results as a read-only list, all inside an OkCancelChrome whose OK button is
 * enabled only while a result is selected. Pressing OK passes the selected result to the chrome's
 * Select through the captured reference.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Pages.Patient.Lab
{
    public class LabResultListDlg : DialogComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }

        private LabFinderViewModel selectedLab {get;set;}
		private LabResultModel selectedLabResult {get;set;}
		private OkCancelChrome? dlgRef;

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<OkCancelChrome>(0);
			builder.AddComponentParameter(1, "EnableOkButton", selectedLabResult != null);
			builder.AddComponentParameter(2, "ConfirmCancel", false);
			builder.AddComponentParameter(3, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
			builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
			{
				content.OpenElement(5, "div");
				content.AddAttribute(6, "class", "h-100 d-flex flex-column");

				content.OpenElement(7, "div");
				content.OpenComponent<LabList>(8);
				content.AddComponentParameter(9, "PatientId", PatientId);
				content.AddComponentParameter(10, "SelectedItem", selectedLab);
				content.AddComponentParameter(11, "SelectedItemChanged", EventCallback.Factory.Create<LabFinderViewModel>(this, value =>
				{
					// Labs are compared by LabId, not by reference, so re-selecting the same lab
					// keeps the chosen result. Switching to another lab, or clearing it (null
					// versus an id), drops the result so OK cannot return a result from a
					// different lab.
					if (value?.LabId != selectedLab?.LabId)
						selectedLabResult = null!;
					selectedLab = value;
				}));
				content.CloseComponent();
				content.CloseElement();

				if (selectedLab != null)
				{
					content.OpenElement(12, "div");
					content.AddAttribute(13, "class", "mt-2");
					content.OpenComponent<LabResultsList>(14);
					content.AddComponentParameter(15, "PatientId", PatientId);
					content.AddComponentParameter(16, "LabId", selectedLab?.LabId);
					content.AddComponentParameter(17, "HideActions", true);
					content.AddComponentParameter(18, "SelectedItem", selectedLabResult);
					content.AddComponentParameter(19, "SelectedItemChanged", EventCallback.Factory.Create<LabResultModel>(this, value => selectedLabResult = value));
					content.CloseComponent();
					content.CloseElement();
				}

				content.CloseElement();
			}));
			// dlgRef is assigned when this render tree is applied, before OK can be clicked, which
			// is what OkClicked's null-forgiving use relies on.
			builder.AddComponentReferenceCapture(20, value => dlgRef = (OkCancelChrome)value);
			builder.CloseComponent();
		}

		private async Task OkClicked()
		{
			await dlgRef!.Select(selectedLabResult!);
		}

    }
}
