/*
 * Shows the name of a fee schedule chosen by id and lets the user pick another one from a list
 * dialog. The id is two-way bound through FeeScheduleId and FeeScheduleIdChanged.
 * loadedFeeScheduleId records which id the displayed text was last fetched for, so later renders
 * can tell when the parent has switched to a different id and fetch its name.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
    public partial class FeeScheduleFinderControl : CyvirenComponentBase
    {
        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; }

        [Inject]
        private ILookupMgr LookupMgr { get; set; }

        [Inject]
        private IDialogSvc DlgSvc { get; set; }

        [Parameter] public bool ReadOnly { get; set; }

        [Parameter]
        public int? FeeScheduleId { get; set; }

        [Parameter]
        public EventCallback<int?> FeeScheduleIdChanged { get; set; }

        [Parameter]
        public string InputCssClass { get; set; }

        [Parameter]
        public string Tooltip { get; set; }

        private string feeScheduleText = "";

        /// <summary>
        /// This is set before each fetch, so a render during or after the fetch does not start the
        /// same lookup again.
        /// </summary>
        private int? loadedFeeScheduleId;

        /// <summary>
        /// Local writes go through this property: it updates the parameter, notifies the parent and
        /// fetches the name, and none of these steps is awaited.
        /// </summary>
        private int? feeScheduleId
        {
            get => FeeScheduleId;
            set
            {
                FeeScheduleId = value;
                FeeScheduleIdChanged.InvokeAsync(value);
                UpdateFeeScheduleText(value);
            }
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // On first render the name is fetched for an id supplied by the parent; later renders
            // fetch it again when the parent passes a different id.
            if (firstRender && string.IsNullOrEmpty(feeScheduleText))
            {
                await UpdateFeeScheduleText(feeScheduleId);
            }
            else if (!firstRender && FeeScheduleId != loadedFeeScheduleId)
            {
                // This is reached after a render when the bound id differs from the loaded one.
                // For example, if the parent changes the id from 5 to 8, a render sees 8 against a
                // loaded 5 and fetches the new name; a change to null clears the text without any
                // lookup.
                if (!FeeScheduleId.HasValue)
                {
                    loadedFeeScheduleId = null;
                    feeScheduleText = "";
                    StateHasChanged();
                }
                else
                {
                    await UpdateFeeScheduleText(FeeScheduleId);
                }
            }
        }

        public async Task OnFinderClick()
        {
            var result  = await DlgSvc.ShowSimpleListSelectDlg<FeeScheduleModel>(LookupMgr.GetLookupInfo(LookupName.FeeSchedule), "Fee Schedule List");
            // A null result leaves the current selection unchanged.
            if (result != null)
            {
                feeScheduleId = result.FeeScheduleId;
                feeScheduleText = result.Name;
            }
        }

        private async Task UpdateFeeScheduleText(int? id)
        {
            loadedFeeScheduleId = id;
            if (!id.HasValue)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var feeScheduleRes = await LookupRepo.FullModel<FeeScheduleModel>(id.Value);

                feeScheduleText = feeScheduleRes?.Result.Name;
            });

            StateHasChanged();
        }

        public void Clear()
        {
            // The text is cleared here because the setter's fetch returns early on a null id and
            // would otherwise leave the old name showing.
            feeScheduleText = null;
            feeScheduleId = null;
            StateHasChanged();
        }
    }
}
