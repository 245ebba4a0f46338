/*
 * Shows a patient's injuries in a list inside an OK/Cancel dialog frame and passes the chosen
 * injury on through that frame. The list writes its highlighted item back into selectedInjury.
 * That field decides whether OK is enabled and whether the procedures and notes tabs appear. A
 * separate list event instead sets the field and confirms at once. Both ways of confirming end in
 * OkClicked, which needs dlgRef, and dlgRef is captured only after the frame has rendered.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Shared.Dialogs;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
namespace TorsaNia.UI.Pages.Patient.Sport;
/// <summary>
/// Dialog that lets users pick one of a patient's injuries. While an injury is selected
/// (EnableOkButton == true), the dialog expands downward to show the procedures and notes
/// for that injury via a DxTabs control.
/// </summary>
public class InjuryFinderDlg : DialogComponentBase
{
	/// <summary>
	/// Assigned by the component reference capture while rendering, so it is null until the first
	/// render has completed; OkClicked calls through it.
	/// </summary>
	private OkCancelChrome dlgRef;

	/// <summary>
	/// Holds the one selection state: it is read for the OK button, the list's highlighted item and
	/// the tab panels, and written by the list's change callback and by SelectInjury.
	/// </summary>
	private PatientInjuryFinderViewModel selectedInjury;

	[Required]
	[Parameter]
	public int PatientId { get; set; }

	protected override void BuildRenderTree(RenderTreeBuilder __builder)
	{
		__builder.OpenComponent<OkCancelChrome>(0);
		// Re-evaluated on every render, so OK becomes available as soon as the list reports any
		// item, including one that lacks ids.
		__builder.AddComponentParameter(1, "EnableOkButton", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(selectedInjury != null));
		__builder.AddComponentParameter(2, "OkClicked", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(EventCallback.Factory.Create(this, OkClicked)));
		__builder.AddAttribute(3, "ChildContent", (RenderFragment)delegate(RenderTreeBuilder __builder2)
		{
			__builder2.OpenElement(4, "div");
			__builder2.AddAttribute(5, "class", "d-flex flex-column");
			__builder2.OpenComponent<InjuryList>(6);
			__builder2.AddComponentParameter(7, "PatientId", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(PatientId));
			// Separate from SelectedItemChanged: this path confirms the dialog immediately instead
			// of only changing the highlighted item.
			__builder2.AddComponentParameter(8, "InjurySelected", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<PatientInjuryFinderViewModel>(this, SelectInjury)));
			__builder2.AddComponentParameter(9, "IsFinderContext", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(true));
			__builder2.AddComponentParameter(10, "SelectedItem", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(selectedInjury));
			// Completes the two-way binding with SelectedItem: the list's change assigns the
			// field, and the re-render that follows re-evaluates the tabs and the OK state.
			__builder2.AddComponentParameter(11, "SelectedItemChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(EventCallback.Factory.Create<PatientInjuryFinderViewModel>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, delegate(PatientInjuryFinderViewModel __value)
			{
				selectedInjury = __value;
			}, selectedInjury))));
			__builder2.CloseComponent();
			// The tabs need both ids; for example, an injury with PatientId 5 but no
			// PatientInjuryId shows only the list, though OK stays enabled.
			PatientInjuryFinderViewModel injury = selectedInjury;
			bool hasPatientId;
			if (injury != null)
			{
				hasPatientId = injury.PatientId.HasValue;
			}
			else
			{
				hasPatientId = false;
			}
			if (hasPatientId && selectedInjury.PatientInjuryId.HasValue)
			{
				__builder2.OpenComponent<DxTabs>(12);
				__builder2.AddAttribute(13, "ChildContent", (RenderFragment)delegate(RenderTreeBuilder __builder3)
				{
					__builder3.OpenComponent<DxTabPage>(14);
					__builder3.AddComponentParameter(15, "Text", (object)"Procedures");
					__builder3.AddAttribute(16, "ChildContent", (RenderFragment)delegate(RenderTreeBuilder __builder4)
					{
						__builder4.OpenComponent<InjuryProcedureList>(17);
						// Reading Value is valid here only because the check above has confirmed
						// that both ids are present.
						__builder4.AddComponentParameter(18, "PatientId", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck((int?)selectedInjury.PatientId.Value));
						__builder4.AddComponentParameter(19, "PatientInjuryId", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck((int?)selectedInjury.PatientInjuryId.Value));
						__builder4.CloseComponent();
					});
					__builder3.CloseComponent();
					__builder3.AddMarkupContent(20, "\r\n                ");
					__builder3.OpenComponent<DxTabPage>(21);
					__builder3.AddComponentParameter(22, "Text", (object)"Notes");
					__builder3.AddAttribute(23, "ChildContent", (RenderFragment)delegate(RenderTreeBuilder __builder4)
					{
						__builder4.OpenComponent<InjuryNoteList>(24);
						__builder4.AddComponentParameter(25, "PatientInjuryId", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(selectedInjury.PatientInjuryId.Value));
						__builder4.CloseComponent();
					});
					__builder3.CloseComponent();
				});
				__builder2.CloseComponent();
			}
			__builder2.CloseElement();
		});
		__builder.AddComponentReferenceCapture(26, delegate(object __value)
		{
			dlgRef = (OkCancelChrome)__value;
		});
		__builder.CloseComponent();
	}

	/// <summary>
	/// Handles InjuryList's InjurySelected event; it stores the injury first so that OkClicked
	/// passes this item rather than the previously highlighted one.
	/// </summary>
	private void SelectInjury(PatientInjuryFinderViewModel m)
	{
		selectedInjury = m;
		OkClicked();
	}

	private async Task OkClicked()
	{
		// Hands the current selection, which may be null, to the frame's Select.
		await dlgRef?.Select(selectedInjury);
	}
}
