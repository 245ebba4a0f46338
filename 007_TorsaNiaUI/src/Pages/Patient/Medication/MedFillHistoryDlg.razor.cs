/*
 * Dialog with only an OK button that shows the fill history of the medication given by
 * MedicationId, through a MedicationFillList.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Shared.Dialogs;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Pages.Patient.Medication;

public class MedFillHistoryDlg : DialogComponentBase
{
	/// <summary>
	/// This is a non-nullable int, so a parent that omits it passes 0 on to MedicationFillList.
	/// </summary>
	[Required]
	[Parameter]
	public int MedicationId { get; set; }

	protected override void BuildRenderTree( RenderTreeBuilder builder )
	{
		builder.OpenComponent<OkChrome>( 0 );
		builder.AddComponentParameter( 1, "Description", Description );
		builder.AddAttribute( 2, "ChildContent", (RenderFragment) ( content =>
		{
			content.OpenComponent<MedicationFillList>( 3 );
			content.AddComponentParameter( 4, "MedicationId", MedicationId );
			content.CloseComponent();
		} ) );
		builder.CloseComponent();
	}
}
