/*
 * Shows a patient's medications in a dialog, split into Active and Inactive tabs, and returns the
 * one the user picks when OK is pressed. OnInitializedAsync loads the patient's medications,
 * removes any that are excluded, and splits the rest by IsCurrent. BuildRenderTree draws both tabs
 * but shows only the list for the current tab. Both lists write to the same selected medication,
 * which enables the OK button and becomes the dialog's result.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Shared.Dialogs;
using Blazored.Modal.Services;

namespace TorsaNia.UI.Pages.Patient.Medication;

public class MedicationFinderDlg : DialogComponentBase
{
    #region parameters

    [Parameter] public int PatientId { get; set; }
    /// <summary>
    /// Only sets the Inactive tab's Visible attribute; the inactive list is still loaded and
    /// filled.
    /// </summary>
    [Parameter] public bool HideInactive { get; set; } = false;
    /// <summary>
    /// Matched against each item's MedicationId; a null or empty list skips this filtering.
    /// </summary>
    [Parameter] public List<int?>? IdsToExclude { get; set; }
    [Parameter] public bool ShowOutsideMeds { get; set; } = true;

    #endregion

    [Inject] private IMedicationViewRepo MedViewRepo { get; set; }

    /// <summary>
    /// 0 shows the active list and 1 the inactive list; any other value shows no list.
    /// </summary>
    private int activeTab = 0;

    private List<MedicationViewModel> ActiveMeds { get; set; } = new();
    private List<MedicationViewModel> InactiveMeds { get; set; } = new();

    /// <summary>
    /// Both tabs share this field, so a selection made on one tab stays set after switching tabs.
    /// </summary>
    private MedicationViewModel? selectedMed;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddAttribute(1, "Description", Description);
        // OK stays disabled while nothing is selected, which keeps the null-forgiving use in
        // OkClicked from seeing null.
        builder.AddAttribute(2, "EnableOkButton", selectedMed != null);
        builder.AddAttribute(3, "ConfirmCancel", false);
        builder.AddAttribute(4, "OkClicked", EventCallback.Factory.Create(this, new Action(OkClicked)));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(chrome =>
        {
            chrome.OpenComponent<DxTabs>(6);
            chrome.AddAttribute(7, "ActiveTabIndex", activeTab);
            chrome.AddAttribute(8, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, new Action<int>(index => { activeTab = index; })));
            chrome.AddAttribute(9, "ChildContent", (RenderFragment)(tabs =>
            {
                tabs.OpenComponent<DxTabPage>(10);
                tabs.AddAttribute(11, "Text", "Active");
                tabs.CloseComponent();

                tabs.OpenComponent<DxTabPage>(12);
                tabs.AddAttribute(13, "Text", "Inactive");
                tabs.AddAttribute(14, "Visible", !HideInactive);
                tabs.CloseComponent();
            }));
            chrome.CloseComponent();

            // The two MedicationList blocks use different sequence numbers (15–20 and 21–26), so
            // the renderer treats them as separate component instances when the tab changes.
            if (activeTab == 0)
            {
                chrome.OpenComponent<MedicationList>(15);
                chrome.AddAttribute(16, "Items", ActiveMeds);
                chrome.AddAttribute(17, "NotFoundText", "No Active Medications");
                chrome.AddAttribute(18, "HideActions", true);
                chrome.AddAttribute(19, "SelectedItem", selectedMed);
                chrome.AddAttribute(20, "SelectedItemChanged", EventCallback.Factory.Create<MedicationViewModel>(this, new Action<MedicationViewModel>(med => { selectedMed = med; })));
                chrome.CloseComponent();
            }
            else if (activeTab == 1)
            {
                chrome.OpenComponent<MedicationList>(21);
                chrome.AddAttribute(22, "Items", InactiveMeds);
                chrome.AddAttribute(23, "NotFoundText", "No Inactive Medications");
                chrome.AddAttribute(24, "HideActions", true);
                chrome.AddAttribute(25, "SelectedItem", selectedMed);
                chrome.AddAttribute(26, "SelectedItemChanged", EventCallback.Factory.Create<MedicationViewModel>(this, new Action<MedicationViewModel>(med => { selectedMed = med; })));
                chrome.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        var req = new MedicationViewSearchArgsModel
        {
            PatientId = PatientId,
        };

        var result = await MedViewRepo.Get(req);

        // On failure both lists stay empty, and the list shows its not-found text.
        if (!result.Success)
        {
            return;
        }

        List<MedicationViewModel> items = result.Result!;

        if (IdsToExclude?.Any() == true)
        {
            // For example, IdsToExclude {5, 7} removes the medications whose MedicationId is 5 or
            // 7.
            items.RemoveAll(x => IdsToExclude.Contains(x.MedicationId));
        }

        if (!ShowOutsideMeds)
        {
            items.RemoveAll(x => x.IsOutsideMed);
        }

        // An item with IsCurrent true goes to the Active tab, and any other item goes to Inactive.
        ActiveMeds = new(items.Where(m => m.IsCurrent));
        InactiveMeds = new(items.Where(m => !m.IsCurrent).ToList());
    }

    private async void OkClicked()
    {
        // The result is a one-element list holding the selected medication.
        await Close(ModalResult.Ok(new List<MedicationViewModel>() { selectedMed! }));
    }
}
