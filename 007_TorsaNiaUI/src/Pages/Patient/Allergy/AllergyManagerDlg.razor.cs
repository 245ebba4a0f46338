/*
 * Blazor dialog logic for reviewing, adding, editing and deactivating a patient's allergies and
 * showing a drug utilization review (DUR) result for them. On initialization it reads three access
 * preferences into flags, loads the allergy list, then runs DUR. Each successful add, edit or
 * deactivate reloads the list through LoadData; all but the no-known path then rerun RunDUR.
 * Allergy holds the allergy most recently added or set and decides whether DUR is checked for that
 * allergy or for the whole patient. Close hands Allergy back as the dialog result.
 */
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Allergy
{
    public partial class AllergyManagerDlg : DialogComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }
        [Inject]
        private IMessageSvc MsgSvc { get; set; }
        [Inject]
        private IDurRepo DurRepo { get; set; }
        [Inject]
        private PatientAllergyHelperSvc AllergyHelperSvc { get; set; }
        [Inject]
        private IPatientAllergyRepo AllergyRepo { get; set; }
        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }
        private DialogChrome dlgRef;
        bool searched;
        /// <summary>
        /// Tab 0 loads active allergies; any other index loads inactive ones.
        /// </summary>
        int activeTabIndex = 0;
        int allergyPageIndex = 0;
        private List<PatientAllergyModel> Allergies { get; set; } = new List<PatientAllergyModel>();
        private PatientAllergyModel Allergy { get; set; } = null;
        private DrugUtilizationReviewModel DurModel { get; set; } = null;
        /// <summary>
        /// Set on the first SetParametersAsync call so later parameter pushes are ignored.
        /// </summary>
        bool parametersSet = false;
        private bool canAdd = false;
        private bool canEdit = false;
        private bool canDeactivate = false;
        bool hasActiveAllergies = false;

        /// <summary>
        /// The no-known option is disabled once the patient has any active allergy, or when the
        /// user cannot add.
        /// </summary>
        private bool DisableNoKnown => hasActiveAllergies || !canAdd;

        protected override async Task OnInitializedAsync()
        {
            // The three permission flags stay false until this lookup completes.
            PrefDictionary prefs = (await PrefRepo.GetMany(PrefName.PatientAllergyAdd, PrefName.PatientAllergyEdit, PrefName.PatientAllergyDeactivate)).Result;
            canAdd = prefs.GetAccessPref(PrefName.PatientAllergyAdd);
            canEdit = prefs.GetAccessPref(PrefName.PatientAllergyEdit);
            canDeactivate = prefs.GetAccessPref(PrefName.PatientAllergyDeactivate);
            await LoadData();

            // Allergy is still null here, so the patient-level DUR runs.
            await RunDUR();
        }

        /// <summary>
        /// Initialize data for the component
        /// </summary>
        /// <returns></returns>
        private async Task LoadData()
        {
            await ProcessingSvc.ShowAndInvoke(async () => 
            {
                PatientAllergySearchArgsModel args = new PatientAllergySearchArgsModel()
                {
                    PatientId = PatientId,
                    Active = activeTabIndex == 0,
                };
                RepoServiceResult<List<PatientAllergyModel>> res = await AllergyRepo.Get(args);
                // A failed fetch clears the list instead of leaving stale rows.
                Allergies = res.Success ? res.Result : new List<PatientAllergyModel>();

                // Queried separately from the list, so the flag reflects active allergies even
                // while the inactive tab is shown.
                hasActiveAllergies = (await AllergyRepo.HasActiveAllergy(PatientId)).Result.Value;
            });
            // Rerenders after the processing wrapper finishes so the new list and flag appear.
            StateHasChanged();
        }

        public override Task SetParametersAsync(ParameterView parameters)
        {
            // Only the first parameter set is applied, which keeps PatientId fixed for the
            // dialog's life even if the parent rerenders.
            if (parametersSet)
            {
                return Task.CompletedTask;
            }
            parametersSet = true;
            return base.SetParametersAsync(parameters);
        }

        /// <summary>
        /// Adds a new allergy
        /// </summary>
        /// <param name="allergyFinderViewModel"></param>
        /// <returns></returns>
        private async Task AddNewAllergy(AllergyFinderViewModel allergyFinderViewModel)
        {
            if (!canAdd)
            {
                MsgSvc.ShowWarning("You do not have permission to add Allergies and Intolerances", "Warning");
                return;
            }
            // A null result means the add was cancelled or failed, so nothing is reloaded.
            PatientAllergyModel res = await AllergyHelperSvc.AddNew(PatientId, allergyFinderViewModel);
            if (res == null)
            {
                return;
            }
            await LoadData();
            // find the just added allergy and run DUR for it
            Allergy = res;
            await RunDUR();
        }

        /// <summary>
        /// Allows editing of an already recorded allergy
        /// </summary>
        /// <param name="allergy"></param>
        /// <returns></returns>
        private async Task EditAllergyAsync(PatientAllergyModel allergy)
        {
            // A null here means the view was cancelled or did not return a PatientAllergyModel.
            PatientAllergyModel res = await AllergyHelperSvc.DoView(allergy.Id.Value, PatientId) as PatientAllergyModel;
            if (res == null)
            {
                // view was canceled, don't refresh
                return;
            }

            await LoadData();
            // Allergy is unchanged, so DUR targets the previously set allergy or, if none, the
            // whole patient.
            await RunDUR();
        }

        /// <summary>
        /// Deactivates an already recorded allergy
        /// </summary>
        /// <param name="allergy"></param>
        /// <returns></returns>
        private async Task DeactivateAllergy(PatientAllergyModel allergy)
        {
            if (!await AllergyHelperSvc.DoDeactivateOrModify(allergy.Id.Value))
            {
                // view was canceled, don't refresh
                return;
            }
            // Cleared so the following DUR falls back to the whole patient rather than a
            // deactivated entry.
            Allergy = null;
            await LoadData();
            await RunDUR();
        }

        /// <summary>
        /// Adds a no know allergy
        /// </summary>
        /// <returns></returns>
        private async Task AddNoKnown()
        {
            PatientAllergyModel no_known = await AllergyHelperSvc.AddNoKnown(PatientId);
            if (no_known == null)
            {
                // it was canceled
                return;
            }
            // Unlike the other add paths, no DUR rerun follows a no-known entry.
            Allergy = no_known;
            await LoadData();
        }

        /// <summary>
        /// Adds a manual allergy
        /// </summary>
        /// <returns></returns>
        private async Task AddCustomAllergy()
        {
            PatientAllergyModel custom_allergy = await AllergyHelperSvc.AddCustom(PatientId);
            if (custom_allergy == null)
            {
                // it was canceled
                return;
            }
            Allergy = custom_allergy;
            await LoadData();
            await RunDUR();
        }

        private async Task RunDUR()
        {
            await ProcessingSvc.ShowAndInvoke(async () => 
            {
                // For example, after AddCustomAllergy sets Allergy, only that allergy is checked;
                // after a deactivate it is null and the patient's full DUR is fetched.
                if (Allergy != null)
                {
                    DurModel = (await DurRepo.GetAllergyDur(Allergy)).Result;
                }
                else
                {
                    DurModel = (await DurRepo.GetPatientDur(PatientId)).Result;
                }
                StateHasChanged();
            });
        }

        private void Close()
        {
            // Returns Allergy, which may be null, as the OK result; nothing happens if the chrome
            // reference was never set.
            dlgRef?.Close(Blazored.Modal.Services.ModalResult.Ok(Allergy));
        }

    }
}
