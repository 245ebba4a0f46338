/*
 * Shows a button editor holding text that describes the bound appointment, and lets the user pick
 * or clear that appointment. The search button opens a patient appointment list dialog filtered by
 * PatientId, and the chosen appointment becomes the new bound id. The private apptId setter is the
 * only place that writes AppointmentId. It raises AppointmentIdChanged and reloads the display
 * text from the appointment repository. OnAfterRender compares shownApptId with AppointmentId so
 * the text is also reloaded when the parent changes the id.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Appointment;

namespace TorsaNia.UI.Pages.Patient.Appointment;

public class PatientAppointmentFinderControl : PhsSearchableComponentBase
{
    #region Rendering
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsButtonEdit>(0);
        builder.AddComponentParameter(1, "Text", apptText);
        builder.AddComponentParameter(2, "Tooltip", "Open the Patient Appointment Finder");
        // The clear button appears only while an appointment id is bound.
        builder.AddComponentParameter(3, "ShowClearButton", apptId.HasValue);
        builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, new Func<Task>(OnFinderClick)));
        builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, new Action(Clear)));
        builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
        builder.CloseComponent();
    }
    #endregion

    #region Properties
    [Parameter] public bool ReadOnly { get; set; }
    #endregion

    [Parameter] public int? PatientId { get; set; }

    [Parameter] public int? AppointmentId { get; set; }
    [Parameter] public EventCallback<int?> AppointmentIdChanged { get; set; }

    /// <summary>
    /// Setting this raises AppointmentIdChanged without awaiting it, then starts loading the
    /// matching text.
    /// </summary>
    private int? apptId
    {
        get => AppointmentId;
        set
        {
            AppointmentId = value;
            AppointmentIdChanged.InvokeAsync(value);
            UpdateApptText(value);
        }
    }

    private string apptText;

    /// <summary>
    /// Holds the id whose text was last requested, not necessarily the text currently shown.
    /// </summary>
    private int? shownApptId;

    /// <summary>
    /// The text is loaded after the first render, and again after a render in which the parent has
    /// changed the bound id.
    /// </summary>
    protected override void OnAfterRender(bool firstRender)
    {
        // Example: the parent changes AppointmentId from 3 to 5, so 5 differs from shownApptId 3
        // and the text is reloaded; shownApptId becomes 5, so the next render skips the reload.
        if (firstRender || shownApptId != AppointmentId)
        {
            UpdateApptText(apptId);
        }
    }

    public async Task OnFinderClick()
    {
        var parms = new Dictionary<string, object>();
        parms.Add("PatientId", PatientId);

        var apptFinder = await dlgSvc.ShowDlg<PatientApptListDlg, AppointmentFinderViewModel?>("Appointment List", parms, ModalDlgSizes.Medium);

        // A null result means the dialog closed without a selection, so the bound id stays as it
        // was.
        if (apptFinder != null)
        {
            apptId = apptFinder.AppointmentId;
        }
    }

    private async void UpdateApptText(int? id)
    {
        // This is set before the await so that a render during the fetch does not start a second
        // load for the same id.
        shownApptId = id;
        // With no id the text becomes an empty string; otherwise it is the repository result's
        // Result.Value.
        apptText = id.HasValue ? (await apptRepo.GetAppointmentInfo(id.Value))?.Result.Value : "";
        StateHasChanged();
    }

    public void Clear()
    {
        apptText = null;
        // The setter clears the parent's binding and calls UpdateApptText(null), which turns the
        // null text into an empty string.
        apptId = null;
        StateHasChanged();
    }

    // Inject properties
    [Inject] private IDialogSvc dlgSvc { get; set; }
    [Inject] private IAppointmentRepo apptRepo { get; set; }
}
