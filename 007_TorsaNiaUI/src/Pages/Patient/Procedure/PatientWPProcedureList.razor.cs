/*
 * Routed page that lists a patient's procedures inside the patient workplace layout, reachable
 * with or without a procedure id in the URL. Its grid page index and selected procedure are kept
 * in the workplace state service's ProcedureListState, so the properties read and write them there
 * rather than in component fields.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Pages.Patient.Procedure
{
    [Route("/patient/{PatientId:int}/procedures")]
    [Route("/patient/{PatientId:int}/procedures/{ProcedureId:int}")]
    [Layout(typeof(PatientWorkPlace))]
    public partial class PatientWPProcedureList : PatientWorkPlaceComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public int? ProcedureId { get; set; }

        private int ActivePageIndex { get => PatientWorkPlaceStateSvc.ProcedureListState.GridPage; 
            set => PatientWorkPlaceStateSvc.ProcedureListState.GridPage = value; }

        private PatientProcedureViewModel SelectedProcedure
        {
            get => PatientWorkPlaceStateSvc.ProcedureListState.SelectedItem;
            // Keeps the ProcedureId parameter in step with the selection (null when cleared), and
            // resets TaskId only once ParametersSet is true.
            set
            {
                PatientWorkPlaceStateSvc.ProcedureListState.SelectedItem = value;
                ProcedureId = value?.ProcedureId;
                if (ParametersSet)
                {
                    TaskId = null;
                }
            }
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Blazor sets route parameters before OnInitialized, so PatientId here already holds
            // the URL value.
            PatientWorkPlaceStateSvc.SetPanelId(Code.PatientWorkPlace.PatientWorkPlacePanelId.Procedures);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);
        }
    }
}
