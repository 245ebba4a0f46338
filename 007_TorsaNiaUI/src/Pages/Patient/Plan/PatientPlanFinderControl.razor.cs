/*
 * Renders a button-edit box for picking a patient plan, keeping a plan id and its display text in
 * two-way bound parameters. The search button opens a modal plan list for PatientId; a chosen plan
 * sets the id and the text, then raises PatientPlanSelected. Setting the id through patPlanId also
 * starts a repository lookup of the plan's name, and Clear resets both values. After the first
 * render, an id with no text triggers that lookup so the box shows a name.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Plan;

public class PatientPlanFinderControl : TorsaNia.UI.Code.BaseComponent.CyvirenComponentBase
{
    [Parameter]
    public bool ReadOnly { get; set; }

    [Parameter]
    public int? PatientId { get; set; }

    [Parameter]
    public int? PatientPlanId { get; set; }

    [Parameter]
    public EventCallback<int?> PatientPlanIdChanged { get; set; }

    [Parameter]
    public string PlanText { get; set; }

    [Parameter]
    public EventCallback<string> PlanTextChanged { get; set; }

    [Parameter]
    public EventCallback<PatientPlanViewModel> PatientPlanSelected { get; set; }

    [Parameter]
    public bool AllowTextEntry { get; set; }

    [Parameter]
    public int? MaxLength { get; set; }

    [Inject]
    private IDialogSvc dlgSvc { get; set; }

    [Inject]
    private IPatientPlanViewRepo patPlanViewRepo { get; set; }

    /// <summary>
    /// Writing through this property updates the parameter and notifies the parent so two-way
    /// binding stays in step; the notification is not awaited.
    /// </summary>
    private string planText
    {
        get { return PlanText; }
        set
        {
            PlanText = value;
            PlanTextChanged.InvokeAsync(value);
        }
    }

    /// <summary>
    /// Every set, including null from Clear, raises the change callback and starts a name lookup;
    /// the lookup returns at once for null.
    /// </summary>
    private int? patPlanId
    {
        get { return PatientPlanId; }
        set
        {
            PatientPlanId = value;
            PatientPlanIdChanged.InvokeAsync(value);
            UpdatePlanText(value);
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CyvirenButtonEdit>(0);
        builder.AddComponentParameter(1, nameof(CyvirenButtonEdit.AllowTextEntry), AllowTextEntry);
        builder.AddComponentParameter(2, nameof(CyvirenButtonEdit.Tooltip), "Open the Patient Plan Finder");
        // The clear button shows only while a plan id is held.
        builder.AddComponentParameter(3, nameof(CyvirenButtonEdit.ShowClearButton), patPlanId.HasValue);
        builder.AddComponentParameter(4, nameof(CyvirenButtonEdit.OnSearchClicked), EventCallback.Factory.Create(this, new Func<Task>(OnFinderClick)));
        builder.AddComponentParameter(5, nameof(CyvirenButtonEdit.OnClearClicked), EventCallback.Factory.Create(this, new Action(Clear)));
        builder.AddComponentParameter(6, nameof(CyvirenButtonEdit.ReadOnly), ReadOnly);
        builder.AddComponentParameter(7, nameof(CyvirenButtonEdit.MaxLength), MaxLength);
        builder.AddComponentParameter(8, nameof(CyvirenButtonEdit.Text), planText);
        // Typed text goes through planText so the parent hears each edit.
        builder.AddComponentParameter(9, nameof(CyvirenButtonEdit.TextChanged), EventCallback.Factory.Create<string>(this, (string value) => planText = value));
        builder.CloseComponent();
    }

    protected override void OnAfterRender(bool firstRender)
    {
        // Runs only on the first render and only when the parent gave no text, so a supplied name
        // is kept.
        if (firstRender && string.IsNullOrEmpty(PlanText))
        {
            UpdatePlanText(patPlanId);
        }
    }

    public async Task OnFinderClick()
    {
        var parms = new Dictionary<string, object>
        {
            { nameof(PatientId), PatientId }
        };

        var patPlan = await dlgSvc.ShowDlg<PatientPlanListDlg, PatientPlanViewModel>("Patient Plan List", parms, ModalDlgSizes.Medium);

        if (patPlan != null)
        {
            // This set starts a lookup that finishes later and sets the text again from the stored
            // plan name.
            patPlanId = patPlan.PatientPlanId;
            planText = patPlan.Name;
            await PatientPlanSelected.InvokeAsync(patPlan);
        }
    }

    /// <summary>
    /// Callers cannot await this; it re-renders itself once the name arrives, and a null result at
    /// either level sets the text to null.
    /// </summary>
    private async void UpdatePlanText(int? id)
    {
        if (id == null)
        {
            return;
        }

        try
        {
            var patPlan = await patPlanViewRepo.Get((int)id);
            planText = patPlan?.Result?.Name;
            StateHasChanged();
        }
        catch (Exception)
        {
            // A failed lookup keeps the current text.
        }
    }

    public void Clear()
    {
        planText = null;
        // Text is cleared first; the id setter's lookup does nothing for null.
        patPlanId = null;
        StateHasChanged();
    }
}
