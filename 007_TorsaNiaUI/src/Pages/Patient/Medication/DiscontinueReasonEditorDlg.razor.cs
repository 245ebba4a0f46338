/*
 * Dialog for accepting or cancelling a medication discontinue. OnInitializedAsync uses the
 * supplied Medication, or loads it by MedicationId, then wraps it in a MedDiscontinueModel and
 * calls AcceptChanges on it. On each render, the model's Dirty flag decides whether OK is enabled
 * and whether cancelling asks for confirmation. The embedded DiscontinueReasonEditor binds the
 * model two-way. Pressing OK closes the dialog with the model as its result, but only when the
 * editor validates.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication;

public class DiscontinueReasonEditorDlg : DialogComponentBase
{
	[Parameter]
	public int? MedicationId { get; set; }
	[Parameter]
	public MedicationModel? Medication { get; set; }
    [Inject]
    private IMedicationRepo MedRepo { get; set; } = default!;
    private DiscontinueReasonEditor? editorRef;
    private MedDiscontinueModel? model;
    private OkCancelChrome? dlgRef;

	protected override void BuildRenderTree( RenderTreeBuilder builder )
	{
		// A null model, meaning no medication was found, counts as not dirty, so OK stays disabled
		// and cancel closes without a prompt.
		bool dirty = model?.Dirty ?? false;

		builder.OpenComponent<OkCancelChrome>( 0 );
		builder.AddComponentParameter( 1, "Description", Description );
		builder.AddComponentParameter( 2, "EnableOkButton", dirty );
		builder.AddComponentParameter( 3, "ConfirmCancel", dirty );
		builder.AddComponentParameter( 4, "OkClicked", EventCallback.Factory.Create( this, OkClicked ) );
		builder.AddAttribute( 5, "ChildContent", (RenderFragment) ( content =>
		{
			content.OpenComponent<DiscontinueReasonEditor>( 6 );
			content.AddComponentParameter( 7, "Model", model );
			// A callback created with this as receiver re-renders the dialog after each editor
			// change, so Dirty is read again and the buttons follow the edits.
			content.AddComponentParameter( 8, "ModelChanged", EventCallback.Factory.Create<MedDiscontinueModel?>( this, value => model = value ) );
			// The reference is kept so that OkClicked can call the editor's Validate.
			content.AddComponentReferenceCapture( 9, component => editorRef = (DiscontinueReasonEditor) component );
			content.CloseComponent();
		} ) );
		builder.AddComponentReferenceCapture( 10, component => dlgRef = (OkCancelChrome) component );
		builder.CloseComponent();
	}

    protected override async Task OnInitializedAsync()
	{
		// main purpose of this dialog is to accept or cancel a medication discontinue.
		await ProcessingSvc.ShowAndInvoke( async () =>
		{
			if ( Medication == null )
			{
				// let dialog get the medication
				if ( MedicationId != null )
				{
                    var medResult = await MedRepo.Get( MedicationId!.Value );
                    Medication = medResult.Result!;
                }
			}
            // If there is neither a Medication nor a MedicationId to load one from, model stays
            // null and the editor renders nothing.
            if ( Medication == null )
            {
                return;
            }

            model = new MedDiscontinueModel( Medication! );
			// Called right after construction so that the starting values are the accepted
			// baseline the Dirty flag compares against.
			model.AcceptChanges();
		} );
	}

	private async void OkClicked()
	{
		// A failed validation leaves the dialog open, with the messages shown by the editor's
		// form.
		if ( editorRef!.Validate() )
		{
			await Close( ModalResult.Ok<MedDiscontinueModel>( model! ) );
		}
	}
}
