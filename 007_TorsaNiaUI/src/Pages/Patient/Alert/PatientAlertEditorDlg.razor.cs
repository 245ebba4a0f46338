/*
 * Creates or edits a patient alert, for one patient or for a batch of patients. Initialization
 * loads the eight per-category edit preferences and derives whether the alert can be edited. Each
 * parameter pass loads the alert named by PatientAlertId once, loads the tags for its type, and
 * rebuilds the list of offered alert types from the preferences and the edit flag. Changing the
 * type reloads the tags and drops a tag that the new type lacks. Choosing a tag sets its default
 * criticality, and OK saves either singly or as a batch.
 */
#region using
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;
using System.Linq.Expressions;

#endregion

namespace TorsaNia.UI.Pages.Patient.Alert;

public partial class PatientAlertEditorDlg : DialogComponentBase
{
    #region properties

    [Inject]
    private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
    [Inject]
    private IPatientAlertRepo AlertRepo { get; set; }
    [Inject]
    private IMessageSvc MsgSvc { get; set; }
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    [Parameter]
    public List<int> PatientIds { get; set; }

    [Parameter]
    public int? PatientAlertId { get; set; }
    
    #endregion

    #region private variables

    /// <summary>
    /// Recomputed by SetCanEdit after the preferences load and again after an existing alert loads,
    /// because the result depends on both the preferences and the alert.
    /// </summary>
    private bool canEdit;

    /// <summary>
    /// Starts as an empty model so SetCanEdit and the type handlers have an instance before any
    /// load, or when no PatientAlertId is given.
    /// </summary>
    private PatientAlertModel alertModel = new();
    
    /// <summary>
    /// Blazor calls OnParametersSetAsync on every parent render; this flag stops a second fetch
    /// while the first is still awaiting.
    /// </summary>
    private bool alertLoading;
    
    /// <summary>
    /// Set once the fetch finishes, so later parameter passes do not reload the alert and overwrite
    /// unsaved edits.
    /// </summary>
    private bool alertLoaded;
    
    private OkCancelChrome okCancelChrome;

    private List<EnumData> alertTypes;
    
    /// <summary>
    /// Holds the tag entries offered for selection, which can be fewer than tags because inactive
    /// tags are filtered out.
    /// </summary>
    private LookupResult tagLookups;
    
    private List<PatientAlertTagModel> tags;

    private int? selectedTagId;
    
    private PrefDictionary prefs;

    private Type t = typeof(PatientAlertModel);
    #endregion

    #region lifecycle methods

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var getPrefsTask = PrefRepo.GetMany(PrefName.PatientAlertGeneralEdit,
                                                PrefName.PatientAlertClinicalEdit,
                                                PrefName.PatientAlertCounselingEdit,
                                                PrefName.PatientAlertFinancialEdit,
                                                PrefName.PatientAlertSchedulingEdit,
                                                PrefName.PatientAlertSportsMedicineEdit,
                                                PrefName.PatientAlertCaseTrackingEdit,
                                                PrefName.PatientAlertAccommodationEdit);

            // Every access check in SetCanEdit and SetupAlertTypes reads this dictionary.
            prefs = (await getPrefsTask).Result;
            SetCanEdit();
            await FocusByClassName("alert-type-input");
        });
    }

    protected override async Task OnParametersSetAsync()
    {
        // The alert is fetched at most once, and only when an id was supplied; without an id the
        // dialog keeps the new empty model.
        if (PatientAlertId.HasValue && !alertLoaded && !alertLoading)
        {
            alertLoading = true;
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var getResult = await AlertRepo.Get(PatientAlertId.Value);
                alertModel = getResult.Result;
                
                // Loads the tags for the stored type and confirms that the stored tag still
                // belongs to that type before the edit flag is computed.
                await AlertTypeChanged(alertModel.AlertType);

                SetCanEdit();
                alertLoading = false;
                alertLoaded = true;
            });
        }

        // Runs on every parameter pass, so the type list reflects canEdit after any load.
        SetupAlertTypes();
    }

    protected void SetCanEdit()
    {
        // New alerts are always editable, while existing ones need the preference for their own
        // type; a null type falls to the default arm and gives false.
        canEdit = alertModel.IsNew || (alertModel.AlertType switch
            {
                PatientAlertType.General => prefs.GetAccessPref(PrefName.PatientAlertGeneralEdit),
                PatientAlertType.Clinical => prefs.GetAccessPref(PrefName.PatientAlertClinicalEdit),
                PatientAlertType.Financial => prefs.GetAccessPref(PrefName.PatientAlertFinancialEdit),
                PatientAlertType.Scheduling => prefs.GetAccessPref(PrefName.PatientAlertSchedulingEdit),
                PatientAlertType.Counseling => prefs.GetAccessPref(PrefName.PatientAlertCounselingEdit),
                PatientAlertType.SportsMedicine => prefs.GetAccessPref(PrefName.PatientAlertSportsMedicineEdit),
                PatientAlertType.CaseTracking => prefs.GetAccessPref(PrefName.PatientAlertCaseTrackingEdit),
                PatientAlertType.Accommodations => prefs.GetAccessPref(PrefName.PatientAlertAccommodationEdit),
                _ => false
            });
    }
    
    #endregion

    #region definition list

    /// <summary>
    /// The offered types follow the edit flag. When canEdit is true, only types the user may edit
    /// are listed; for a new alert with only the Clinical preference granted, the list holds just
    /// Clinical. When canEdit is false, all eight types are listed, so the read-only alert's stored
    /// type can still be shown.
    /// </summary>
    private void SetupAlertTypes()
    {
        List<PatientAlertType> al = [];
        if (prefs.GetAccessPref(PrefName.PatientAlertGeneralEdit) || !canEdit)
        {
            al.Add(PatientAlertType.General);
        }

        if (prefs.GetAccessPref(PrefName.PatientAlertClinicalEdit) || !canEdit)
        {
            al.Add(PatientAlertType.Clinical);
        }

        if (prefs.GetAccessPref(PrefName.PatientAlertCounselingEdit) || !canEdit)
        {
            al.Add(PatientAlertType.Counseling);
        }   
        
        if (prefs.GetAccessPref(PrefName.PatientAlertFinancialEdit) || !canEdit)
        {
            al.Add(PatientAlertType.Financial);
        }

        if (prefs.GetAccessPref(PrefName.PatientAlertSchedulingEdit) || !canEdit)
        {
            al.Add(PatientAlertType.Scheduling);
        }

        if (prefs.GetAccessPref(PrefName.PatientAlertSportsMedicineEdit) || !canEdit)
        {
            al.Add(PatientAlertType.SportsMedicine);
        }

        if (prefs.GetAccessPref(PrefName.PatientAlertCaseTrackingEdit) || !canEdit)
        {
            al.Add(PatientAlertType.CaseTracking);
        }

        if (prefs.GetAccessPref(PrefName.PatientAlertAccommodationEdit) || !canEdit)
        {
            al.Add(PatientAlertType.Accommodations);

        }

        alertTypes = al.Select(x => new EnumData { Id = x, Description = x.GetEnumDescription() }).ToList();
    }

    #endregion

    #region events
    
    private async Task AlertTypeChanged(PatientAlertType? type)
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The type is written to the model before the tags are fetched, so the tag check below
            // compares against the new type.
            alertModel.AlertType = type;
            if (type.HasValue)
            {
                var result = await AlertRepo.GetAlertTagsByType(type.Value);
                tags = result.Result;

                tagLookups = new LookupResult();
                tags.ForEach(x =>
                {
                    // Inactive tags are skipped, except the one already assigned to the alert, so
                    // an existing alert can still show its retired tag.
                    if (x.Active != true && x.PatientAlertTagId != alertModel.PatientAlertTagId)
                    {
                        return;
                    }
                    
                    tagLookups.Add(new LookupItemModel
                    {
                        Active = x.Active == true,
                        Description = x.Tag,
                        Id = x.PatientAlertTagId,
                        RowVersion = x.RowVersion
                    });
                });

                // If the current tag is not one of the new type's tags, the tag is cleared on both
                // the selection and the model.
                if (tags.Find(x => x.PatientAlertTagId == alertModel.PatientAlertTagId) is not null)
                {
                    selectedTagId = alertModel.PatientAlertTagId;
                }
                else
                {
                    selectedTagId = null;
                    alertModel.PatientAlertTagId = null;
                }
            }
            else
            {
                // The null-conditional covers a type cleared before any tags were ever loaded.
                tags?.Clear();
            }
        });
    }

    private void AlertTagChanged(int? tagId)
    {
        selectedTagId = tagId;
        alertModel.PatientAlertTagId = tagId;
        // A chosen tag sets the criticality to that tag's default, and clearing the tag clears the
        // criticality. First expects the id to be in tags, which holds for ids offered through
        // tagLookups because they are built from tags.
        alertModel.Criticality = tagId switch
        {
            null => null,
            _ => tags.First(x => x.PatientAlertTagId == tagId).DefaultCriticality
        };
    }

    private async Task OkClicked()
    {
        if (alertModel == null)
        {
            return;
        }

        /*
         * - Patient -
         * Add patient ID back to list if datasource is empty. 
         * When coming from patient edit the patient list will be empty, however the set value for alertmodel.PatientId will be populated
         * This prevents us from having to wrap another if-patientEditTrue around this for the PatientIds
         * - Patient List Has 1 -
         * Call singular, since this is the same method
         * - Patient List Has Multiple -
         * Save the alert for all patients as one batch
         */
        if (PatientIds is null || !PatientIds.Any())
        {
            if (alertModel?.PatientId is not null)
            {
                PatientIds = [(int)alertModel.PatientId];
            }
        }

        // With exactly one patient, the alert is saved directly for that patient; any other count
        // goes to the batch save.
        if (PatientIds?.Count == 1)
        {
            alertModel.PatientId = PatientIds.First();
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var saveResult = await AlertRepo.Save(alertModel);
                if (saveResult?.Success == true)
                {
                    // The wording depends on whether an id was passed in, which marks an edit
                    // rather than a create.
                    MsgSvc.ShowSuccess(!PatientAlertId.HasValue? "Alert Created":"Alert Updated", "Success");
                    // The saved alert is handed to the chrome's Select only when the save reports
                    // success.
                    await okCancelChrome?.Select(saveResult.Result);
                }
            });
        }
        else
        {
            var batch = new PatientAlertBatchModel
            {
                PatientIds = PatientIds,
                AlertModel = alertModel
            };
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var saveResult = await AlertRepo.SaveBatchAlerts(batch);
                if (saveResult?.Success == true)
                {
                    // The message reports the count of patient ids that were sent in the batch.
                    MsgSvc.ShowSuccess(!PatientAlertId.HasValue? $"Alerts were created for {PatientIds.Count} patients.":$"Alerts were updated for {PatientIds.Count} patients.", "Success");
                    await okCancelChrome?.Select(saveResult.Result);
                }
            });
        }
    }
    
    #endregion
}
