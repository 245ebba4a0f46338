/*
 * Shows a patient's medications as a grid with a per-row actions dropdown, or shows an alert when
 * there are no items. BuildRenderTree binds a DxGrid to Items, along with the page index and
 * selection that the base class holds. The grid's columns come from BuildColumns. The actions
 * column and the name links ask the Can* checks, which combine preference flags from Prefs with
 * the row's status, outside-medication flag, IsCurrent and entity type. A menu click goes through
 * FireAction, which raises OnAction with the chosen action and the row, so the parent component
 * does the actual work.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Shared;
namespace TorsaNia.UI.Pages.Patient.Medication
{
    [Layout(typeof(PatientWorkPlace))]
    public class MedicationList : PhsSelectableGridBase<MedicationViewModel>
    {
        
        /// <summary>
        /// Message for the PhsAlert rendered in place of the grid when Items is empty.
        /// </summary>
        [Parameter] public string NotFoundText { get; set; }
        /// <summary>
        /// Raised by FireAction with the selected MedicationListAction and the row's view model;
        /// this component performs no action itself.
        /// </summary>
        [Parameter] public EventCallback<MedicationActionListEventArg> OnAction { get; set; }
        /// <summary>
        /// When true, this hides the command column and renders the Name cell as plain text instead
        /// of a link.
        /// </summary>
        [Parameter] public bool HideActions { get; set; }
        [Inject] MedicationHelperSvc MedHelperSvc {get;set;}
        /// <summary>
        /// Source of every permission flag read by the Can* methods; defaults to an empty
        /// dictionary so the property is not null when no parent supplies it.
        /// </summary>
        [Parameter] public PrefDictionary Prefs { get; set; } = new();
        /// <summary>
        /// Type passed to PhsComponentBase.CaptionFor so column captions come from the view model's
        /// property metadata.
        /// </summary>
        public Type ModelType => typeof(MedicationViewModel);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // With zero items only the alert is rendered, so the component reference capture below
            // does not run and GridRef is not assigned on that render.
            if (Items.Count > 0)
            {
                builder.OpenComponent<DxGrid>(0);
                builder.AddAttribute(1, "Data", Items);
                // Must name the same property that GetUniqueId returns, so that the grid and the
                // base class identify rows the same way.
                builder.AddAttribute(2, "KeyFieldName", "UniqueIdentifier");
                builder.AddAttribute(3, "AllowSelectRowByClick", true);
                builder.AddAttribute(4, "AllowSort", false);
                builder.AddAttribute(5, "PageIndex", GridPageIndex);
                // Page changes go through the base class, which also clears the current selection.
                builder.AddAttribute(6, "PageIndexChanged", EventCallback.Factory.Create<int>(this, new Func<int, Task>(SetPageIndexAndClearSelection)));
                builder.AddAttribute(7, "SelectedDataItem", SelectedItem);
                // Row selection is routed to the base class's SetSelectedDataItem; SelectedItem
                // above feeds the current selection back in.
                builder.AddAttribute(8, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, new Func<object, Task>(SetSelectedDataItem)));
                builder.AddAttribute(9, "PageSize", PageSize);
                builder.AddAttribute(10, "Columns", (RenderFragment)BuildColumns);
                // Sequence numbers are unique across this class's builders (0–10 and 107–110 here,
                // 11–106 in the column fragments); Blazor's diffing needs each call site to keep
                // its number fixed.
                builder.AddComponentReferenceCapture(107, value => GridRef = (DxGrid)value);
                builder.CloseComponent();
                return;
            }

            builder.OpenComponent<PhsAlert>(108);
            builder.AddAttribute(109, "CssClass", "mt-2");
            builder.AddAttribute(110, "Message", NotFoundText);
            builder.CloseComponent();
        }

        private void BuildColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridCommandColumn>(11);
            builder.AddAttribute(12, "NewButtonVisible", false);
            builder.AddAttribute(13, "Width", "100px");
            builder.AddAttribute(14, "Caption", "Actions");
            builder.AddAttribute(15, "Visible", !HideActions);
            // Runs once per row; a row that is not a MedicationViewModel, or that has no permitted
            // action according to CanAny, gets an empty cell with no dropdown.
            builder.AddAttribute(16, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => actionsBuilder =>
            {
                var med = context.DataItem as MedicationViewModel;
                if (med == null || !CanAny(med))
                    return;

                actionsBuilder.OpenComponent<PhsDropDownButton>(17);
                // The menu content is a fragment, so BuildActionMenu runs only when the dropdown
                // renders its child content.
                actionsBuilder.AddAttribute(18, "ChildContent", (RenderFragment)(menuBuilder => BuildActionMenu(menuBuilder, med)));
                actionsBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(56);
            builder.AddAttribute(57, "FieldName", "OrderDate");
            builder.AddAttribute(58, "Width", "120px");
            builder.AddAttribute(59, "Caption", PhsComponentBase.CaptionFor(ModelType, "OrderDate"));
            builder.AddAttribute(60, "DisplayFormat", "MM/dd/yyyy");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(62);
            builder.AddAttribute(63, "Caption", "Name");
            builder.AddAttribute(64, "MinWidth", 150);
            builder.AddAttribute(65, "FieldName", "Description");
            builder.AddAttribute(66, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cellBuilder =>
            {
                var med = context.DataItem as MedicationViewModel;
                if (med != null && !HideActions)
                {
                    // Outside medications link to their read-only view page, while other
                    // medications link to the medication editor for the same patient and
                    // medication ids.
                    string href = med.IsOutsideMed
                        ? UrlMgr.PatientWP.OutsideMedications.View(med.PatientId, med.MedicationId)
                        : UrlMgr.PatientWP.Medications.ViewEditor(med.PatientId.Value, med.MedicationId, null);

                    cellBuilder.OpenComponent<NavLink>(67);
                    cellBuilder.AddAttribute(68, "href", href);
                    // The link is always rendered; when CanView is false the CSS class marks it
                    // disabled instead of removing it.
                    cellBuilder.AddAttribute(69, "class", CanViewCss(med));
                    cellBuilder.AddAttribute(70, "ChildContent", (RenderFragment)(linkBuilder => linkBuilder.AddContent(71, med.Description)));
                    cellBuilder.CloseComponent();
                    return;
                }

                // Used when HideActions is set or the data item is not a MedicationViewModel; the
                // null-conditional leaves the div empty in the latter case.
                cellBuilder.OpenElement(72, "div");
                cellBuilder.AddContent(73, med?.Description);
                cellBuilder.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(75);
            builder.AddAttribute(76, "FieldName", "Sig");
            builder.AddAttribute(77, "MinWidth", 150);
            builder.AddAttribute(78, "Caption", PhsComponentBase.CaptionFor(ModelType, "Sig"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(80);
            builder.AddAttribute(81, "FieldName", "Quantity");
            builder.AddAttribute(82, "TextAlignment", GridTextAlignment.Left);
            builder.AddAttribute(83, "Width", "80px");
            builder.AddAttribute(84, "Caption", PhsComponentBase.CaptionFor(ModelType, "Quantity"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(86);
            builder.AddAttribute(87, "FieldName", "PrescribingProvider");
            builder.AddAttribute(88, "MinWidth", 110);
            builder.AddAttribute(89, "Caption", PhsComponentBase.CaptionFor(ModelType, "PrescribingProvider"));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(91);
            builder.AddAttribute(92, "FieldName", "StartDate");
            builder.AddAttribute(93, "Width", "120px");
            builder.AddAttribute(94, "Caption", PhsComponentBase.CaptionFor(ModelType, "StartDate"));
            builder.AddAttribute(95, "DisplayFormat", "MM/dd/yyyy");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(97);
            builder.AddAttribute(98, "FieldName", "StopDate");
            builder.AddAttribute(99, "Width", "120px");
            builder.AddAttribute(100, "Caption", PhsComponentBase.CaptionFor(ModelType, "StopDate"));
            builder.AddAttribute(101, "DisplayFormat", "MM/dd/yyyy");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(103);
            builder.AddAttribute(104, "FieldName", "MedicationTypeDesc");
            builder.AddAttribute(105, "Width", "150px");
            builder.AddAttribute(106, "Caption", PhsComponentBase.CaptionFor(ModelType, "MedicationTypeDesc"));
            builder.CloseComponent();
        }

        private void BuildActionMenu(RenderTreeBuilder builder, MedicationViewModel med)
        {
            // Outside medications get only the two deactivation items, and the return below skips
            // every order-related item.
            if (med.IsOutsideMed)
            {
                builder.OpenComponent<DxContextMenuItem>(19);
                builder.AddAttribute(20, "Text", "Deactivate");
                builder.AddAttribute(21, "Enabled", CanDeactivate(med));
                builder.AddAttribute(22, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FireAction(MedicationListAction.Deactivate, med)));
                builder.CloseComponent();

                builder.OpenComponent<DxContextMenuItem>(24);
                builder.AddAttribute(25, "Text", "Modify Deactivation Reason");
                builder.AddAttribute(26, "Enabled", CanModifyDeactivate(med));
                // Fires the same Deactivate action as the item above. The handler can tell the two
                // apart by the row's IsCurrent, because CanDeactivate requires it true and
                // CanModifyDeactivate requires it false, so at most one of them is enabled.
                builder.AddAttribute(27, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FireAction(MedicationListAction.Deactivate, med)));
                builder.CloseComponent();
                return;
            }

            // Menu items for medications that are not outside medications.
            builder.OpenComponent<DxContextMenuItem>(28);
            builder.AddAttribute(29, "Text", "Renew to New Encounter");
            builder.AddAttribute(30, "Enabled", CanRenew(med));
            builder.AddAttribute(31, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FireAction(MedicationListAction.Renew, med)));
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(33);
            builder.AddAttribute(34, "Text", "Discontinue");
            builder.AddAttribute(35, "Enabled", CanDiscontinue(med));
            builder.AddAttribute(36, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FireAction(MedicationListAction.Discontinue, med)));
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(38);
            builder.AddAttribute(39, "Text", "Modify Discontinuation Reason");
            builder.AddAttribute(40, "Enabled", CanModifyDiscontinue(med));
            // Shares the Discontinue action with the item above. Its enabled rule is the reverse:
            // status must be Discontinued here and must not be Discontinued there.
            builder.AddAttribute(41, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FireAction(MedicationListAction.Discontinue, med)));
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(43);
            builder.AddAttribute(44, "IconCssClass", "hi hi-med-fill");
            builder.AddAttribute(45, "Text", "Fill Medication");
            // The fill items use Visible rather than Enabled, so a row that may not be filled
            // shows no fill entry at all instead of a greyed one.
            builder.AddAttribute(46, "Visible", CanFill(med));
            builder.AddAttribute(47, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FireAction(MedicationListAction.Fill, med)));
            // Draws a separator between the status actions above and the fill items.
            builder.AddAttribute(48, "BeginGroup", true);
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(50);
            builder.AddAttribute(51, "IconCssClass", "hi hi-med-fill");
            builder.AddAttribute(52, "Text", "Show Fill History");
            // CanAny does not include this check, so a row whose only allowed item is fill history
            // shows no dropdown at all.
            builder.AddAttribute(53, "Visible", CanShowFillHistory(med));
            builder.AddAttribute(54, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => FireAction(MedicationListAction.FillHistory, med)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Returns null for a null item; the value matches the grid's KeyFieldName.
        /// </summary>
        protected override int? GetUniqueId(MedicationViewModel item)
        {
            return item?.UniqueIdentifier;
        }

        private void FireAction(MedicationListAction action, MedicationViewModel med)
        {
            // The callback task is not awaited, so the menu click returns as soon as the event is
            // dispatched.
            OnAction.InvokeAsync(new() { Action = action, MedicationView = med });
        }

        /// <summary>
        /// Decides whether a row's dropdown appears. This is true when any status or fill item
        /// would be enabled or visible.
        /// </summary>
        public bool CanAny(MedicationViewModel med)
        {
            return CanRenew(med) ||
                CanDiscontinue(med) ||
                CanModifyDiscontinue(med) ||
                CanDeactivate(med) ||
                CanModifyDeactivate(med) ||
                CanFill(med);
        }

        /// <summary>
        /// Renewing creates a new encounter, so both the medication-add and encounter-add
        /// preferences are required, and only Active medications qualify.
        /// </summary>
        public bool CanRenew(MedicationViewModel med)
        {
            return Prefs.GetBoolPref(PrefName.MedicationAdd) &&
                Prefs.GetBoolPref(PrefName.EncounterAdd) &&
                med.MedStatus == MedicationStatus.Active;
        }

        /// <summary>
        /// Requires the fill preference and an ordered, non-outside-pharmacy entry. For example,
        /// RefillsRemaining 2 with QuantityRemaining 0 gives false, and RefillsRemaining 0 with
        /// QuantityRemaining 30 gives true.
        /// </summary>
        public bool CanFill(MedicationViewModel med)
        {
            return (
                Prefs.GetBoolPref(PrefName.MedicationFillAdd)
                && CanShowFillHistory(med)
                && med.RefillsRemaining != null
                && med.QuantityRemaining != 0);
        }

        /// <summary>
        /// Fill history exists only for ordered medications, and not for those filled by an outside
        /// pharmacy.
        /// </summary>
        private bool CanShowFillHistory(MedicationViewModel med)
        {
            return med.EntityType == MedicationEntityType.Ordered && med.MedicationType != MedicationType.OutsidePharmacy;
        }

        /// <summary>
        /// Outside medications never qualify here; they use CanDeactivate instead.
        /// </summary>
        public bool CanDiscontinue(MedicationViewModel med)
        {
            return !med.IsOutsideMed &&
                med.MedStatus != MedicationStatus.Discontinued &&
                Prefs.GetBoolPref(PrefName.MedicationDiscontinue);
        }

        /// <summary>
        /// Only a medication that is already discontinued can have its reason changed, and this is
        /// gated by the edit preference rather than the discontinue preference.
        /// </summary>
        public bool CanModifyDiscontinue(MedicationViewModel med)
        {
            return med.MedStatus == MedicationStatus.Discontinued &&
                Prefs.GetBoolPref(PrefName.MedicationEdit);
        }

        /// <summary>
        /// IsCurrent is the outside-medication counterpart of status: current rows can be
        /// deactivated, and non-current rows can only have their reason modified.
        /// </summary>
        public bool CanDeactivate(MedicationViewModel med)
        {
            return med.IsCurrent &&
                med.IsOutsideMed &&
                Prefs.GetBoolPref(PrefName.PatientOutsideMedicationDelete);
        }

        public bool CanModifyDeactivate(MedicationViewModel med)
        {
            return !med.IsCurrent &&
                med.IsOutsideMed &&
                Prefs.GetBoolPref(PrefName.PatientOutsideMedicationEdit);
        }

        /// <summary>
        /// Requires the delete preference and excludes outside medications.
        /// </summary>
        public bool CanDelete(MedicationViewModel med)
        {
            return (Prefs.GetBoolPref(PrefName.MedicationDelete) &&
                !med.IsOutsideMed);
        }

        /// <summary>
        /// Outside medications and ordered medications are checked against separate view
        /// preferences.
        /// </summary>
        public bool CanView(MedicationViewModel med)
        {
            return med.IsOutsideMed ? Prefs.GetBoolPref(PrefName.PatientOutsideMedicationView) : Prefs.GetBoolPref(PrefName.MedicationView);
        }

        public string CanViewCss(MedicationViewModel med)
        {
            // Returns an empty class when viewing is allowed; otherwise it returns classes that
            // render the NavLink as disabled.
            return CanView(med) ? "" : "MedicationViewModel phs-navlink-disabled";
        }

        /// <summary>
        /// Returns a completed task without loading anything; rows arrive only through Items.
        /// </summary>
        public override Task LoadData()
        {
            return Task.CompletedTask;
        }
    }
}
