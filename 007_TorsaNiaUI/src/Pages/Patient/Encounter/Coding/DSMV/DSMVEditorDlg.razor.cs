/*
 * Saves a diagnosis against the encounter's note from a dialog and hands the resulting encounter
 * back to the dialog chrome. OnInitialized selects the certainty field and calls AcceptChanges on
 * the diagnosis when the dialog opens. OkClick runs inside the processing service and either adds
 * or updates the diagnosis, depending on whether it already has an id.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DSMV
{
    public partial class DSMVEditorDlg : DialogComponentBase
    {

        #region PARAMETERS
        [Parameter] public DiagnosticCodeModel Code { get; set; }
        [Parameter] public DiagnosisModel Diagnosis { get; set; }
        [Parameter] public EncounterModel Encounter { get; set; }
        [Parameter] public string ActionGuid { get; set; }
        #endregion

        #region INJECTED PROPERTIES
        [Inject] private IDiagnosisRepo diagRepo { get; set; }
        #endregion

        #region PRIVATE VARIABLES
        private OkCancelChrome dlgRef;
        #endregion
        protected override void OnInitialized()
        {
            SelectByClassName("certainty-field");
            // This runs before the user can edit, so changes are tracked from the diagnosis as
            // passed in.
            Diagnosis.AcceptChanges();
        }
        async Task OkClick()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<EncounterModel> res;
                // A diagnosis without a DiagnosisId is new. Only the add call carries ActionGuid.
                // Both calls pass the note id and its row version.
                if (!Diagnosis.DiagnosisId.HasValue)
                {
                    res = await diagRepo.AddDiagnosis(new AddDiagModel(Diagnosis, Encounter.EncounterNoteId, Encounter.EncounterNoteRowVersion, ActionGuid));
                }
                else
                {
                    res = await diagRepo.UpdateDiagnosis(new EditDiagModel(Diagnosis, Encounter.EncounterNoteId, Encounter.EncounterNoteRowVersion));
                }

                // A null or unsuccessful result selects nothing and leaves the dialog open.
                if (res?.Success == true)
                {
                    await dlgRef?.Select(res.Result);
                }
            });
        }
    }
}
