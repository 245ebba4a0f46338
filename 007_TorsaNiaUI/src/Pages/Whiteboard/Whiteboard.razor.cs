/*
 * Shows appointments grouped by location, with patient, provider and tag, visit, time and order
 * details, and keeps the grid current by reloading. Initialization loads lookups and prefs,
 * rebuilds filters from the saved WhiteboardSettings pref, fetches once and starts a repeating
 * timer. FetchData is the single reload path, used by the Refresh button, the timer, the
 * JavaScript Refresh message and after dialogs or dispatched actions. Toolbar filter changes
 * reload and then save the settings, so RestoreSettings must run before any SaveSettings. Row
 * actions go to local dialogs and services or to the message dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Web;
using System.Threading.Tasks;
using Blazored.Modal;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using PAP5Interop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Whiteboard;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Whiteboard;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Pages.Patient.Immunizations;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Code.Appointments;
using System.ComponentModel;
using TorsaNia.UI.Pages.Patient;

namespace TorsaNia.UI.Pages.Whiteboard
{
    /// <summary>
    /// The page answers on two routes. Whether it runs hosted comes from the IsP5Hosted cascading
    /// value, not the route. That value changes the second argument to WhiteboardRepo.Get and
    /// whether order actions always reload.
    /// </summary>
    [Route("/whiteboard")]
    [Route("/P5/whiteboard")]
    public class Whiteboard : PhsComponentBase, IDisposable
    {
        [Inject] private ICachedLookupRepo LookupRepo { get; set; }
        /// <summary>
        /// Lookups start as empty results so they are never null when enumerated.
        /// </summary>
        private LookupResult Locations { get; set; } = new();
        private LookupResult Providers { get; set; } = new();
        /// <summary>
        /// Current filter selections. An empty selection sends empty id lists in GetSearchArgs, and
        /// HandleEmptyRooms then falls back to every location.
        /// </summary>
        private IEnumerable<LookupItemModel> SelectedLocations { get; set; } = new List<LookupItemModel>();
        private IEnumerable<LookupItemModel> SelectedProviders { get; set; } = new List<LookupItemModel>();
        [Inject] private LayoutConfigSvc GridConfigSvc { get; set; }
        [Inject] private IWhiteboardRepo WhiteboardRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        [Inject] private IMessageSvc MsgSvc { get; set; }
        [Inject] private IDialogSvc DialogSvc { get; set; }
        [Inject] private IWhiteboardMessageDispatcher WhiteboardMsgDispatcher { get; set; }
        [Inject] private IUserPrefUpdateRepo UserPrefUpdateRepo { get; set; }
        [Inject] private AppointmentSvc ApptSvc { get; set; }
        [Inject] private PatApptSvc PatApptSvc { get; set; }
        [Inject] private AppointmentTagColorSvc TagColorSvc { get; set; }
        
        [CascadingParameter(Name = "IsP5Hosted")] public bool IsP5Hosted { get; set; }
        
        /// <summary>
        /// Null until the first successful FetchData. While null, BuildRenderTree emits only the
        /// title and styles, so the toolbar and grid appear only after data has loaded.
        /// </summary>
        private List<WhiteboardModel> Data { get; set; }
        /// <summary>
        /// Loaded once in OnInitializedAsync and read by RestoreSettings, the timer interval,
        /// CanEditAppts and DisableGotoEncounter.
        /// </summary>
        private PrefDictionary prefs;
        /// <summary>
        /// Both switches default to on, but RestoreSettings overwrites them from the saved settings
        /// before the first fetch.
        /// </summary>
        private bool ShowUnroomed { get; set; } = true;
        private bool ShowEmptyRooms { get; set; } = true;

        /// <summary>
        /// Holds the deserialized WhiteboardSettings pref. SaveSettings writes into this same
        /// object, so RestoreSettings must have set it first.
        /// </summary>
        private WhiteboardSettings Settings { get; set; }

        public Whiteboard()
        {
            
        }

        /// <summary>
        /// Sequence numbers passed to the builder identify fixed positions in the render tree for
        /// diffing. New calls need their own constant numbers rather than reusing existing ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddAttribute(1, "Title", "Whiteboard");
            builder.CloseComponent();
            builder.AddMarkupContent(3,
                "<style>\r\n" +
                "    .wb td {\r\n        vertical-align: top !important;\r\n    }\r\n\r\n" +
                "    .wb .mr-row-cell {\r\n        text-align: left;\r\n    }\r\n\r\n" +
                "    .wb .pat-container {\r\n        display: grid;\r\n        grid-template-columns: 1fr 1fr; /* Two columns with equal width */\r\n    }\r\n\r\n" +
                "    .orders-grid {\r\n        display: grid;\r\n        grid-template-columns: 1fr 1fr 1fr; /* Three columns with equal width */\r\n        column-gap: 15px;\r\n    }\r\n\r\n" +
                "</style>");
            if (Data == null)
                return;

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "wb");

            builder.OpenComponent<DxToolbar>(6);
            builder.AddAttribute(7, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
            builder.AddAttribute(8, "SizeMode", (SizeMode?)SizeMode.Small);
            builder.AddAttribute(9, "CssClass", "mb-2");
            // Toolbar items are rendered by RenderToolbarItems. Its filter controls all end in
            // SettingsChanged, which reloads and then persists.
            builder.AddAttribute(10, "Items", (RenderFragment)RenderToolbarItems);
            builder.CloseComponent();

            // The layout control stores and restores the grid layout under the
            // WhiteboardListLayout pref through the two callbacks. gridRef is null until
            // RenderGrid's reference capture has run, which is why the layout calls are
            // null-conditional.
            builder.OpenComponent<GridConfigControl>(67);
            builder.AddAttribute(68, "CssClass", "h-100");
            builder.AddAttribute(69, "ShowColumnChooser", (Action)(() => gridRef.ShowColumnChooser()));
            builder.AddAttribute(70, "PrefName", PrefName.WhiteboardListLayout);
            builder.AddAttribute(71, "GetGridLayout", (Func<GridPersistentLayout>)(() => gridRef?.SaveLayout()));
            builder.AddAttribute(72, "LoadGridLayout", EventCallback.Factory.Create<GridPersistentLayout>(this, (GridPersistentLayout l) => gridRef?.LoadLayout(l)));
            builder.AddAttribute(73, "ShowAllRows", true);
            builder.AddAttribute(74, "ChildContent", (RenderFragment)RenderGrid);
            builder.CloseComponent();

            builder.CloseElement();
        }

        private void RenderToolbarItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxToolbarItem>(11);
            builder.AddAttribute(12, "Text", "Refresh");
            builder.AddAttribute(13, "Tooltip", "Refresh");
            // Refresh calls FetchData directly, which reloads with the current filters but does
            // not save settings.
            builder.AddAttribute(14, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, FetchData));
            builder.AddAttribute(15, "CssClass", "me-1");
            builder.AddAttribute(16, "IconCssClass", "oi oi-reload");
            builder.CloseComponent();

            builder.OpenComponent<DxToolbarItem>(18);
            builder.AddAttribute(19, "Tooltip", "Select one or more locations");
            builder.AddAttribute(20, "Template", (RenderFragment<IToolbarItemInfo>)(_ => item =>
            {
                item.OpenComponent<PhsDropDownList<LookupItemModel>>(21);
                item.AddAttribute(22, "TextFieldName", "Description");
                item.AddAttribute(23, "ButtonItemName", "Location");
                item.AddAttribute(24, "Data", Locations);
                item.AddAttribute(25, "Values", SelectedLocations);
                // Replacing the selection triggers SettingsChanged, so every dropdown change costs
                // one repository fetch followed by a settings write.
                item.AddAttribute(26, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<LookupItemModel>>(this, async values =>
                {
                    SelectedLocations = values;
                    await SettingsChanged();
                }));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxToolbarItem>(28);
            builder.AddAttribute(29, "Tooltip", "Select one or more providers");
            builder.AddAttribute(30, "Template", (RenderFragment<IToolbarItemInfo>)(_ => item =>
            {
                item.OpenElement(31, "div");
                item.AddAttribute(32, "class", "ms-1");
                item.OpenComponent<PhsDropDownList<LookupItemModel>>(33);
                item.AddAttribute(34, "TextFieldName", "Description");
                item.AddAttribute(35, "ButtonItemName", "Provider");
                item.AddAttribute(36, "Data", Providers);
                item.AddAttribute(37, "Values", SelectedProviders);
                item.AddAttribute(38, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<LookupItemModel>>(this, async values =>
                {
                    SelectedProviders = values;
                    await SettingsChanged();
                }));
                item.CloseComponent();
                item.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxToolbarItem>(40);
            builder.AddAttribute(41, "Text", "Show Un-Roomed");
            builder.AddAttribute(42, "Tooltip", "Show patients checked-in and not assigned a location");
            builder.AddAttribute(43, "Alignment", ToolbarItemAlignment.Right);
            builder.AddAttribute(44, "Template", (RenderFragment<IToolbarItemInfo>)(_ => item =>
            {
                item.OpenComponent<PhsCheckBox<bool>>(45);
                item.AddAttribute(46, "CheckType", CheckType.Switch);
                item.AddAttribute(47, "Checked", ShowUnroomed);
                // Switching un-roomed off sends IncludeUnRoomed as false and also makes FetchData
                // drop rows without a LocationId.
                item.AddAttribute(48, "CheckedChanged", EventCallback.Factory.Create<bool>(this, async value =>
                {
                    ShowUnroomed = value;
                    await SettingsChanged();
                }));
                item.AddAttribute(49, "CheckedExpression", (Expression<Func<bool>>)(() => ShowUnroomed));
                item.AddAttribute(50, "ChildContent", (RenderFragment)(content => content.AddContent(51, "Show Un-Roomed")));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxToolbarItem>(53);
            builder.AddAttribute(54, "Text", "Show Empty Rooms");
            builder.AddAttribute(55, "Tooltip", "Show Empty Rooms");
            builder.AddAttribute(56, "CssClass", "ms-1");
            builder.AddAttribute(57, "Alignment", ToolbarItemAlignment.Right);
            builder.AddAttribute(58, "Template", (RenderFragment<IToolbarItemInfo>)(_ => item =>
            {
                item.OpenComponent<PhsCheckBox<bool>>(59);
                item.AddAttribute(60, "CheckType", CheckType.Switch);
                item.AddAttribute(61, "Checked", ShowEmptyRooms);
                // Turning empty rooms on makes HandleEmptyRooms append placeholder rows for
                // locations that have no rows.
                item.AddAttribute(62, "CheckedChanged", EventCallback.Factory.Create<bool>(this, async value =>
                {
                    ShowEmptyRooms = value;
                    await SettingsChanged();
                }));
                item.AddAttribute(63, "CheckedExpression", (Expression<Func<bool>>)(() => ShowEmptyRooms));
                item.AddAttribute(64, "ChildContent", (RenderFragment)(content => content.AddContent(65, "Show Empty Rooms")));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderGrid(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(75);
            builder.AddAttribute(76, "Data", Data);
            builder.AddAttribute(77, "KeyFieldName", "SyntheticId");
            builder.AddAttribute(78, "ShowAllRows", true);
            // Column resizing and sorting are allowed only while the grid config service is in
            // config mode; otherwise the layout is fixed.
            builder.AddAttribute(79, "ColumnResizeMode", GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
            builder.AddAttribute(80, "AllowSort", GridConfigSvc.IsConfigMode);
            builder.AddAttribute(81, "AutoExpandAllGroupRows", true);
            // Group rows stay expanded, and CustomSort orders the location groups so Un-Roomed
            // comes last.
            builder.AddAttribute(82, "CustomSort", (Action<GridCustomSortEventArgs>)CustomSort);
            builder.AddAttribute(83, "Columns", (RenderFragment)RenderColumns);
            // Captures the grid instance into gridRef after render so the layout control's
            // callbacks can reach it.
            builder.AddComponentReferenceCapture(305, value => gridRef = (DxGrid)value);
            builder.CloseComponent();
        }

        private void RenderColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(84);
            builder.AddAttribute(85, "FieldName", "LocationName");
            // Grouping by LocationName at GroupIndex 0 makes each location a group row.
            // Placeholder rows from HandleEmptyRooms group the same way, so empty rooms still get
            // a header.
            builder.AddAttribute(86, "GroupIndex", 0);
            builder.AddAttribute(87, "MinWidth", 200);
            builder.AddAttribute(88, "Caption", "Location");
            builder.AddAttribute(89, "SortOrder", GridColumnSortOrder.Ascending);
            builder.AddAttribute(90, "ShowInColumnChooser", false);
            builder.AddAttribute(91, "GroupRowTemplate", (RenderFragment<GridDataColumnGroupRowTemplateContext>)(context => group =>
            {
                group.OpenElement(92, "text");
                group.AddAttribute(93, "class", "fw-bold me-4");
                group.AddContent(94, context.GroupValue);
                group.CloseElement();
                var locationName = context.GroupValue.ToString();
                // The Un-Roomed group has no real location to assign to, so only real location
                // groups get the Assign Patient link. The link is enabled by the AppointmentEdit
                // pref.
                if (locationName != UN_ROOMED)
                {
                    group.OpenComponent<PhsNavLink>(95);
                    group.AddAttribute(96, "Enabled", CanEditAppts);
                    group.AddAttribute(97, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AssignPatient(locationName)));
                    group.AddAttribute(98, "ChildContent", (RenderFragment)(content => content.AddContent(99, "Assign Patient")));
                    group.CloseComponent();
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(101);
            builder.AddAttribute(102, "FieldName", "PatientName");
            builder.AddAttribute(103, "MinWidth", 200);
            builder.AddAttribute(104, "Width", "400");
            builder.AddAttribute(105, "Caption", "Name");
            // Within each location group, rows are ordered by patient name.
            builder.AddAttribute(106, "SortIndex", 0);
            builder.AddAttribute(107, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                var model = (WhiteboardModel)context.DataItem;
                cell.OpenElement(108, "div");
                cell.AddAttribute(109, "class", "pat-container");
                // Placeholder rows have no AppointmentId, so their patient cell is an empty
                // container. Every other column template also returns early for them.
                if (model.AppointmentId.HasValue)
                {
                    cell.OpenComponent<RestrictedPatientNav>(110);
                    cell.AddAttribute(111, "PatientId", model.PatientId);
                    cell.AddAttribute(112, "DoNotPerformNav", true);
                    // Navigation is handled by NavClicked, which sends GotoPatient through the
                    // dispatcher. This overload of Dispatch never reloads afterwards.
                    cell.AddAttribute(113, "NavClicked", EventCallback.Factory.Create<MouseEventArgs>(this, () => Dispatch(model, "GotoPatient")));
                    cell.AddAttribute(114, "IsRestricted", model.PatientRestricted);
                    cell.AddAttribute(115, "ChildContent", (RenderFragment)(content => content.AddContent(116, model.PatientName)));
                    cell.CloseComponent();
                    cell.OpenElement(118, "div");
                    cell.AddContent(119, "AKA: ");
                    cell.AddContent(120, model.PatientAka);
                    cell.CloseElement();
                    cell.OpenElement(122, "div");
                    cell.AddContent(123, model.InstitutionId);
                    cell.CloseElement();
                    cell.OpenElement(125, "div");
                    cell.AddContent(126, model.DateOfBirth?.ToString("MM/dd/yy"));
                    cell.CloseElement();
                }
                cell.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(128);
            builder.AddAttribute(129, "FieldName", "ProviderName");
            builder.AddAttribute(130, "MinWidth", 150);
            builder.AddAttribute(131, "Width", "250");
            builder.AddAttribute(132, "Caption", "Provider/Status");
            builder.AddAttribute(133, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                var model = (WhiteboardModel)context.DataItem;
                if (!model.AppointmentId.HasValue)
                    return;
                cell.OpenElement(134, "div");
                cell.AddAttribute(135, "class", "mr-row-cell");
                cell.OpenElement(136, "div");
                cell.AddContent(137, model.ProviderName);
                cell.CloseElement();
                cell.OpenComponent<PhsNavLink>(139);
                cell.AddAttribute(140, "Enabled", CanEditAppts);
                // The tag link takes its colors from the tag color service, which
                // OnInitializedAsync initializes before the first fetch. Clicking it goes to
                // OpenApptTagDlg with the row.
                cell.AddAttribute(141, "Style", TagColorSvc.GetBackGroundAndForeGroundStyles(model.AppointmentTagId));
                cell.AddAttribute(142, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenApptTagDlg(model)));
                cell.AddAttribute(143, "ChildContent", (RenderFragment)(content =>
                {
                    content.AddContent(144, "Tag: ");
                    // Rows without a tag name show Assign Tag as the link text.
                    content.AddContent(145, string.IsNullOrWhiteSpace(model.AppointmentTagName) ? "Assign Tag" : model.AppointmentTagName);
                }));
                cell.CloseComponent();
                cell.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(147);
            builder.AddAttribute(148, "FieldName", "AppointmentId");
            builder.AddAttribute(149, "Caption", "Visit Info");
            builder.AddAttribute(150, "MinWidth", 150);
            builder.AddAttribute(151, "Width", "250");
            builder.AddAttribute(152, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                var model = (WhiteboardModel)context.DataItem;
                if (!model.AppointmentId.HasValue)
                    return;
                cell.OpenElement(153, "div");
                cell.AddAttribute(154, "class", "mr-row-cell");
                cell.OpenElement(155, "div");
                cell.AddContent(156, model.TypeName);
                cell.CloseElement();
                cell.OpenElement(158, "div");
                // Reasons are displayed through Elide with a limit of 38, and the full text is
                // kept in the title tooltip.
                cell.AddAttribute(159, "title", model.Reasons);
                cell.AddContent(160, model.Reasons.Elide(38));
                cell.CloseElement();
                cell.OpenComponent<PhsNavLink>(162);
                // The comment link is enabled by the row's CanAccess flag rather than the
                // AppointmentEdit pref. It opens the appointment editor through EditAppt.
                cell.AddAttribute(163, "Enabled", model.CanAccess);
                cell.AddAttribute(164, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditAppt(model)));
                cell.AddAttribute(165, "title", model.WhiteboardNote);
                cell.AddAttribute(166, "ChildContent", (RenderFragment)(content => content.AddContent(167, GetWhiteboardText(model))));
                cell.CloseComponent();
                cell.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(169);
            builder.AddAttribute(170, "FieldName", "StartDate");
            builder.AddAttribute(171, "MinWidth", 120);
            builder.AddAttribute(172, "Width", "170");
            builder.AddAttribute(173, "Caption", "Appt/Check In Time");
            builder.AddAttribute(174, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
            {
                var model = (WhiteboardModel)context.DataItem;
                if (!model.AppointmentId.HasValue)
                    return;
                cell.OpenElement(175, "div");
                cell.AddAttribute(176, "class", "mr-row-cell");
                cell.OpenComponent<PhsNavLink>(177);
                // The start time links to the encounter only when DisableGotoEncounter returns
                // false, for example a checked-in row with both view prefs granted. The check-in
                // time below it is plain text and is empty when CheckIn is null.
                cell.AddAttribute(178, "Enabled", !DisableGotoEncounter(model));
                cell.AddAttribute(179, "DoNotDim", true);
                cell.AddAttribute(180, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Dispatch(model, "GotoEncounter")));
                cell.AddAttribute(181, "ChildContent", (RenderFragment)(content => content.AddContent(182, model.StartDate?.ToString("MM/dd/yy hh:mm tt"))));
                cell.CloseComponent();
                cell.OpenElement(184, "div");
                cell.AddContent(185, model.CheckIn?.ToString("MM/dd/yy hh:mm tt"));
                cell.CloseElement();
                cell.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(187);
            builder.AddAttribute(188, "FieldName", "Orders");
            builder.AddAttribute(189, "Caption", "Orders");
            builder.AddAttribute(190, "MinWidth", 350);
            builder.AddAttribute(191, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                RenderOrders(cell, (WhiteboardModel)context.DataItem)));
            builder.CloseComponent();
        }

        private void RenderOrders(RenderTreeBuilder builder, WhiteboardModel model)
        {
            // Order rows render only for rows with an appointment and a positive Orders count. A
            // null Orders makes the lifted comparison false, so such rows get the empty cell. What
            // is iterated are the per-kind lists Labs, Meds, Procedures and Immunizations.
            if (model.AppointmentId.HasValue && model.Orders?.Count > 0)
            {
                builder.OpenElement(192, "div");
                foreach (var order in model.Labs)
                {
                    RenderOrderRow(builder, model, order, "hi hi-lab", "Lab", "EditLab", 20, RenderLabLinks(model, order));
                }
                foreach (var order in model.Meds)
                {
                    RenderOrderRow(builder, model, order, "hi hi-med", "Med", "EditMed", 20, RenderFillLink(order, () => Dispatch(model, order, "FillMed")));
                }
                foreach (var order in model.Procedures)
                {
                    RenderOrderRow(builder, model, order, "hi hi-proc", "Proc", "EditProc", 40, RenderFillLink(order, () => Dispatch(model, order, "FillProc")));
                }
                foreach (var order in model.Immunizations)
                {
                    // Immunizations are filled through the local lot allocation dialog by id
                    // instead of the dispatcher, so order.Id must have a value here.
                    RenderOrderRow(builder, model, order, "hi hi-immu", "Proc", "EditImm", 40, RenderFillLink(order, () => FillImmunization(order.Id.Value)));
                }
                builder.CloseElement();
                return;
            }
            // Rows without orders still emit a div carrying the row class, keeping the cell markup
            // consistent with filled rows.
            builder.AddMarkupContent(304, "<div class=\"mr-row-cell\"></div>");
        }

        /// <summary>
        /// Lays out one order as a Bootstrap row of 5, 3 and 4 columns, which together fill the
        /// 12-column grid: icon and description link, status text, then the supplied actions
        /// fragment. descLength is 20 for labs and meds and 40 for procedures and immunizations,
        /// with the full description in the tooltip. Clicking the description dispatches editMsgId
        /// and reloads under the rules of the order overload of Dispatch.
        /// </summary>
        private void RenderOrderRow(RenderTreeBuilder builder, WhiteboardModel model, WhiteboardOrderModel order, string iconClass, string label, string editMsgId, int descLength, RenderFragment actions)
        {
            builder.OpenElement(193, "div");
            builder.AddAttribute(194, "class", "row gx-5");
            builder.OpenElement(195, "div");
            builder.AddAttribute(196, "class", "col-5 d-flex flex-row pe-0");
            builder.OpenElement(197, "span");
            builder.AddAttribute(198, "class", iconClass);
            builder.AddContent(199, label);
            builder.CloseElement();
            builder.OpenComponent<PhsNavLink>(201);
            builder.AddAttribute(202, "title", order.Description);
            builder.AddAttribute(203, "Style", "text-wrap: wrap");
            builder.AddAttribute(204, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Dispatch(model, order, editMsgId)));
            builder.AddAttribute(205, "ChildContent", (RenderFragment)(content => content.AddContent(206, order.Description.Elide(descLength))));
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(208, "div");
            builder.AddAttribute(209, "class", "col-3");
            builder.AddContent(210, order.StatusDesc);
            builder.CloseElement();
            builder.OpenElement(212, "div");
            builder.AddAttribute(213, "class", "col-4");
            builder.AddContent(214, actions);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Route and Req. links appear only for lab orders with an InterfaceId. Both dispatch a lab
        /// message and reload like any order dispatch.
        /// </summary>
        private RenderFragment RenderLabLinks(WhiteboardModel model, WhiteboardOrderModel order) => builder =>
        {
            if (!order.InterfaceId.HasValue)
                return;
            builder.OpenElement(215, "span");
            builder.OpenComponent<PhsNavLink>(216);
            builder.AddAttribute(217, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Dispatch(model, order, "RouteLab")));
            builder.AddAttribute(218, "ChildContent", (RenderFragment)(content => content.AddContent(219, "Route")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(220, "<span> - </span>");
            builder.OpenElement(221, "span");
            builder.OpenComponent<PhsNavLink>(222);
            builder.AddAttribute(223, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Dispatch(model, order, "PrintLabReq")));
            builder.AddAttribute(224, "ChildContent", (RenderFragment)(content => content.AddContent(225, "Req.")));
            builder.CloseComponent();
            builder.CloseElement();
        };

        /// <summary>
        /// The Fill link is shown only for locally stocked orders and is enabled only while
        /// IsFilled equals false. The fill delegate decides whether the dispatcher or the
        /// immunization dialog handles the click.
        /// </summary>
        private RenderFragment RenderFillLink(WhiteboardOrderModel order, Func<Task> fill) => builder =>
        {
            if (!order.IsLocalInventory)
                return;
            builder.OpenComponent<PhsNavLink>(247);
            builder.AddAttribute(248, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, fill));
            builder.AddAttribute(249, "Enabled", order.IsFilled == false);
            builder.AddAttribute(250, "ChildContent", (RenderFragment)(content => content.AddContent(251, "Fill")));
            builder.CloseComponent();
        };

        /// <summary>
        /// Order matters here. Tag colors are ready before rows render, and lookups and prefs are
        /// loaded before RestoreSettings matches saved ids against them. The first fetch then uses
        /// the restored filters.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await TagColorSvc.Init();
            var result = await LookupRepo.GetMany([LookupName.Location, LookupName.AccessibleProvider]);
            Locations = result.Result[LookupName.Location];
            Providers = result.Result[LookupName.AccessibleProvider];
            prefs = (await PrefRepo.GetMany([PrefName.EncounterView, PrefName.PatientWorkplaceView, PrefName.AppointmentAdd, PrefName.AppointmentEdit, PrefName.WhiteboardSettings, PrefName.DashboardRefreshInterval])).Result;
            RestoreSettings();
            await FetchData();
            // The refresh interval pref is read in seconds and defaults to 60 when unset, so a
            // stored 30 reloads every 30 seconds. A System.Timers.Timer repeats by default, so one
            // Start keeps it running until stopped.
            timer = new Timer(TimeSpan.FromSeconds((double)prefs.GetIntPref(PrefName.DashboardRefreshInterval).GetValueOrDefault(60)));
            // Elapsed fires outside the component's own event handling, so the fetch and render
            // have to run through InvokeAsync. Without it, refreshed data would not appear until
            // some other event caused a render.
            timer.Elapsed += async (_ , _) =>
            {
                await InvokeAsync(async () =>
                {
                    await FetchData();
                    StateHasChanged();
                });
            };
            timer.Start();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // JavaScript interop is usable only after the component has rendered, so registration
            // happens once, on the first render.
            if (firstRender)
            {
                await SetupMessages();
            }
        }

        /// <summary>
        /// Reference handed to JavaScript so it can call ProcessMessage. It is created once and
        /// released in Dispose.
        /// </summary>
        private DotNetObjectReference<Whiteboard> objRef;

        private async Task SetupMessages()
        {
            // The ??= keeps a single reference even if registration runs again.
            objRef ??= DotNetObjectReference.Create(this);
            await JSRuntime.InvokeVoidAsync("PHS.P5.registerForMessages", objRef);
        }
        
        /// <summary>
        /// Forwards a row-level message such as GotoPatient or GotoEncounter without awaiting
        /// anything or reloading.
        /// </summary>
        private void Dispatch(WhiteboardModel model, string msgId)
        {
            WhiteboardMsgDispatcher.Dispatch(model, msgId, IsP5Hosted);
        }
        
        /// <summary>
        /// Order-level messages reload afterwards unless the page is hosted and the dispatcher
        /// reports false. When not hosted, the reload happens whatever the result.
        /// </summary>
        private async Task Dispatch(WhiteboardModel model, WhiteboardOrderModel order, string msgId)
        {
            var result = await WhiteboardMsgDispatcher.Dispatch(model, order, msgId, IsP5Hosted);
            if (!IsP5Hosted || result) await FetchData();
        }
        
        private DevExpress.Blazor.DxGrid gridRef;

        // P5 Interop uses these to publish message onto JS message queue
        [JSInvokable]
        public async Task ProcessMessage(string message)
        {
            // Only the Refresh command is accepted; any other id throws
            // ArgumentOutOfRangeException. The timer is stopped around the fetch so no new timed
            // reload is raised during it, and restarting it begins a full new interval. JavaScript
            // calls in from outside the component's event handling, so the render is requested
            // through InvokeAsync.
            InteropCommandBase cmd = InteropCmdFactory.Parse(message);
            if(cmd.Id == "Refresh")
            {
                timer.Stop();
                await FetchData();
                timer.Start();
                await InvokeAsync(StateHasChanged);
            } else { throw new ArgumentOutOfRangeException("Unexpected Message Id: " + cmd.Id + "."); }
        }
        
        /// <summary>
        /// Runs the load inside ProcessingSvc.ShowAndInvoke. On success the result replaces Data.
        /// With un-roomed shown, rows lacking a LocationId are relabelled Un-Roomed so they group
        /// together; otherwise they are removed. A failed result leaves the previous Data in place.
        /// Nothing here calls StateHasChanged, so callers outside event handling request the render
        /// themselves.
        /// </summary>
        private async Task FetchData()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // The search args come from the current selections and switches. The second
                // argument is true only when the page is not hosted.
                var result = await WhiteboardRepo.Get(GetSearchArgs(), !IsP5Hosted);
                if (result.Success)
                {
                    var data = result.Result.ToList();
                    if (ShowUnroomed)
                    {
                        data.Where(x => !x.LocationId.HasValue).ForEach(x => x.LocationName = UN_ROOMED);
                    }
                    else
                    {
                        data = data.Where(x => x.LocationId != null).ToList();
                    }
                    Data = HandleEmptyRooms(data);
                }
            });
        }
        
        /// <summary>
        /// Appends one blank row for each location in scope that has no row with its id. The scope
        /// is the selected locations or, with none selected, every location. For example, with
        /// locations 1, 2 and 3 and rows only at 1 and 3, a row named after location 2 is added.
        /// The new row has no LocationId and no AppointmentId, so cell templates render it empty
        /// while it still forms its own group. The list passed in is modified and returned.
        /// </summary>
        private List<WhiteboardModel> HandleEmptyRooms(List<WhiteboardModel> data)
        {
            if (!ShowEmptyRooms)
                return data;
            var locations = SelectedLocations.Any() ? SelectedLocations : Locations;
            foreach (var loc in locations)
            {
                if (!data.Any(x => x.LocationId == loc.Id))
                {
                    var newModel = new WhiteboardModel();
                    newModel.LocationName = loc.Description;
                    data.Add(newModel);
                }
            }
            return data;
        }     

        /// <summary>
        /// Reached only from rows with an appointment, since the tag link is not rendered
        /// otherwise, so AppointmentId.Value is set. A non-null result from
        /// ChangeApptTagAndLocation triggers a reload and a success message. A null result leaves
        /// the page as it is.
        /// </summary>
        private async Task OpenApptTagDlg(WhiteboardModel appt)
        {
            var result = await ApptSvc.ChangeApptTagAndLocation(appt.AppointmentId.Value, appt.AppointmentTagId, appt.LocationId);
            if (result != null)
            {
                await FetchData();
                MsgSvc.ShowSuccess("Tag Updated.", "Success");
            }
        }
        
        private const string UN_ROOMED = "Un-Roomed";
        /// <summary>
        /// Only LocationName comparisons are handled here; other fields leave Handled false and the
        /// grid sorts them itself. Comparing Un-Roomed against Exam 2 gives 1, so the Un-Roomed
        /// group sorts after every real location. Ordinal comparison orders by character code, so
        /// uppercase letters come before lowercase.
        /// </summary>
        private void CustomSort(GridCustomSortEventArgs args)
        {
            if (args.FieldName == "LocationName")
            {
                string val1 = args.Value1?.ToString() ?? "";
                string val2 = args.Value2?.ToString() ?? "";

                // When both values are "Un-Roomed", they are considered equal
                if (val1 == UN_ROOMED && val2 == UN_ROOMED)
                {
                    args.Result = string.Compare(val1, val2, StringComparison.Ordinal);
                }
                // When one value is "Un-Roomed", it should be greater than the other
                else if (val1 == UN_ROOMED)
                {
                    args.Result = 1;
                }
                else if (val2 == UN_ROOMED)
                {
                    args.Result = -1;
                }
                else
                {
                    // Perform normal comparison when neither value is "Un-Roomed"
                    args.Result = string.Compare(val1, val2, StringComparison.Ordinal);
                }

                // Tell the grid that the custom sorting is applied
                args.Handled = true;
            }
        }

        /// <summary>
        /// Maps the group's display name back to a location id using the first lookup entry with
        /// that description. An unknown name does nothing. UnroomedDlg receives the id as
        /// LocationId, and any non-null result triggers a reload.
        /// </summary>
        private async Task AssignPatient(string locationName)
        {
            var location = Locations.FirstOrDefault(x => x.Description == locationName)?.Id;
            if(location == null) return;
            var parameters = new Dictionary<string, object>() { {"LocationId", location} };
            var result = await DialogSvc.ShowDlg<UnroomedDlg, NoValueResponse>("Select Appointment", parameters, ModalDlgSizes.Small);
            if (result != null)
            {
                await FetchData();
            }
        }
        /// <summary>
        /// Returns true, disabling the link, when the user lacks EncounterView or
        /// PatientWorkplaceView access, when the patient has not checked in, or when the patient is
        /// restricted and the row does not grant access. &amp;&amp; binds tighter than ||, so the
        /// last pair is tested together.
        /// </summary>
        private bool DisableGotoEncounter(WhiteboardModel model)
        {
            return !prefs.GetAccessPref(PrefName.EncounterView) || !model.CheckIn.HasValue ||
                   !prefs.GetAccessPref(PrefName.PatientWorkplaceView) ||
                   model.PatientRestricted && !model.CanAccess;
        }

        /// <summary>
        /// Reloads with the new filters first, then persists them.
        /// </summary>
        private async Task SettingsChanged()
        {
            await FetchData();
            SaveSettings();
        }

        /// <summary>
        /// Copies the current filters into Settings and writes them as JSON to the
        /// WhiteboardSettings pref. Selections are stored by id, so every selected item's Id must
        /// have a value.
        /// </summary>
        private void SaveSettings()
        {
            Settings.SelectedLocations = SelectedLocations.Select(x => x.Id.Value).ToList();
            Settings.SelectedProviders = SelectedProviders.Select(x => x.Id.Value).ToList();
            Settings.ShowUnroomed = ShowUnroomed;
            Settings.ShowEmptyRooms = ShowEmptyRooms;
            UserPrefUpdateRepo.Update(PrefName.WhiteboardSettings, JsonHelper.Serialize(Settings));
        }

        /// <summary>
        /// Falls back to a default WhiteboardSettings when deserialization yields null. Selections
        /// are rebuilt by matching saved ids against the freshly loaded lookups, so ids no longer
        /// in the lookups are dropped. The Where queries are deferred and run again each time they
        /// are enumerated.
        /// </summary>
        private void RestoreSettings()
        {
            Settings = JsonHelper.Deserialize<WhiteboardSettings>(prefs.GetStringPref(PrefName.WhiteboardSettings)) ?? new WhiteboardSettings();
            SelectedLocations = Locations.Where(x => Settings.SelectedLocations.Contains(x.Id.Value));
            SelectedProviders = Providers.Where(x => Settings.SelectedProviders.Contains(x.Id.Value));
            ShowUnroomed = Settings.ShowUnroomed;
            ShowEmptyRooms = Settings.ShowEmptyRooms;
        }

        /// <summary>
        /// Sends the selected ids, as empty lists when nothing is selected, and the un-roomed
        /// switch as IncludeUnRoomed.
        /// </summary>
        private WhiteboardSearchArgsModel GetSearchArgs()
        {
            return new WhiteboardSearchArgsModel
            {
                LocationIds = SelectedLocations.Select(x => x.Id.Value).ToList(),
                ProviderIds = SelectedProviders.Select(x => x.Id.Value).ToList(),
                IncludeUnRoomed = ShowUnroomed
            };
        }

        /// <summary>
        /// Repeating refresh timer created in OnInitializedAsync. ProcessMessage pauses it during a
        /// pushed refresh, and Dispose stops it.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// False until prefs have loaded, or when the AppointmentEdit pref is unset. False disables
        /// the Assign Patient and tag links.
        /// </summary>
        private bool CanEditAppts => this.prefs?.GetBoolPref(PrefName.AppointmentEdit) ?? false;
        
        /// <summary>
        /// Rows without a note show Add Comment as a prompt. Otherwise the note goes through Elide
        /// with a limit of 45, and the full note stays in the link's title.
        /// </summary>
        private string GetWhiteboardText(WhiteboardModel model)
        {
            if(string.IsNullOrEmpty(model?.WhiteboardNote)) return "Add Comment";
            return model.WhiteboardNote.Elide(45);
        }
        
        /// <summary>
        /// Placeholder rows have no appointment and return at once. Otherwise the appointment
        /// editor runs and the page reloads whatever the outcome.
        /// </summary>
        public async Task EditAppt(WhiteboardModel model) {
            if (!model.AppointmentId.HasValue) return;
            await PatApptSvc.DoEdit(model.AppointmentId.Value);
            await FetchData();
        }
        
        /// <summary>
        /// A true result from the lot allocation dialog reloads and shows a message. False leaves
        /// the page unchanged.
        /// </summary>
        private async Task FillImmunization(int immId)
        {
            var parameters = new Dictionary<string, object>() { {"ImmunizationId", immId } };
            var result =
                await DialogSvc.ShowDlg<ImmunizationLotAllocationDlg, bool>("Lot Allocations", parameters,
                    ModalDlgSizes.Large);
            if (result)
            {
                await FetchData();
                MsgSvc.ShowSuccess("Immunization Filled", "Success");
            }
        }

        /// <summary>
        /// The null-conditional calls cover disposal before initialization created the timer or
        /// before the first render created the JavaScript reference.
        /// </summary>
        public void Dispose()
        {
            timer?.Stop();
            timer?.Dispose();
            objRef?.Dispose();
        }
    }
}
