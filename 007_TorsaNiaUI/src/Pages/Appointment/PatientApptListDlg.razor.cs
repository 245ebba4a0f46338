/*
 * Shows a patient's appointment list inside a SelectChrome and passes a clicked appointment to
 * that wrapper's Select method, reached through a reference captured during rendering.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Appointment;

public class PatientApptListDlg : DialogComponentBase
{
	[Parameter]
	public int? PatientId { get; set; }

	private SelectChrome dlgRef;

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<SelectChrome>(0);
		builder.AddAttribute(1, "ChildContent", (RenderFragment)(content =>
		{
			content.OpenComponent<PatientApptList>(2);
			content.AddComponentParameter(3, "PatientId", PatientId);
			content.AddComponentParameter(4, "SelectOnStartDateClick", true);
			content.AddComponentParameter(5, "AppointmentClicked",
				EventCallback.Factory.Create<AppointmentFinderViewModel>(this, SelectAndClose));
			content.CloseComponent();
		}));
		// The reference is set only once the SelectChrome has been rendered, so dlgRef stays null
		// until then.
		builder.AddComponentReferenceCapture(6, value => dlgRef = (SelectChrome)value);
		builder.CloseComponent();
	}

	void SelectAndClose(AppointmentFinderViewModel mod)
	{
		// The null check drops a click that arrives before the reference is captured.
		dlgRef?.Select(mod);
	}
}
