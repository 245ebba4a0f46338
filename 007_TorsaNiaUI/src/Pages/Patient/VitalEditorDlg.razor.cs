/*
 * Wraps the vital editor in OK/Cancel chrome and saves the vital against its encounter note.
 * Initialization decides from the vital edit preference whether editing is allowed. The first
 * parameter set clears the vital's change tracking. OK and cancel confirmation then depend on that
 * permission and on the vital becoming dirty. OkClicked adds or updates the vital through the
 * repository and, on success, closes the chrome with the encounter the repository returns.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Vitals;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;
using TorsaNia.UI.Pages.Patient;

namespace TorsaNia.UI.Pages.Patient
{
	public class VitalEditorDlg : DialogComponentBase
	{
		protected override void BuildRenderTree(RenderTreeBuilder __builder)
		{
			__builder.OpenComponent<OkCancelChrome>(0);
			__builder.AddComponentParameter(1, "Description", (object?)Description);
			// Both OK and the cancel confirmation need edit permission and unsaved changes, so a
			// read-only or untouched vital closes without a prompt.
			__builder.AddComponentParameter(2, "EnableOkButton", (object?)(canEditVital && Vital?.Dirty == true));
			__builder.AddComponentParameter(3, "ConfirmCancel", (object?)(canEditVital && Vital?.Dirty == true));
			__builder.AddComponentParameter(4, "OkClicked", (object?)Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, OkClicked));
			__builder.AddAttribute(5, "ChildContent", ((Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
			__builder2.OpenComponent<VitalEditor>(6);
			__builder2.AddComponentParameter(7, "Patient", (object?)Patient);
			__builder2.AddComponentParameter(8, "Vital", (object?)Vital);
			__builder2.AddComponentParameter(9, "VitalChanged", (object?)Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::TorsaNia.UI.Code.Data.Encounter.Vitals.VitalModel>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Vital = __value, Vital)));
			__builder2.CloseComponent();
			})));
			// Captured so OkClicked can complete the dialog through the chrome's Select.
			__builder.AddComponentReferenceCapture(10, (__value) => {
okCancelChrome = (OkCancelChrome)__value;
			}
			);
			__builder.CloseComponent();
		}

	[Parameter] public EncounterModel Encounter { get; set; }
	[Parameter] public PatientModel Patient { get; set; }
	[Parameter] public VitalModel Vital { get; set; }
	[Parameter] public bool IgnoreEditPref { get; set; } = false;
	[Inject] IVitalRepo vitalRepo { get; set; }
	[Inject] ICachedPrefRepo prefRepo { get; set; }
	[Inject] IMessageSvc msgSvc { get; set; }
	private bool canEditVital;
	private OkCancelChrome okCancelChrome;
	private bool loaded;

	protected override async Task OnInitializedAsync()
	{
		var prefs = (await prefRepo.Get(PrefName.VitalEdit)).Result;
		// A new vital is always editable; an existing one only when IgnoreEditPref is set or the
		// VitalEdit access preference allows it.
		canEditVital = (Vital?.IsNew ?? false) || IgnoreEditPref || prefs.GetAccessPref(PrefName.VitalEdit);
	}

	protected override void OnParametersSet()
		{
			// Only do this when first initialized.
			if (!loaded && Vital != null)
			{
				loaded = true;
				Vital.AcceptChanges(); // Don't want binding to mark this vital as dirty.
			}
		}

		async void OkClicked()
		{
			RepoServiceResult<EncounterModel> result;
			await ProcessingSvc.ShowAndInvoke(async () =>
			{
				if (Vital.IsNew)
				{
					var add = new AddVitalModel(Vital);
					// The note's row version and id travel with the request, tying the saved vital
					// to the encounter note as this dialog last saw it.
					add.EncounterNoteRowVersion = this.Encounter.EncounterNoteRowVersion;
					add.EncounterNoteId = this.Encounter.EncounterNoteId;
					result = await vitalRepo.AddVital(add);
					if (result?.Success ?? false)
					{
						msgSvc.ShowSuccess("Patient Vitals Added.", "Success");
					}
				}
				else
				{
					var update = new UpdateVitalModel(Vital);
					update.EncounterNoteRowVersion = this.Encounter.EncounterNoteRowVersion;
					update.EncounterNoteId = this.Encounter.EncounterNoteId;
					result = await vitalRepo.UpdateVital(update);
					if (result?.Success ?? false)
					{
						msgSvc.ShowSuccess("Patient Vitals Updated.", "Success");
					}
				}
				// A failed or null result skips Select, leaving the dialog open.
				if (result?.Success ?? false)
				{
					// Completes component.
					await okCancelChrome?.Select(result.Result);
				}
			});
		}
}
}
