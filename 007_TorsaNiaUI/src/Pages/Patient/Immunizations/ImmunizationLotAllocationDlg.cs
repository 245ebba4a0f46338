/*
 * Lets the user pick a lot allocation for an immunization and then sends a request to fill that
 * immunization. On initialization it loads candidate allocations, by clinical code when one is
 * given and otherwise by immunization id, and closes itself if the load yields null. The OK/Cancel
 * frame hosts a LotAllocations editor, and the quantity that editor reports turns the OK button on
 * and makes Cancel ask for confirmation. OK builds a fill request from the one allocated lot and
 * closes with a true result only when the fill succeeds.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Inventory;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Medication;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Immunizations
{
    public class ImmunizationLotAllocationDlg : DialogComponentBase
    {
        [Parameter] public int ImmunizationId { get; set; }
        [Parameter] public int? ClinicalCodeId { get; set; }

        [Inject] private IMessageSvc MsgSvc { get; set; }
        [Inject] private IImmunizationRepo ImmunizationRepo { get; set; }
        [Inject] private ILotAllocationRepo LotAllocationRepo { get; set; }

        /// <summary>
        /// The same list is passed to LotAllocations, and OkClicked later reads each item's
        /// QtyAllocated from it.
        /// </summary>
        private List<LotAllocationModel> Allocations { get; set; } = new List<LotAllocationModel>();

        /// <summary>
        /// Set from the editor's QuantityAllocated callback and feeds both EnableOkButton and
        /// ConfirmCancel.
        /// </summary>
        private bool anyAllocated = false;

        private OkCancelChrome dlgRef;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            builder.AddComponentParameter(2, "EnableOkButton", anyAllocated);
            builder.AddComponentParameter(3, "ConfirmCancel", anyAllocated);
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, new Action(OkClicked)));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(childBuilder =>
            {
                childBuilder.OpenComponent<LotAllocations>(6);
                childBuilder.AddComponentParameter(7, "Allocations", Allocations);
                // The quantity to place across lots is fixed at 1.
                childBuilder.AddComponentParameter(8, "QtyToAllocate", (decimal?)1);
                childBuilder.AddComponentParameter(9, "QuantityAllocated", EventCallback.Factory.Create<decimal>(this, (decimal val) =>
                {
                    // Any positive total enables OK, and a reported 0 disables it again.
                    anyAllocated = val > 0;
                }));
                childBuilder.CloseComponent();
            }));
            // Captured so OnInitializedAsync can move focus to the Cancel button.
            builder.AddComponentReferenceCapture(10, value => dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // ClinicalCodeId takes precedence, and ImmunizationId is used only when ClinicalCodeId
            // is null.
            if (ClinicalCodeId.HasValue)
                Allocations = (await LotAllocationRepo.GetImmunizationAllocations(ClinicalCodeId.Value)).Result;
            else
                Allocations = (await LotAllocationRepo.GetImmunizationAllocationsForImmunization(ImmunizationId)).Result;
            // A null list closes the dialog. An empty list leaves it open with Cancel focused,
            // since there is nothing to allocate.
            if (Allocations == null)
            {
                await Close();
                return;
            }
            else if(!Allocations.Any())
            {
                await dlgRef.FocusCancelButton();
            }
        }

        private async void OkClicked()
        {
            FillImmunizationModel fillModel = new FillImmunizationModel();
            fillModel.ImmunizationId = ImmunizationId;

            // Lots with a zero or negative quantity are ignored.
            List<LotAllocationModel> lotsAllocated = Allocations.FindAll(x => x.QtyAllocated > 0);

            // With two or more lots the user is warned and nothing is sent. With none, the request
            // still goes out but without a LotAllocation.
            if (lotsAllocated.Count > 1)
            {
                MsgSvc.ShowWarning("You can only Allocate 1 Lot at a time.", "Warning");
                return;
            }
            else if(lotsAllocated.Count == 1)
            {
                fillModel.LotAllocation = lotsAllocated.First();
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var rslt = await ImmunizationRepo.FillImmunization(fillModel);
                // On failure the dialog is not closed.
                if (rslt.Success)
                {
                    await Close(ModalResult.Ok(true));
                }
            });
        }
    }
}
