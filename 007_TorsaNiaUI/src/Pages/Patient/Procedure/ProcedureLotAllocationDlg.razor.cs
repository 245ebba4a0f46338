/*
 * Shows a modal dialog where the user spreads a procedure's units across inventory lots and then
 * records the fill. On initialization it loads candidate lot allocations, by clinical code when
 * one is given and otherwise by procedure id, and reads the procedure's units as the quantity to
 * allocate. The rendered OkCancelChrome hosts a LotAllocations editor, whose QuantityAllocated
 * callback sets anyAllocated; that flag enables OK and makes Cancel ask for confirmation.
 * OkClicked sends only lots with a positive allocation to FillProcedure and closes with an Ok
 * result when it succeeds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Blazored.Modal.Services;
using TorsaNia.UI.Code.Data.Inventory;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Data.Encounter.Procedures;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Procedure
{
    public partial class ProcedureLotAllocationDlg : DialogComponentBase
    {
        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        [Inject]
        private ILotAllocationRepo LotAllocationRepo { get; set; }
        
        [Inject]
        private IProcedureRepo ProcRepo { get; set; }

        [Parameter]
        public int ProcedureId { get; set; }

        [Parameter]
        public int? ClinicalCodeId { get; set; }

        private List<LotAllocationModel> Allocations { get; set; } = new ();
        private decimal? qtyToAllocate;
        private bool anyAllocated;
        private OkCancelChrome dlgRef;

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
           {                
                // ClinicalCodeId takes precedence, so ProcedureId is used for the lookup only when
                // ClinicalCodeId is null.
                Allocations = ClinicalCodeId != null
                    ? (await LotAllocationRepo.GetProcedureAllocations((int)ClinicalCodeId)).Result
                    : (await LotAllocationRepo.GetProcedureAllocationsForProcedure(ProcedureId)).Result;

                // A null list closes the dialog with a null result before the procedure is
                // fetched, so the quantity and description are never set.
                if (Allocations == null)
                {
                    await Close(null);
                    return;
                }

                qtyToAllocate = (await ProcRepo.Get(ProcedureId)).Result.Units;

                Description = $"Quantity: {qtyToAllocate}";

                // With no lots to choose from, focus goes to Cancel; dlgRef is available here
                // because the reference capture in BuildRenderTree assigns it during rendering.
                if (!Allocations.Any())
                {
                    await dlgRef.FocusCancelButton();
                }
            });
        }
        
        /// <summary>
        /// Builds the fill request from ProcedureId and the rows whose QtyAllocated is above zero;
        /// for example, rows allocating 2, 0 and 1 send two lots.
        /// </summary>
        private async void OkClicked()
        {
            FillProcedureModel fillModel = new FillProcedureModel();
            fillModel.ProcedureId = ProcedureId;

            List<LotAllocationModel> allocatedLots = Allocations.FindAll(x => x.QtyAllocated > 0);
            // If no row is positive, the user is warned and the repository is never called.
            if (allocatedLots.Count < 1)
            {
                MsgSvc.ShowWarning("Quantity Filled must be greater than zero.", "Warning");
                return;
            }
            
            fillModel.LotAllocations = allocatedLots;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await ProcRepo.FillProcedure(fillModel);
                // On failure the dialog stays open so the user can adjust or cancel.
                if (result.Success)
                    await Close(ModalResult.Ok(true));
            });
        }
        
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<TorsaNia.UI.Shared.Dialogs.OkCancelChrome>(0);
            __builder.AddAttribute(1, "Description", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Description));
            __builder.AddAttribute(2, "EnableOkButton", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(anyAllocated));
            __builder.AddAttribute(3, "ConfirmCancel", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(anyAllocated));
            __builder.AddAttribute(4, "OkClicked", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, OkClicked)));
            __builder.AddAttribute(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<TorsaNia.UI.Pages.Patient.Medication.LotAllocations>(6);
                __builder2.AddAttribute(7, "Allocations", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.List<TorsaNia.UI.Code.Data.Encounter.Medications.LotAllocationModel>>(Allocations));
                __builder2.AddAttribute(8, "QtyToAllocate", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Decimal>>(qtyToAllocate));
                // Each reported total updates anyAllocated; a total of 0 disables OK again and
                // removes the cancel confirmation.
                __builder2.AddAttribute(9, "QuantityAllocated", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.Decimal>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Decimal>(this, (val) => { anyAllocated = val > 0; })));
                __builder2.CloseComponent();
            }
            ));
            // Keeps the chrome instance so OnInitializedAsync can move focus to its Cancel button.
            __builder.AddComponentReferenceCapture(10, (__value) => {
                dlgRef = (TorsaNia.UI.Shared.Dialogs.OkCancelChrome)__value;
            }
            );
            __builder.CloseComponent();
        }
    }
}
