/*
 * Shows a dialog in which the user picks a health resource and adds it to the patient given by
 * PatientId. On initialization it checks the EncounterPatientHealthResourceAdd access preference.
 * If access is denied, it closes the dialog and shows a warning. If access is granted, it loads
 * the current user's division, and setting that value is what makes the finder render. When the
 * finder raises its add event, AddPatientHealthAsync saves the link through the patient health
 * repository. A close requested before the chrome exists is held in closePending and carried out
 * after a render.
 */
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Messages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.HealthResource
{
    /// <summary>
    /// Dialog to search for health resources to add to a patient
    /// </summary>
    public class HealthResourceFinderDlg : DialogComponentBase
    {
        /// <summary>
        /// Set by the reference capture when SelectChrome renders, so it is null until the first
        /// render has completed.
        /// </summary>
        private SelectChrome dlgRef;

        [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }
        [Inject] private IMessageSvc MsgSvc { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        [Inject] private IPatientHealthRepo PatientHealthRepo { get; set; }

        /// <summary>
        /// patient id
        /// </summary>
        [Parameter]
        public int? PatientId { get; set; }

        /// <summary>
        /// Stays null until the permission check passes. While it is null the chrome renders with
        /// no finder inside it.
        /// </summary>
        private int? divisionId;

        /// <summary>
        /// Records a close that was requested before dlgRef existed; OnAfterRender performs it once
        /// the reference is captured.
        /// </summary>
        private bool closePending;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SelectChrome>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(content =>
            {
                if (divisionId.HasValue)
                {
                    content.OpenComponent<HealthResourceFinder>(2);
                    // The finder raises OnDoAdd with the chosen resource id, which may be null.
                    content.AddComponentParameter(3, "OnDoAdd", EventCallback.Factory.Create<int?>(this, AddPatientHealthAsync));
                    content.AddComponentParameter(4, "DivisionId", divisionId);
                    content.CloseComponent();
                }
            }));
            builder.AddComponentReferenceCapture(5, component => dlgRef = (SelectChrome)component);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // The awaits in this method can let Blazor render before this check runs, so
                // dlgRef may or may not be set here. Both cases are handled below.
                if(!(await PrefRepo.Get(PrefName.EncounterPatientHealthResourceAdd)).Result.GetAccessPref(PrefName.EncounterPatientHealthResourceAdd))
                {
                    if (dlgRef != null)
                    {
                        dlgRef.Close(null);
                    }
                    else
                    {
                        closePending = true;
                    }
                    MsgSvc.ShowWarning("You do not have permission to add health resources", "Warning");
                    return;
                }
                // Runs only when permission is granted, so the finder gets the user's division.
                divisionId = (await CurrentUserRepo.GetFullModel()).Result.DivisionId;
            });
        }

        protected override void OnAfterRender(bool firstRender)
        {
            base.OnAfterRender(firstRender);
            if (closePending && dlgRef != null)
            {
                // The flag is reset before closing so that later renders do not try to close
                // again.
                closePending = false;
                dlgRef.Close(null);
            }
        }

        private async Task AddPatientHealthAsync(int? healthResourceId)
        {
            // Nothing is saved when either the patient id or the resource id is missing.
            if(!PatientId.HasValue || !healthResourceId.HasValue)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await PatientHealthRepo.AddPatientHealth((int)PatientId, (int)healthResourceId);
                // Only a non-null result with Success true shows a message; any other outcome
                // passes silently here.
                if (result?.Success == true)
                {
                    MsgSvc.ShowSuccess("Health Resource Added", "Success");
                }
            });
        }
    }
}
