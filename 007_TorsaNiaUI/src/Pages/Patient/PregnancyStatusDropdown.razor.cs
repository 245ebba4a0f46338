/*
 * Shows a combo box for choosing a pregnancy status by its description, bound both ways to a
 * status and description pair. After the first render it loads the status list from the cached
 * lookup repo, preselects the entry matching both incoming parameters, and re-renders. When the
 * user picks an entry, both parameters are updated and both change callbacks are raised.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient
{
    public class PregnancyStatusDropdown : PhsComponentBase
    {
        [Inject]
        private ICachedLookupRepo lookupRepo { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; } = false;
        
        [Parameter]
        public PregnancyStatus? PregnancyStatus { get; set; } = null;
        
        [Parameter]
        public EventCallback<PregnancyStatus?> PregnancyStatusChanged { get; set; }

        [Parameter]
        public string PregnancyStatusDesc { get; set; } = null;
        
        [Parameter]
        public EventCallback<string> PregnancyStatusDescChanged { get; set; } 

        // list to track current list of pregnancy statuses
        // along with it's currently selected pregnancy status
        private List<PregnancyStatusModel> pregStatuses { get; set; }
        private PregnancyStatusModel selectedStatus { get; set; } = null;

        // combo box listing the pregnancy statuses by description
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The expression points at the local selectedStatus rather than a parameter, because
            // the combo box binds a whole model while callers bind status and description
            // separately.
            Expression<Func<PregnancyStatusModel>> valueExpression = () => selectedStatus;

            builder.OpenComponent<DxComboBox<PregnancyStatusModel, PregnancyStatusModel>>(0);
            builder.AddAttribute(1, "Data", pregStatuses);
            builder.AddAttribute(2, "DropDownTriggerMode", DropDownTriggerMode.Click);
            builder.AddAttribute(3, "SearchMode", ListSearchMode.AutoSearch);
            builder.AddAttribute(4, "TextFieldName", "Description");
            builder.AddAttribute(5, "Value", selectedStatus);
            builder.AddAttribute(6, "ValueChanged", EventCallback.Factory.Create<PregnancyStatusModel>(this, SelectedChanged));
            builder.AddAttribute(7, "ValueExpression", valueExpression);
            builder.AddAttribute(8, "ReadOnly", ReadOnly);
            builder.CloseComponent();
        }


        // fetch list of pregnancy statuses on initial loading
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // pregStatuses is still null during the first render, so the combo box starts empty;
            // the StateHasChanged call below redraws it once the list has loaded.
            if (firstRender)
            {
                // lookup repo for data.
                pregStatuses = (await lookupRepo.FullModel<PregnancyStatusModel>(false)).Result;
                
                // if description isn't empty, set the setected status
                // using the value passed in
                if (!string.IsNullOrWhiteSpace(PregnancyStatusDesc))
                {
                    // Status and description must both match; if nothing matches, or the lookup
                    // result is null, selectedStatus stays null. If the description is blank,
                    // nothing is preselected even when PregnancyStatus has a value.
                    selectedStatus = pregStatuses?.Find(x => 
                        x.PregnancyStatus == PregnancyStatus
                        && x.Description == PregnancyStatusDesc);
                }
                StateHasChanged();
            }
        }

        // Callback used to update state when value changes in the dropdown.
        private async Task SelectedChanged(PregnancyStatusModel model)
        {
            // update selected.
            selectedStatus = model;

            // A null model (the selection was cleared) sets both values to null.
            PregnancyStatus = model?.PregnancyStatus;
            PregnancyStatusDesc = model?.Description;

            // The status callback is awaited before the description callback, so parents receive
            // the two updates in that order.
            await PregnancyStatusChanged.InvokeAsync(PregnancyStatus);
            await PregnancyStatusDescChanged.InvokeAsync(PregnancyStatusDesc);
        }
    }
}
