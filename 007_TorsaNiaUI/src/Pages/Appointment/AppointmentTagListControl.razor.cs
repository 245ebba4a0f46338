/*
 * Provides a lookup field for choosing an appointment tag. It renders a button edit that shows the
 * tag name: its search button opens the tag list dialog in selection mode, and its clear button
 * empties the selection. The chosen tag id, tag name and location go back to the parent through
 * bindable parameters, each with its own Changed callback. When the parent passes an id whose name
 * has not been loaded yet, the name is fetched from the tag repository. `textSetForId` records
 * which id the shown text belongs to, and this drives that refetch.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Pages.Appointment;

public class AppointmentTagListControl : CyvirenComponentBase
{
    [Inject]
    private IDialogSvc dlgSvc {get;set;}

    [Inject]
    private IAppointmentTagRepo ApptTagRepo {get;set;}
    
    [Parameter]
    public bool ReadOnly { get; set; }

    [Parameter]
    public int? ApptTagId { get; set; }

    /// <summary>
    /// Writing through this wrapper updates the parameter value and then raises the parent's
    /// binding callback, without awaiting it.
    /// </summary>
    private int? apptTagId
    {
        get => ApptTagId;
        set
        {
            ApptTagId = value;
            ApptTagIdChanged.InvokeAsync(value);
        }
    }
    [Parameter]
    public EventCallback<int?> ApptTagIdChanged { get; set; }

    [Parameter]
    public string? ApptTagName { get; set; }

    private string? apptTagName
    {
        get => ApptTagName;
        set
        {
            ApptTagName = value;
            ApptTagNameChanged.InvokeAsync(value);
        }
    }
    [Parameter]
    public EventCallback<string?> ApptTagNameChanged { get; set; }

    [Parameter]
    public int? LocationId { get; set; }

    private int? locationId
    {
        get => LocationId;
        set
        {
            LocationId = value;
            LocationIdChanged.InvokeAsync(value);
        }
    }
    [Parameter]
    public EventCallback<int?> LocationIdChanged { get; set; }

    /// <summary>
    /// Holds the id that the displayed name was last resolved for, so a different id arriving from
    /// the parent can be detected.
    /// </summary>
    private int? textSetForId = null;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CyvirenButtonEdit>(0);
        builder.AddComponentParameter(1, "Text", apptTagName);
        builder.AddComponentParameter(2, "Tooltip", "Open the Appointment Tag List");
        // The clear button appears only once a tag id is set.
        builder.AddComponentParameter(3, "ShowClearButton", apptTagId.HasValue);
        builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnFinderClick));
        builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, Clear));
        builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
        builder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        // Seeding with the initial id means an id that arrives with its name causes no lookup.
        // Example: id 5 with name "Late" gives 5 != 5, which is false, and the name is not empty,
        // so nothing is fetched.
        textSetForId = ApptTagId;
    }

    protected override async Task OnParametersSetAsync()
    {
        // `&&` binds tighter than `||`, so this reads as: the id changed, or (the name is empty
        // and an id is present).
        if (ApptTagId != textSetForId || String.IsNullOrEmpty(apptTagName) && ApptTagId != null)
        {
            await UpdateText(ApptTagId);
        }
    }

    public async Task OnFinderClick()
    {
        Dictionary<string,object> parameters = new()
        {
            { "Mode", AppointmentTagListDlg.ApptTagListMode.Selection },
            { "TagId", ApptTagId },
            { "Location", LocationId}
        };

        var result = await dlgSvc
            .ShowDlg<AppointmentTagListDlg, AppointmentTagListDlg.ApptTagListResult>("Appointment Tag List", parameters, ModalDlgSizes.Small);

        // A null result means no choice was returned. Otherwise all three values are written back,
        // and a missing TagModel yields a null id and a null name.
        if (result != null)
        {
            apptTagId = result.TagModel?.AppointmentTagId;
            apptTagName = result.TagModel?.Name;
            locationId = result.LocationId;
        }
    }

    /// <summary>
    /// This separate method is used for the case where the id is passed in from the front, but no text.
    /// We have to look up the text.
    /// We do that by calling Get for the Id.
    /// </summary>
    /// <param name="id"></param>
    private async Task UpdateText(int? id)
    {
        // A null id clears the text and the tracked id without calling the repository.
        if (id == null)
        {
            apptTagName = "";
            textSetForId = null;
            StateHasChanged();
            return;
        }
        // mark which id we've set the text for, so that if our target changes,
        // we'll try again if we don't have the for-sure current text in the control.
        textSetForId = id;
        
        // If the repository returns null, the name becomes null.
        var result = await ApptTagRepo.Get(id.Value);
        apptTagName = result?.Result.Name;
        StateHasChanged();
    }

    /// <summary>
    /// Called from parent.
    /// </summary>
    public void Clear()
    {
        // Setting null notifies the parent. The null branch of UpdateText contains no await, so
        // the name is cleared before Clear returns.
        apptTagId = null;
        UpdateText(apptTagId);
    }
}
