/*
 * Provides a Blazor editor for one reason-for-appointment lookup record and its per-division
 * settings, building the whole DevExpress form, tabs and grids by hand in BuildRenderTree. On the
 * first parameter set it loads the reason (or starts a new active one), its scheduling options,
 * division reasons and appointment type lookups, and then the web division info and published
 * forms. Grid cell edits do not wait for Save: handler methods persist them through the
 * repositories as they happen, usually after ConfirmReasonAlreadySaved has written the value and
 * reason id onto the row. The shared reasonModel field keys every query and can be replaced by the
 * result of a save forced from a grid edit or the add-form button.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using Microsoft.JSInterop;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
    /// <summary>
    /// UniqueId, OnSave, OnCancelled, ProcessingSvc and SelectByClassName are used below without
    /// being declared here, so they come from CustomLookupEditorBase or its bases.
    /// </summary>
    public class ReasonForApptEditor : CustomLookupEditorBase
    {
        [Inject]
        private IDialogSvc DlgSvc { get; set; } = default!;

        [Inject]
        private IMessageSvc MsgSvc { get; set; } = default!;

        [Inject]
        private ILookupRepo LookupRepo { get; set; } = default!;

        [Inject]
        private ICachedLookupRepo CachedLookupRepo { get; set; } = default!;

        [Inject]
        private IWebApptFormRepo WebApptFormRepo { get; set; } = default!;

        [Inject]
        private IWebApptDivInfoRepo WebApptDivInfoRepo { get; set; } = default!;

        [Inject]
        private IDivisionReasonForApptRepo DivisionReasonForApptRepo { get; set; } = default!;

        [Inject]
        private IReasonForAppointmentRepo ReasonForAppointmentRepo { get; set; } = default!;


        /// <summary>
        /// Starts as an empty model so renders that happen while OnParametersSetAsync is still
        /// awaiting have something to bind. It is replaced after loading and again whenever
        /// AddWebApptForm or ConfirmReasonAlreadySaved saves the reason.
        /// </summary>
        private ReasonForAppointmentModel reasonModel = new ReasonForAppointmentModel();
        /// <summary>
        /// Assigned during loading. The appointment type cell templates index it with
        /// LookupName.AppointmentType, so those cells depend on the load having completed.
        /// </summary>
        private LookupsResult lookups = default!;

        /// <summary>
        /// Rows for the Scheduling Options grid. This list is reloaded after an option is deleted.
        /// </summary>
        private List<ReasonForApptTypeSchedOptionsModel>? schedOptions = null;

        /// <summary>
        /// Rows for the Self Check-In grid, loaded once by the reason id.
        /// </summary>
        private List<DivisionReasonForApptModel>? divReasons = null;

        /// <summary>
        /// Rows for the web division info grid on the Other Options tab. FetchDivInfo replaces this
        /// list wholesale.
        /// </summary>
        private List<WebAppointmentDivInfoModel>? divInfoModels = null;

        /// <summary>
        /// Rows for the forms grid. It stays null while the reason has no id, because FetchForms
        /// skips the query in that case.
        /// </summary>
        private List<WebAppointmentFormModel>? forms = null;
    
        /// <summary>
        /// Ensures the load in OnParametersSetAsync runs once per component instance, not each time
        /// the parent passes new parameters.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Hand-written render tree. The sequence numbers are literal constants, as Blazor's diff
        /// requires, so they must stay fixed and unique within each builder when items are added or
        /// moved.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // reasonModel is replaced through an `as` cast after a save, so a result of another
            // type would leave it null; in that case the editor renders nothing instead of
            // failing.
            if (reasonModel == null) return;

            builder.OpenComponent<DxFormLayout>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutItem>(2);
                layout.AddAttribute(3, "Caption", "Name");
                layout.AddAttribute(4, "ColSpanLg", 3);
                layout.AddAttribute(5, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    // The setter lambda writes straight into reasonModel, so the Save button
                    // always sends the latest text. The "reason-name" class is the one that
                    // OnParametersSetAsync passes to SelectByClassName once loading ends.
                    item.AddContent(6, DynamicControlHelper.GetTextBox(this, reasonModel.Description, val => reasonModel.Description = val, 30, "reason-name"));
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(7);
                layout.AddAttribute(8, "Caption", "Active");
                layout.AddAttribute(9, "ColSpanLg", 3);
                layout.AddAttribute(10, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    // Active is a nullable bool. New records get Active = true in
                    // OnParametersSetAsync, so the box starts checked for them.
                    item.AddContent(11, DynamicControlHelper.GetCheckBox<bool?>(this, reasonModel.Active, val => reasonModel.Active = val, false, ""));
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(12);
                layout.AddAttribute(13, "ColSpanMd", 12);
                layout.AddAttribute(14, "CssClass", "cyviren-layout-no-padding");
                layout.AddAttribute(15, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<DxTabs>(16);
                    item.AddAttribute(17, "ChildContent", (RenderFragment)(tabs =>
                    {
                        tabs.OpenComponent<DxTabPage>(18);
                        tabs.AddAttribute(19, "Text", "Scheduling Options");
                        // Each tab gets its content from a helper that reads the list fields when
                        // it renders. Reassigning a list and re-rendering therefore refreshes the
                        // grid without rebuilding the tabs.
                        tabs.AddAttribute(20, "ChildContent", RenderSchedulingOptions());
                        tabs.CloseComponent();

                        tabs.OpenComponent<DxTabPage>(21);
                        tabs.AddAttribute(22, "Text", "Other Options");
                        tabs.AddAttribute(23, "ChildContent", RenderOtherOptions());
                        tabs.CloseComponent();

                        tabs.OpenComponent<DxTabPage>(24);
                        tabs.AddAttribute(25, "Text", "Self Check-In");
                        tabs.AddAttribute(26, "ChildContent", RenderSelfCheckIn());
                        tabs.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(27);
                layout.AddAttribute(28, "ColSpanMd", 12);
                layout.AddAttribute(29, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenElement(30, "div");
                    item.AddAttribute(31, "class", "d-flex flex-row justify-content-start");

                    item.OpenComponent<DxButton>(32);
                    // No repository is called here. The current reasonModel is handed to OnSave,
                    // and this may be the model that an earlier forced save returned.
                    item.AddAttribute(33, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnSave.InvokeAsync(reasonModel)));
                    item.AddAttribute(34, "Text", "Save");
                    item.CloseComponent();

                    item.OpenComponent<DxButton>(35);
                    item.AddAttribute(36, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCancelled.InvokeAsync()));
                    item.AddAttribute(37, "Text", "Cancel");
                    item.AddAttribute(38, "RenderStyle", ButtonRenderStyle.Secondary);
                    item.AddAttribute(39, "CssClass", "ms-2");
                    item.CloseComponent();

                    item.CloseElement();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Grid of per-division scheduling options. Choosing or clearing an appointment type, or
        /// toggling the slip flag, is persisted immediately by UpdateApptType or
        /// UpdateShowOnApptSlip.
        /// </summary>
        private RenderFragment RenderSchedulingOptions() => builder =>
        {
            builder.OpenComponent<DxFormLayoutGroup>(0);
            builder.AddAttribute(1, "Caption", "Associations");
            builder.AddAttribute(2, "CssClass", "cyviren-layout-no-padding ms-2");
            builder.AddAttribute(3, "ColSpanLg", 7);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenComponent<DxFormLayoutItem>(5);
                group.AddAttribute(6, "ColSpanMd", 12);
                group.AddAttribute(7, "CssClass", "cyviren-layout-no-padding");
                group.AddAttribute(8, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                {
                    item.OpenComponent<DxGrid>(9);
                    item.AddAttribute(10, "Data", schedOptions);
                    item.AddAttribute(11, "Columns", (RenderFragment)(columns =>
                    {
                        columns.OpenComponent<DxGridDataColumn>(12);
                        columns.AddAttribute(13, "FieldName", "DivisionName");
                        columns.AddAttribute(14, "Caption", "Division");
                        columns.AddAttribute(15, "SortIndex", 1);
                        columns.AddAttribute(16, "MinWidth", 150);
                        columns.AddAttribute(17, "TextAlignment", GridTextAlignment.Left);
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(18);
                        columns.AddAttribute(19, "FieldName", "AppointmentTypeId");
                        columns.AddAttribute(20, "Caption", "Appointment Type");
                        columns.AddAttribute(21, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                        {
                            // The row is captured as `model`, so the callbacks below act on the
                            // exact object for this row.
                            if (c.DataItem is ReasonForApptTypeSchedOptionsModel model)
                            {
                                cell.OpenComponent<CyvirenComboLookup>(22);
                                cell.AddAttribute(23, "Data", lookups[LookupName.AppointmentType]);
                                cell.AddAttribute(24, "Value", model.AppointmentTypeId);
                                // ValueExpression is supplied alongside Value and ValueChanged,
                                // matching what @bind would generate for a bound input.
                                cell.AddAttribute(25, "ValueExpression", (Expression<Func<int?>>)(() => model.AppointmentTypeId));
                                // The new value is not written here. UpdateApptType decides
                                // whether to delete the option or to confirm and save it, and it
                                // is what sets AppointmentTypeId.
                                cell.AddAttribute(26, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => UpdateApptType(model, v)));
                                cell.CloseComponent();
                            }
                        }));
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(27);
                        columns.AddAttribute(28, "FieldName", "ShowOnAppointmentSlip");
                        columns.AddAttribute(29, "Caption", "Show on Appt. Slip");
                        columns.AddAttribute(30, "Width", "12rem");
                        columns.AddAttribute(31, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                        {
                            if (c.DataItem is ReasonForApptTypeSchedOptionsModel model)
                            {
                                cell.OpenComponent<DxCheckBox<bool>>(32);
                                cell.AddAttribute(33, "CssClass", "d-inline-block");
                                cell.AddAttribute(34, "AllowIndeterminateStateByClick", false);
                                cell.AddAttribute(35, "Checked", model.ShowOnAppointmentSlip);
                                cell.AddAttribute(36, "CheckedExpression", (Expression<Func<bool>>)(() => model.ShowOnAppointmentSlip));
                                // The checkbox value reaches the model only if
                                // ConfirmReasonAlreadySaved succeeds. If the user declines to save
                                // the reason, the row keeps its old value and the re-render shows
                                // it unchanged.
                                cell.AddAttribute(37, "CheckedChanged", EventCallback.Factory.Create<bool>(this, v => UpdateShowOnApptSlip(model, v)));
                                cell.CloseComponent();
                            }
                        }));
                        columns.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                group.CloseComponent();
            }));
            builder.CloseComponent();
        };

        /// <summary>
        /// Builds two groups: per-division web settings (appointment type and message) and the list
        /// of forms published for this reason, with an add button in the header.
        /// </summary>
        private RenderFragment RenderOtherOptions() => builder =>
        {
            builder.OpenComponent<DxFormLayoutGroup>(0);
            builder.AddAttribute(1, "CssClass", "cyviren-layout-no-padding ms-2");
            builder.AddAttribute(2, "ColSpanMd", 12);
            builder.AddAttribute(3, "Caption", "Web Scheduling Associated Appointment Types");
            builder.AddAttribute(4, "ColSpanLg", 7);
            builder.AddAttribute(5, "Items", (RenderFragment)(group =>
            {
                group.OpenComponent<DxFormLayoutItem>(6);
                group.AddAttribute(7, "ColSpanMd", 12);
                group.AddAttribute(8, "CssClass", "cyviren-layout-no-padding");
                group.AddAttribute(9, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                {
                    item.OpenComponent<DxGrid>(10);
                    item.AddAttribute(11, "Data", divInfoModels);
                    item.AddAttribute(12, "Columns", (RenderFragment)(columns =>
                    {
                        columns.OpenComponent<DxGridDataColumn>(13);
                        columns.AddAttribute(14, "FieldName", "DivisionName");
                        columns.AddAttribute(15, "Caption", "Division");
                        columns.AddAttribute(16, "SortIndex", 1);
                        columns.AddAttribute(17, "Width", "100");
                        columns.AddAttribute(18, "TextAlignment", GridTextAlignment.Left);
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(19);
                        columns.AddAttribute(20, "FieldName", "AppointmentTypeId");
                        columns.AddAttribute(21, "Caption", "Appointment Type");
                        columns.AddAttribute(22, "Width", "15rem");
                        columns.AddAttribute(23, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                        {
                            if (c.DataItem is WebAppointmentDivInfoModel model)
                            {
                                cell.OpenComponent<CyvirenComboLookup>(24);
                                cell.AddAttribute(25, "Data", lookups[LookupName.AppointmentType]);
                                cell.AddAttribute(26, "Value", model.AppointmentTypeId);
                                cell.AddAttribute(27, "ValueExpression", (Expression<Func<int?>>)(() => model.AppointmentTypeId));
                                // This call binds to the WebAppointmentDivInfoModel overload of
                                // UpdateApptType, chosen by the static type of `model`.
                                cell.AddAttribute(28, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => UpdateApptType(model, v)));
                                cell.CloseComponent();
                            }
                        }));
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(29);
                        columns.AddAttribute(30, "FieldName", "AppointmentMessage");
                        columns.AddAttribute(31, "Caption", "Appointment Message");
                        columns.AddAttribute(32, "MinWidth", 300);
                        columns.AddAttribute(33, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                        {
                            if (c.DataItem is WebAppointmentDivInfoModel model)
                            {
                                cell.OpenComponent<CyvirenTextBox>(34);
                                cell.AddAttribute(35, "CssClass", "d-inline-block w-100");
                                cell.AddAttribute(36, "Text", model.AppointmentMessage);
                                cell.AddAttribute(37, "TextExpression", (Expression<Func<string?>>)(() => model.AppointmentMessage));
                                cell.AddAttribute(38, "TextChanged", EventCallback.Factory.Create<string>(this, v => UpdateApptMessage(model, v)));
                                // The message box stays read-only until the row has a
                                // WebAppointmentDivInfoId. The id arrives after an appointment
                                // type save, so a message can only be typed on a row that already
                                // exists in the repository.
                                cell.AddAttribute(39, "ReadOnly", !model.WebAppointmentDivInfoId.HasValue);
                                // The value is committed when the box loses focus, so
                                // UpdateApptMessage saves once per edit rather than once per
                                // keystroke.
                                cell.AddAttribute(40, "BindValueMode", BindValueMode.OnLostFocus);
                                cell.CloseComponent();
                            }
                        }));
                        columns.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                group.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(41);
            builder.AddAttribute(42, "CssClass", "cyviren-layout-no-padding ms-2");
            builder.AddAttribute(43, "ColSpanMd", 12);
            builder.AddAttribute(44, "ColSpanLg", 7);
            // Replaces the plain caption with a header holding the text and the add button,
            // because the grid's own New button is hidden.
            builder.AddAttribute(45, "HeaderContentTemplate", (RenderFragment<IFormLayoutGroupInfo>)(headerContext => header =>
            {
                header.OpenElement(46, "div");
                header.AddAttribute(47, "class", "d-flex w-100 justify-content-between align-items-center");
                header.AddAttribute(48, "style", "font-weight: 500");
                header.AddContent(49, "Appointment Forms to Publish to Patient (via Web Portal or Self Check-In)");
                header.OpenComponent<DxButton>(50);
                header.AddAttribute(51, "IconCssClass", "oi oi-plus");
                header.AddAttribute(52, "RenderStyleMode", ButtonRenderStyleMode.Text);
                // AddWebApptForm asks to save the reason before it opens the form dialog.
                header.AddAttribute(53, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, AddWebApptForm));
                header.AddAttribute(54, "Enabled", true);
                header.AddAttribute(55, "aria-label", "add-reason-button");
                header.CloseComponent();
                header.CloseElement();
            }));
            builder.AddAttribute(56, "Items", (RenderFragment)(group =>
            {
                group.OpenComponent<DxFormLayoutItem>(57);
                group.AddAttribute(58, "ColSpanMd", 12);
                group.AddAttribute(59, "CssClass", "cyviren-layout-no-padding");
                group.AddAttribute(60, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                {
                    item.OpenComponent<DxGrid>(61);
                    item.AddAttribute(62, "Data", forms);
                    item.AddAttribute(63, "Columns", (RenderFragment)(columns =>
                    {
                        columns.OpenComponent<DxGridCommandColumn>(64);
                        // Adding is done only through the header button. Rows here get Edit and
                        // Remove links.
                        columns.AddAttribute(65, "NewButtonVisible", false);
                        columns.AddAttribute(66, "Caption", "Actions");
                        columns.AddAttribute(67, "Width", "8em");
                        columns.AddAttribute(68, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(cellContext => cell =>
                        {
                            if (cellContext.DataItem is WebAppointmentFormModel form)
                            {
                                cell.OpenComponent<CommandContainer>(69);
                                cell.AddAttribute(70, "ChildContent", (RenderFragment)(commands =>
                                {
                                    commands.OpenComponent<CyvirenNavLink>(71);
                                    // The row's own model object is what gets passed to the
                                    // dialog. The grid is reloaded only when the dialog returns a
                                    // result.
                                    commands.AddAttribute(72, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditWebApptForm(form)));
                                    commands.AddAttribute(73, "ChildContent", (RenderFragment)(link => link.AddContent(74, "Edit")));
                                    commands.CloseComponent();

                                    commands.OpenComponent<CyvirenNavLink>(75);
                                    // Remove deletes at once with no confirmation prompt, then
                                    // reloads the list.
                                    commands.AddAttribute(76, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteWebApptForm(form)));
                                    commands.AddAttribute(77, "ChildContent", (RenderFragment)(link => link.AddContent(78, "Remove")));
                                    commands.CloseComponent();
                                }));
                                cell.CloseComponent();
                            }
                        }));
                        columns.CloseComponent();

                        columns.OpenComponent<DxGridDataColumn>(79);
                        columns.AddAttribute(80, "FieldName", "FormName");
                        columns.AddAttribute(81, "Caption", "Form");
                        columns.AddAttribute(82, "SortIndex", 1);
                        columns.AddAttribute(83, "MinWidth", 150);
                        columns.AddAttribute(84, "TextAlignment", GridTextAlignment.Left);
                        columns.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                group.CloseComponent();
            }));
            builder.CloseComponent();
        };

        /// <summary>
        /// Self Check-In tab: one checkbox per division reason. Each toggle is saved immediately
        /// through UpdateSelfCheckIn.
        /// </summary>
        private RenderFragment RenderSelfCheckIn() => builder =>
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddAttribute(1, "ColSpanLg", 7);
            builder.AddAttribute(2, "CssClass", "cyviren-layout-no-padding ms-2 mt-1");
            builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(itemContext => item =>
            {
                item.OpenComponent<DxGrid>(4);
                item.AddAttribute(5, "Data", divReasons);
                item.AddAttribute(6, "Columns", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<DxGridDataColumn>(7);
                    columns.AddAttribute(8, "FieldName", "DivisionName");
                    columns.AddAttribute(9, "Caption", "Division");
                    columns.AddAttribute(10, "SortIndex", 1);
                    columns.AddAttribute(11, "MinWidth", 150);
                    columns.AddAttribute(12, "TextAlignment", GridTextAlignment.Left);
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(13);
                    columns.AddAttribute(14, "FieldName", "ShowInSelfCheckIn");
                    columns.AddAttribute(15, "Caption", "Self Check-In");
                    columns.AddAttribute(16, "Width", "12rem");
                    columns.AddAttribute(17, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                    {
                        if (c.DataItem is DivisionReasonForApptModel divReason)
                        {
                            cell.OpenComponent<DxCheckBox<bool>>(18);
                            cell.AddAttribute(19, "CssClass", "d-inline-block");
                            cell.AddAttribute(20, "AllowIndeterminateStateByClick", false);
                            cell.AddAttribute(21, "Checked", divReason.ShowInSelfCheckIn);
                            cell.AddAttribute(22, "CheckedExpression", (Expression<Func<bool>>)(() => divReason.ShowInSelfCheckIn));
                            cell.AddAttribute(23, "CheckedChanged", EventCallback.Factory.Create<bool>(this, v => UpdateSelfCheckIn(divReason, v)));
                            cell.CloseComponent();
                        }
                    }));
                    columns.CloseComponent();
                }));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        };

        /// <summary>
        /// Loads data in dependency order. The reason must come first because its
        /// ReasonForAppointmentId keys the options and division reason queries. Lookups are fetched
        /// after the scheduling options, so the selected appointment type ids can be passed along
        /// with the lookup request.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            if (!initialized)
            {
                // Set before the first await so that a parameter update arriving during the load
                // cannot start a second load.
                initialized = true;
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // A null UniqueId means a new reason, which has no id yet. The queries below
                    // then receive a null id.
                    reasonModel = UniqueId == null ? new ReasonForAppointmentModel() { Active = true } : 
                        (await LookupRepo.FullModel<ReasonForAppointmentModel>((int)UniqueId)).Result;

                    schedOptions = (await ReasonForAppointmentRepo.GetOptionsForReasonForAppt(reasonModel.ReasonForAppointmentId)).Result;
                    divReasons = (await DivisionReasonForApptRepo.GetDivReasonForAppt(reasonModel.ReasonForAppointmentId)).Result;

                    // If schedOptions came back null, apptTypeIds is null too and is passed to
                    // LookupArg.Make in that form.
                    var apptTypeIds = schedOptions?.Select(x => x.AppointmentTypeId);
                    lookups = (await CachedLookupRepo.GetMany(LookupArg.Make(LookupName.AppointmentType, apptTypeIds))).Result;
                });
                // These fetches run after the first block finishes. Each wraps its own
                // ProcessingSvc call and calls StateHasChanged.
                await FetchDivInfo();
                await FetchForms();
                // Runs last, after every grid list is in place, and targets the input inside the
                // element carrying the name text box's "reason-name" class.
                await SelectByClassName("reason-name", "input");
            }
        }

        /// <summary>
        /// The id may be null for an unsaved reason and is passed through as is. StateHasChanged is
        /// needed because this method is also called inside event handlers after the list is
        /// swapped.
        /// </summary>
        private async Task FetchDivInfo()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var divInfoResult = await WebApptDivInfoRepo.GetForReasonForAppt(reasonModel?.ReasonForAppointmentId);
                divInfoModels = divInfoResult.Result;
            });
            StateHasChanged();
        }

        private async Task FetchForms()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // When the reason has no id, the query is skipped and forms keeps its previous
                // value (null at first). A new reason's forms grid therefore stays empty until
                // AddWebApptForm saves the reason and calls this again.
                if (reasonModel!.ReasonForAppointmentId != null)
                {
                    var formResult = await WebApptFormRepo.GetForReasonForAppt((int)reasonModel.ReasonForAppointmentId!);
                    forms = formResult.Result;
                }
            });
            StateHasChanged();
        }

        /// <summary>
        /// Going from a set type to null deletes the option and reloads the list. Every other
        /// change goes through ConfirmReasonAlreadySaved, which writes the type and ReasonForApptId
        /// onto the row before saving. Example: 5 → null deletes; null → 7 or 5 → 7 confirms and
        /// then saves; null → null stops in ConfirmReasonAlreadySaved because both values are null.
        /// </summary>
        private async Task UpdateApptType(ReasonForApptTypeSchedOptionsModel model, int? value)
        {
            if (model.AppointmentTypeId != null && value == null)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // The type is cleared before the delete call, so the model sent to
                    // DeleteSchedulingOption already holds null. If the delete fails, the list is
                    // not reloaded and this row object keeps the null.
                    model.AppointmentTypeId = null;
                    var deleteResult = await ReasonForAppointmentRepo.DeleteSchedulingOption(model);
                    if (deleteResult.Success)
                    {
                        var optionsResults  = await ReasonForAppointmentRepo.GetOptionsForReasonForAppt(reasonModel.ReasonForAppointmentId);
                        schedOptions = optionsResults.Result;
                        MsgSvc.ShowSuccess("Default Appointment Type Deleted", "Success");
                    }
                });
 
                return;
            }

            if (!await ConfirmReasonAlreadySaved(model, nameof(ReasonForApptTypeSchedOptionsModel.AppointmentTypeId), value, "Default Appt Type", nameof(ReasonForApptTypeSchedOptionsModel.ReasonForApptId))) return;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // No reload follows a save, because the row object already holds the values that
                // were written.
                var saveResult = await ReasonForAppointmentRepo.SaveSchedulingOption(model);
                if (saveResult.Success)
                {
                    MsgSvc.ShowSuccess("Default Appointment Type Updated", "Success");
                }
            });
        }

        /// <summary>
        /// Same decision as the overload above, but for web division info rows. Clearing a set type
        /// deletes the record by its WebAppointmentDivInfoId and then refetches the whole list.
        /// </summary>
        private async Task UpdateApptType(WebAppointmentDivInfoModel model, int? value)
        {
            if (model.AppointmentTypeId != null && value == null)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var deleteResult = await WebApptDivInfoRepo.Delete((int)model.WebAppointmentDivInfoId!);
                    if (deleteResult.Success)
                    {
                        await FetchDivInfo();
                        MsgSvc.ShowSuccess("Chart Template Deleted", "Success");
                    }
                });
                
                return;
            }

            if (!await ConfirmReasonAlreadySaved(model, nameof(WebAppointmentDivInfoModel.AppointmentTypeId), value, "Default Appt Type", nameof(WebAppointmentDivInfoModel.ReasonForAppointmentId))) return;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var saveResult = await WebApptDivInfoRepo.Save(model);
                if (saveResult.Success)
                {
                    // The returned id is copied back so later saves for this row target the same
                    // record, and so the message box becomes editable.
                    model.WebAppointmentDivInfoId = saveResult.Result.WebAppointmentDivInfoId;
                    MsgSvc.ShowSuccess("Default Appointment Type Updated", "Success");
                }
            });
        }

        /// <summary>
        /// This method makes no save-first prompt. The message box is only editable on rows that
        /// already have a WebAppointmentDivInfoId. The early return applies only when both the
        /// row's reason id and the new text are null.
        /// </summary>
        private async Task UpdateApptMessage(WebAppointmentDivInfoModel model, string? value)
        {
            if (model.ReasonForAppointmentId == null && value == null) return;

            // The text is written before the save. A failed save still leaves the edited text on
            // the row.
            model.AppointmentMessage = value;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var saveResult = await WebApptDivInfoRepo.Save(model);
                if (saveResult.Success)
                {
                    model.WebAppointmentDivInfoId = saveResult.Result.WebAppointmentDivInfoId;
                    MsgSvc.ShowSuccess("Default Appointment Type Updated", "Success");
                }
            });
        }

        /// <summary>
        /// A bool value is never null and the property holds a boxed bool, so the null checks in
        /// ConfirmReasonAlreadySaved pass. The outcome depends on whether the reason is saved or
        /// the user agrees to save it.
        /// </summary>
        private async Task UpdateShowOnApptSlip(ReasonForApptTypeSchedOptionsModel model, bool value)
        {
            if (!await ConfirmReasonAlreadySaved(model, nameof(ReasonForApptTypeSchedOptionsModel.ShowOnAppointmentSlip), value, "Show on Appt Slip Attribute", nameof(ReasonForApptTypeSchedOptionsModel.ReasonForApptId))) return;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // The option row is saved through DivisionReasonForApptRepo, not
                // ReasonForAppointmentRepo. The returned DivisionReasonForApptId is copied back so
                // later toggles update the same record.
                var saveResult = await DivisionReasonForApptRepo.SaveSchedulingOption(model);
                if (saveResult.Success)
                {
                    model.DivisionReasonForApptId = saveResult.Result.DivisionReasonForApptId;
                    MsgSvc.ShowSuccess("Show on Appt Slip Updated", "Success");
                }
            });
        }

        /// <summary>
        /// Follows the same path as UpdateShowOnApptSlip for the division reason row's
        /// ShowInSelfCheckIn flag.
        /// </summary>
        private async Task UpdateSelfCheckIn(DivisionReasonForApptModel model, bool value)
        {
            if (!await ConfirmReasonAlreadySaved(model, nameof(DivisionReasonForApptModel.ShowInSelfCheckIn), value, "Self Check-In Attribute", nameof(DivisionReasonForApptModel.ReasonForApptId))) return;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var saveResult = await DivisionReasonForApptRepo.SaveSelfCheckIn(model);
                if (saveResult.Success)
                {
                    // The returned id is copied back so the next toggle on this row saves to the
                    // same record.
                    model.DivisionReasonForApptId = saveResult.Result.DivisionReasonForApptId;
                    MsgSvc.ShowSuccess("Self Check-In Updated", "Success");
                }
            });
        }

        /// <summary>
        /// The save prompt appears on every add, whether the reason is new or not. The reason is
        /// saved first so the new form can carry a real ReasonForAppointmentId.
        /// </summary>
        private async Task AddWebApptForm()
        {
            if (await DlgSvc.ShowConfirmation("You must Save the Reason for Appointment before adding an Appointment Form. Would you like to Save it now?", false, ConfirmLabels.YesNo) != DialogResult.Ok) return;

            var saveResult = await LookupRepo.Save(LookupName.ReasonForAppointment, reasonModel);
            if (!saveResult.Success) return;

            // Replaces reasonModel with the saved version so its id is available for the new form
            // and for later queries.
            reasonModel = (saveResult.Result as ReasonForAppointmentModel)!;

            var dialogParams = new Dictionary<string, object?>
            {
                { "Model", new WebAppointmentFormModel { ReasonForAppointmentId = reasonModel.ReasonForAppointmentId } },
            };
            var dlgResult = await DlgSvc.ShowDlg<WebApptFormEditor, RepoServiceResult<WebAppointmentFormModel>>("Appointment Form Editor", dialogParams, ModalDlgSizes.Large);

            // A null dialog result is treated as closed without saving, so the list is not
            // reloaded.
            if (dlgResult == null) return;
            await FetchForms();
        }

        private async Task EditWebApptForm(WebAppointmentFormModel model)
        {
            var dialogParams = new Dictionary<string, object?>
            {
                { "Model", model },
            };
            var dlgResult = await DlgSvc.ShowDlg<WebApptFormEditor, RepoServiceResult<WebAppointmentFormModel>>("Appointment Form Editor", dialogParams, ModalDlgSizes.Large);

            // The list is reloaded only when the dialog returns a result.
            if (dlgResult == null) return;
            await FetchForms();
        }

        private async Task DeleteWebApptForm(WebAppointmentFormModel model)
        {
            // Rows without an id are ignored, since there is no record to delete.
            if (model.WebAppointmentFormId == null) return;

            var deleteResult = await WebApptFormRepo.Delete((int)model.WebAppointmentFormId!);
            if (!deleteResult.Success) return;

            await FetchForms();
        }

        /// <summary>
        /// Writes the value onto any row model by reflection, making sure the reason exists first.
        /// It returns true only after both the row's reason id property and `propName` have been
        /// set; the caller then saves the row. It returns false if the property is missing or not
        /// readable and writable, if the old and new values are both null, if the property type is
        /// not exactly V, or if the user declines or the reason save fails.
        /// </summary>
        private async Task<bool> ConfirmReasonAlreadySaved<T, V>(T model, string propName, V value, string messageText, string reasonForApptIdPropName)
        {
            var prop = model?.GetType().GetProperty(propName);
            // `&&` binds tighter than `||`, so the last test is (current value null AND new value
            // null). Example: a type moving from null to 7 passes, but null to null returns false.
            if (prop?.CanRead != true || prop?.CanWrite != true || prop?.GetValue(model) == null && value == null) return false;
            // V must match the property type exactly. An int? value passed for an int? property
            // passes; the same value for an int property would return false.
            if(prop?.PropertyType != typeof(V)) return false;

            // For an already saved reason, the row is stamped with the current reason id and the
            // new value, with no prompt. If reasonForApptIdPropName does not exist on the row, the
            // `?.` skips setting it.
            if(!reasonModel!.IsNew)
            {
                model!.GetType().GetProperty(reasonForApptIdPropName)?.SetValue(model, reasonModel?.ReasonForAppointmentId);
                prop?.SetValue(model, value);
                return true;
            }


            // For an unsaved reason, declining leaves the row untouched. Agreeing saves the
            // reason, replaces reasonModel with the result, and then stamps the new id and value
            // onto the row.
            if (await DlgSvc.ShowConfirmation($"You must Save the Reason for Appointment before setting the {messageText}. Would you like to Save it now?", false, ConfirmLabels.YesNo) != DialogResult.Ok) return false;

            var saveResult = await LookupRepo.Save(LookupName.ReasonForAppointment, reasonModel);
            if (!saveResult.Success) return false;

            reasonModel = (saveResult.Result as ReasonForAppointmentModel)!;
            model!.GetType().GetProperty(reasonForApptIdPropName)?.SetValue(model, reasonModel?.ReasonForAppointmentId);
            prop?.SetValue(model, value);

            return true;
        }
    }
}
