/*
 * Blazor component that loads a patient's vaccine quick-add rows, lets the user enter up to five
 * dates per vaccine in an editable grid, and saves the dated rows as one vaccine series. On
 * initialization the rows are fetched for PatientId and numbered with a UniqueId that the grid
 * uses as its key and that edit-saving and Clear use to find rows again. The Save toolbar item
 * sends every row with a date, reports how many vaccines were added, raises OnSave and then
 * closes. Cancel closes only after confirmation. Both close paths raise DoClose and then reset the
 * dates on every row.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Settings;
using TorsaNia.UI.Shared.Dialogs;
using DevExpress.Blazor;
using System.Net.Mime;

namespace TorsaNia.UI.Pages.Patient.Immunizations
{
    public class AddVaccSeriesList : ComponentBase
    {
        [Inject] private IMessageSvc MsgSvc { get; set; } = default!;
        [Inject] private IDialogSvc DlgSvc { get; set; } = default!;
        [Inject] IImmunizationRepo ImmunizationRepo { get; set; } = default!;
        [Inject] IVaccineQuickAddViewRepo VaccineQuickAddViewRepo { get; set; } = default!;

        [Parameter] public int PatientId { get; set; }
        [Parameter] public EventCallback OnSave { get; set; }
        [Parameter] public EventCallback DoClose { get; set; }

        private List<VaccineQuickAddViewModel> SeriesList { get; set; } = new List<VaccineQuickAddViewModel>();
        VaccineQuickAddViewModel selectedItem;
        /// <summary>
        /// Typed as object because the grid's SelectedDataItem binding passes object; the setter
        /// casts to VaccineQuickAddViewModel, and a null value clears the selection, which disables
        /// the Clear item.
        /// </summary>
        public object SelectedItem { get => selectedItem; set { selectedItem = (VaccineQuickAddViewModel)value; } }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "patient-wp-list-layout");

            builder.OpenComponent<DevExpress.Blazor.DxToolbar>(2);
            builder.AddAttribute(3, "ItemRenderStyleMode", DevExpress.Blazor.ToolbarRenderStyleMode.Plain);
            builder.AddAttribute(4, "SizeMode", (DevExpress.Blazor.SizeMode?)DevExpress.Blazor.SizeMode.Medium);
            builder.AddAttribute(5, "Items", (RenderFragment)(items =>
            {
                items.OpenComponent<DevExpress.Blazor.DxToolbarItem>(6);
                items.AddAttribute(7, "Text", "Save");
                items.AddAttribute(8, "Tooltip", "Save Vaccine Series");
                items.AddAttribute(9, "IconCssClass", "oi oi-check");
                items.AddAttribute(10, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, DoSave));
                items.CloseComponent();

                items.OpenComponent<DevExpress.Blazor.DxToolbarItem>(11);
                items.AddAttribute(12, "Text", "Cancel");
                items.AddAttribute(13, "Tooltip", "Cancel Vaccine Series");
                items.AddAttribute(14, "IconCssClass", "oi oi-circle-x");
                items.AddAttribute(15, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Danger);
                items.AddAttribute(16, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Cancel));
                items.CloseComponent();

                items.OpenComponent<DevExpress.Blazor.DxToolbarItem>(17);
                items.AddAttribute(18, "Text", "Clear");
                items.AddAttribute(19, "Tooltip", "Clear Vaccine Series");
                items.AddAttribute(20, "IconCssClass", "hi hi-minus");
                // Clear reads selectedItem.UniqueId, so the item stays disabled until a row is
                // selected.
                items.AddAttribute(21, "Enabled", selectedItem != null);
                items.AddAttribute(22, "BeginGroup", true);
                items.AddAttribute(23, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Clear));
                items.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DevExpress.Blazor.DxGrid>(24);
            builder.AddAttribute(25, "Data", SeriesList);
            builder.AddAttribute(26, "KeyFieldName", "UniqueId");
            builder.AddAttribute(27, "ShowAllRows", true);
            builder.AddAttribute(28, "EditMode", DevExpress.Blazor.GridEditMode.EditCell);
            builder.AddAttribute(29, "AllowSelectRowByClick", true);
            // Starting a cell edit also selects that row, so Clear acts on the row being edited.
            builder.AddAttribute(30, "EditStart", EventCallback.Factory.Create<DevExpress.Blazor.GridEditStartEventArgs>(this, (DevExpress.Blazor.GridEditStartEventArgs v) => SelectedItem = v.DataItem));
            builder.AddAttribute(31, "EditModelSaving", EventCallback.Factory.Create<DevExpress.Blazor.GridEditModelSavingEventArgs>(this, OnEditModelSaving));
            builder.AddAttribute(32, "SelectedDataItem", SelectedItem);
            builder.AddAttribute(33, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, (object value) => SelectedItem = value));
            builder.AddAttribute(34, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(35);
                columns.AddAttribute(36, "FieldName", "ImmVaccineTypeText");
                columns.AddAttribute(37, "Caption", "Vaccine");
                columns.AddAttribute(38, "MinWidth", 150);
                columns.AddAttribute(39, "SortIndex", 0);
                columns.AddAttribute(40, "DataRowEditorVisible", false);
                columns.CloseComponent();

                // Emits columns VaccineDate1 to VaccineDate5 with captions Date 1 to Date 5. Every
                // pass reuses sequence numbers 41 to 44, because Blazor ties these numbers to the
                // source position rather than to each column.
                for (var n = 1; n <= 5; n++)
                {
                    columns.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(41);
                    columns.AddAttribute(42, "FieldName", $"VaccineDate{n}");
                    columns.AddAttribute(43, "Caption", $"Date {n}");
                    columns.AddAttribute(44, "Width", "5rem");
                    columns.CloseComponent();
                }
            }));
            builder.CloseComponent();

            builder.CloseElement();
        }

        private void OnEditModelSaving(DevExpress.Blazor.GridEditModelSavingEventArgs e)
        {
            // The edit model holds the edited values. Replacing the list entry with the same
            // UniqueId copies them into SeriesList. If no entry matches, FindIndex returns -1 and
            // the indexer throws.
            var em = (VaccineQuickAddViewModel)e.EditModel;
            var index = SeriesList.FindIndex(s => s.UniqueId == em.UniqueId);
            SeriesList[index] = em;
            StateHasChanged();
        }
        protected override async Task OnInitializedAsync()
        {
            var listResult = await VaccineQuickAddViewRepo.List(PatientId);
            SeriesList = listResult.Result;
            // Ids are assigned in list order, so three rows get 1, 2 and 3. They exist only in
            // this component and serve as the grid key.
            int id = 1;
            SeriesList.ForEach(s => s.UniqueId = id++);
        }

        private async Task DoSave()
        {
            // Only rows for which HasNonNullDate is true are sent. For example, if ten rows are
            // loaded and two have a date, the model carries two VaccineQuickAddModel entries.
            var viewModel = new AddVaccineSeriesModel() { PatientId = PatientId, Vaccines = SeriesList.Where(x => x.HasNonNullDate()).Select(x => new VaccineQuickAddModel(x)).ToList() };
            var response = await ImmunizationRepo.AddVaccineSeries(viewModel);
            // When the call fails, nothing is shown or closed here, and the entered dates stay for
            // another try.
            if (response.Success)
            {
                // The count comes from the items the repository returned, not from the number of
                // rows sent.
                MsgSvc.ShowSuccess($"{response.Result.Count} Vaccine(s) added successfully", "Success");

                await OnSave.InvokeAsync();
                await ClearAndClose();
            }
        }
        private async Task Cancel()
        {
            var result = await DlgSvc.ShowConfirmation("Are you sure you want to Cancel?");
            if (result == DialogResult.Ok)
            {
                await ClearAndClose();
            }
        }
        private async Task ClearAndClose()
        {
            // The parent is told to close before the dates are reset, so the same rows come back
            // empty if this instance is shown again.
            await DoClose.InvokeAsync();
            SeriesList.ForEach(s => s.ResetDates());
        }

        private void Clear()
        {
            // Finds the selected row's list entry by UniqueId and blanks only that row's dates.
            // The other rows keep their entries.
            var index = SeriesList.FindIndex(s => s.UniqueId == selectedItem.UniqueId);
            SeriesList[index].ResetDates();
        }

    }

}
