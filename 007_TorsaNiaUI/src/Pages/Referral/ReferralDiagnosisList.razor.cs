/*
 * Shows a referral's diagnoses as a grid sorted by Sequence, or a "No Diagnoses" alert when the
 * list is null or empty, and lets the user reorder or remove them. Each row's last column holds a
 * drop-down button whose menu calls MoveUpAsync, MoveDownAsync or DeleteDiag for that row. Moves
 * swap Sequence values with the neighbouring row and replace Diagnoses with a newly sorted list.
 * Removal renumbers the later rows and deletes from the existing list. Each change is reported
 * through DiagnosesChanged, which pairs with Diagnoses for two-way binding.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Referral
{
    public class ReferralDiagnosisList : CyvirenComponentBase
    {
        #region Properties

        [Inject]
        private IDialogSvc DlgSvc { get; set; }

        #endregion

        [Parameter]
        public List<ReferralDiagnosisModel> Diagnoses { get; set; }
        [Parameter]
        public EventCallback<List<ReferralDiagnosisModel>> DiagnosesChanged { get; set; }
        [Parameter]
        public bool ReadOnly { get; set; }

        private DxContextMenu menu;

        /// <summary>
        /// Sorts on every access and returns a new list, so the grid and menus follow Sequence
        /// order whatever the order of Diagnoses itself; BuildRenderTree only reads it when
        /// Diagnoses is non-null and non-empty.
        /// </summary>
        private List<ReferralDiagnosisModel> OrderedDiagnoses
        {
            get { return Diagnoses.OrderBy(d => d.Sequence).ToList(); }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The context menu after this branch is rendered in both cases, and its reference is
            // captured into menu.
            if (Diagnoses != null && Diagnoses.Any())
            {
                builder.OpenComponent<DxGrid>(0);
                builder.AddComponentParameter(1, "Data", OrderedDiagnoses);
                builder.AddAttribute(2, "Columns", new RenderFragment(BuildColumns));
                builder.CloseComponent();
            }
            else
            {
                builder.OpenComponent<CyvirenAlert>(38);
                builder.AddComponentParameter(39, "CssClass", "mt-2 mb-2");
                builder.AddComponentParameter(40, "Message", "No Diagnoses");
                builder.CloseComponent();
            }

            builder.OpenComponent<DxContextMenu>(41);
            builder.AddComponentReferenceCapture(42, value => menu = (DxContextMenu)value);
            builder.CloseComponent();
        }

        private void BuildColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(3);
            builder.AddComponentParameter(4, "FieldName", "Code");
            builder.AddComponentParameter(5, "Caption", "Code");
            builder.AddComponentParameter(6, "Width", "50px");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(8);
            builder.AddComponentParameter(9, "FieldName", "Description");
            builder.AddComponentParameter(10, "Caption", CaptionFor(typeof(ReferralDiagnosisModel), "Description"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(12);
            builder.AddComponentParameter(13, "Width", "2em");
            // This column has no field; its cell template passes the row's data item to
            // BuildActionCell, where an item that is not a ReferralDiagnosisModel becomes null and
            // leaves the cell empty.
            builder.AddAttribute(14, "CellDisplayTemplate", new RenderFragment<GridDataColumnCellDisplayTemplateContext>(
                context => cellBuilder => BuildActionCell(cellBuilder, context.DataItem as ReferralDiagnosisModel)));
            builder.CloseComponent();
        }

        private void BuildActionCell(RenderTreeBuilder builder, ReferralDiagnosisModel diag)
        {
            if (diag == null)
                return;

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "d-flex justify-content-center");
            builder.OpenComponent<CyvirenDropDownButton>(17);
            builder.AddComponentParameter(18, "IconCss", "oi oi-ellipses rotate-90");
            builder.AddComponentParameter(19, "UseIconButton", true);
            // Read-only mode disables the whole button, which is the only way to reach Move Up,
            // Move Down and Remove, so Remove needs no Enabled rule of its own.
            builder.AddComponentParameter(20, "Enabled", !ReadOnly);
            builder.AddAttribute(21, "ChildContent", new RenderFragment(menuBuilder => BuildActionMenu(menuBuilder, diag)));
            builder.CloseComponent();
            builder.CloseElement();
        }

        private void BuildActionMenu(RenderTreeBuilder builder, ReferralDiagnosisModel diag)
        {
            builder.OpenComponent<DxContextMenuItem>(22);
            // Move Up is offered only below the first row of the sorted list, e.g. for the last
            // two of three rows.
            builder.AddComponentParameter(23, "Enabled", Diagnoses.Count > 1 && OrderedDiagnoses.IndexOf(diag) > 0);
            builder.AddComponentParameter(24, "Text", "Move Up");
            builder.AddComponentParameter(25, "IconCssClass", "oi oi-arrow-top");
            builder.AddComponentParameter(26, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, _ => MoveUpAsync(diag)));
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(28);
            // Move Down is offered only above the last row of the sorted list, e.g. for the first
            // two of three rows.
            builder.AddComponentParameter(29, "Enabled", Diagnoses.Count > 1 && OrderedDiagnoses.IndexOf(diag) < OrderedDiagnoses.Count - 1);
            builder.AddComponentParameter(30, "Text", "Move Down");
            builder.AddComponentParameter(31, "IconCssClass", "oi oi-arrow-bottom");
            builder.AddComponentParameter(32, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, _ => MoveDownAsync(diag)));
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(34);
            builder.AddComponentParameter(35, "Text", "Remove");
            builder.AddComponentParameter(36, "IconCssClass", "oi oi-trash");
            builder.AddComponentParameter(37, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, _ => DeleteDiag(diag)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Swaps with the row above by exchanging Sequence values: with sequences 1, 2, 3 and the
        /// second row chosen, i is 1, that row goes from 2 to 1 and row 0 goes from 1 to 2. The
        /// Move Up rule keeps i above 0, so i - 1 is valid.
        /// </summary>
        private async Task MoveUpAsync(ReferralDiagnosisModel diag)
        {
            if (diag.Sequence != null)
            {
                // i and diags come from two separate sorts of the same unchanged values, so i
                // points at the same row in diags.
                var i = OrderedDiagnoses.IndexOf(diag);
                var diags = OrderedDiagnoses;
                diags[i].Sequence--;
                diags[i - 1].Sequence++;
                // Diagnoses now holds the pre-swap order, e.g. sequences 2, 1, 3, which is
                // re-sorted on the next render; the parent receives this new list, not the one it
                // passed in.
                Diagnoses = diags;
                await DiagnosesChanged.InvokeAsync(Diagnoses);
            }
        }
        /// <summary>
        /// Mirrors MoveUpAsync with the row below: for sequences 1, 2, 3 and the first row chosen,
        /// that row becomes 2 and the next becomes 1. The Move Down rule keeps i below the last
        /// index, so i + 1 is valid.
        /// </summary>
        private async Task MoveDownAsync(ReferralDiagnosisModel diag)
        {
            if (diag.Sequence != null)
            {
                var i = OrderedDiagnoses.IndexOf(diag);
                var diags = OrderedDiagnoses;
                diags[i].Sequence++;
                diags[i + 1].Sequence--;
                Diagnoses = diags;
                await DiagnosesChanged.InvokeAsync(Diagnoses);
            }
        }
        private async Task DeleteDiag(ReferralDiagnosisModel diag)
        {
            // Any dialog result other than Cancel goes ahead with the removal.
            if (await DlgSvc.DeleteObjectConfirmation("Diagnosis") == DialogResult.Cancel)
                return;
            // Later rows move down by one to close the gap: removing sequence 2 from 1, 2, 3 turns
            // 3 into 2, leaving 1, 2. Unlike the moves, this changes the bound list in place and
            // passes that same list on.
            Diagnoses.ForEach(x =>
            {
                if (x.Sequence > diag.Sequence && x.Sequence != null && diag.Sequence != null)
                    x.Sequence--;
            });
            Diagnoses.Remove(diag);
            await DiagnosesChanged.InvokeAsync(Diagnoses);
        }
    }
}
