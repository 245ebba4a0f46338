/*
 * Shows a patient's procedures in a selectable grid, with the newest encounters first. Rows are
 * loaded through ProcedureViewRepo by PatientId. The list reloads when the PatientId parameter
 * changes, when TaskSvc raises TaskProcessed, and after HelperSvc reports a successful edit.
 * OnInitializedAsync subscribes to TaskProcessed and Dispose removes that handler, so the two must
 * stay paired.
 */
using DevExpress.Blazor;

using Microsoft.AspNetCore.Components;

using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;

using System.ComponentModel.DataAnnotations;


namespace TorsaNia.UI.Pages.Patient.Procedure;

public partial class ProcedureList : PhsSelectableGridBase<PatientProcedureViewModel>, IDisposable
{
    #region Injected Objects

    [Inject]
    TaskSvc TaskSvc { get; set; }

    [Inject]
    IAuditSvc AuditSvc { get; set; }

    [Inject]
    ProcedureHelperSvc HelperSvc { get; set; }

    [Inject]
    LayoutConfigSvc GridConfigSvc { get; set; }

    [Inject]
    ICachedPrefRepo PrefsRepo { get; set; }

    [Inject]
    ICurrentUserRepo CurrUserRepo { get; set; }

    [Inject]
    IPatientProcedureViewRepo ProcedureViewRepo { get; set; }

    #endregion

    #region Component Parameters
    [Parameter]
    public int? PatientId { get; set; }
    [Parameter]
    public bool ReadOnly { get; set; }
    [Parameter]
    public bool ShowActions { get; set; } = true;
    #endregion

    #region Component Fields
    private bool currUserIsAdmin;
    private bool loading;
    #endregion

    #region Component Utility Methods

    /// <summary>
    /// Rows are keyed by ProcedureId. A null item or a procedure with no id gives null.
    /// </summary>
    protected override int? GetUniqueId(PatientProcedureViewModel item) => item?.ProcedureId;

    #endregion

    #region Component Lifecycle Methods

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var currUserResult = await CurrUserRepo.GetFullModel();
            // A missing IsAdministrator value counts as not an administrator.
            currUserIsAdmin = currUserResult.Result.IsAdministrator.GetValueOrDefault();
        });
        TaskSvc.TaskProcessed += LoadData;
    }

    public override Task SetParametersAsync(ParameterView parameters)
    {
        foreach (var param in parameters)
        {
            // Only a PatientId that differs from the current one starts a reload, so passing the
            // same value again does not search again.
            if (param.Name == nameof(PatientId) && (int?)param.Value != PatientId)
            {
                // The new id is assigned before LoadData so the search uses it, even though the
                // base call that applies the parameters runs afterwards.
                PatientId = (int?)param.Value;
                LoadData();
            }
        }
        return base.SetParametersAsync(parameters);
    }

    public override async Task LoadData()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            loading = true;
            var args = new PatientProcedureSearchArgsModel()
            {
                PatientId = PatientId
            };
            var res = await ProcedureViewRepo.Search(args);

            // A failed search clears the grid instead of keeping the previous rows.
            var procs = res.Success ? res.Result.ToList() : new List<PatientProcedureViewModel>();

            // Rows dated 5 March come before rows dated 1 March, and rows with the same date are
            // ordered by description A to Z.
            await SetItems(procs.OrderByDescending(x => x.EncounterDate).ThenBy(x => x.Description).ToList());
            loading = false;
        });
        StateHasChanged();
    }

    #endregion

    #region Event Handlers

    // Triggered when the user clicks on the edit menu item in the actions menu
    private async Task DoEdit(PatientProcedureViewModel model)
    {
        // A procedure without an id cannot be passed to Update.
        if (!model.ProcedureId.HasValue) return;

        // The list is searched again only when Update returns true.
        if (await HelperSvc.Update(model.ProcedureId.Value))
        {
            await LoadData();
        }
    }

    // Triggered when the user clicks on the audit menu item in the actions menu
    private Task DoAudit(int procId) => AuditSvc.ShowEntityAudits("Procedure", procId, "Procedure");

    #endregion

    #region Events and Delegates

    public void Dispose()
    {
        TaskSvc.TaskProcessed -= LoadData;
    }
    #endregion
}
