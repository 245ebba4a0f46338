/*
 * Editor for choosing a patient, with two-way PatientId binding and a PatientChanged callback that
 * carries the full PatientModel. On initialization, a given id is loaded from the repository and
 * reported to the parent. SelectPatient opens the patient finder, and ClearPatient resets to an
 * empty model. Both do nothing when ReadOnly is set.
 */
using TorsaNia.UI.Code.PatientWorkPlace;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Code.Controls
{
    public partial class PhsPatientFinderEditor: PhsComponentBase
    {
        [Parameter]
        public int? PatientId { get; set; }

        [Parameter]
        public EventCallback<int?> PatientIdChanged { get; set; }

        [Parameter]
        public EventCallback<PatientModel> PatientChanged { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; }

        [Inject]
        private IPatientRepo FinderRepo { get; set; }

        [Inject]
        private IPatientFinderSvc PatientFinder { get; set; }

        /// <summary>
        /// Starts as an empty model, so the component has a patient object before any load or
        /// selection.
        /// </summary>
        private PatientModel SelectedPatient { get; set; } = new PatientModel();

        protected override async Task OnInitializedAsync()
        {
            // With no id there is nothing to load, and PatientChanged is not raised at startup.
            if (!PatientId.HasValue) { 
                return;
            }

            var res = await FinderRepo.Get(PatientId.Value);
            SelectedPatient = res.Result;
            await PatientChanged.InvokeAsync(SelectedPatient);
        }

        public void ClearPatient()
        {
            if (ReadOnly) { return; }

            SelectedPatient = new PatientModel();
            PatientIdChanged.InvokeAsync(null);
            PatientChanged.InvokeAsync(SelectedPatient);
        }

        private async Task SelectPatient()
        {
            if (ReadOnly) { return; }

            var foundPatient = await PatientFinder.FindPatient();
            if (foundPatient != null)
            {
                SelectedPatient = foundPatient;
                // Sets the local id as well as notifying the parent, so the component holds the
                // new value even when the parent does not bind PatientId.
                PatientId = foundPatient.PatientId;
                await PatientIdChanged.InvokeAsync(foundPatient.PatientId);
                await PatientChanged.InvokeAsync(SelectedPatient);
            }
        }

        private string ButtonCss => !ReadOnly ? "clickable" : "";
    }
}
