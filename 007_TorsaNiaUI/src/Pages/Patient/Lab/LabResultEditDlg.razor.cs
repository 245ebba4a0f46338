/*
 * A Blazor dialog that edits one lab result header and its detail rows, with the whole UI built in
 * code through RenderTreeBuilder instead of markup. Initialization loads either an existing result
 * by LabResultId or a new model derived from LabId, reads the access preferences that set the
 * canAdd, canEdit and canDelete flags, and fills the status lookup. Header fields bind straight to
 * labResult. Each detail row is saved through its repository as soon as its grid cell edit ends,
 * so the header must exist first, and add or edit attempts on an unsaved header first prompt the
 * user to save it. OK saves the header and any details still lacking an id, then closes the modal
 * with the saved result. The render methods, grid handlers and OkClicked all read and replace the
 * same fields: labResult, details, the permission flags and enableOkButton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Lab
{
    /// <summary>
    /// Inherits ProcessingSvc, Description and SelectByClassName from DialogComponentBase;
    /// BuildRenderTree is overridden by hand, so every sequence number below is a fixed position
    /// within its own builder delegate and must stay constant across renders for the diff to line
    /// up.
    /// </summary>
    public class LabResultEditDlg : DialogComponentBase
    {
        [Inject]
        private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
        [Inject]
        private IMessageSvc MsgSvc { get; set; }
        [Inject]
        private IDialogSvc DlgSvc { get; set; }
        [Inject]
        private LayoutConfigSvc ConfigSvc { get; set; }
        [Inject]
        private ICachedPrefRepo PrefsRepo { get; set; }
        [Inject]
        private IResultStatusRepo ResultStatusRepo { get; set; }
        [Inject]
        private ILabResultDetailRepo ResultDetailsRepo { get; set; }
        [Inject]
        private ILabResultRepo LabResultRepo { get; set; }
        [Parameter]
        public int PatientId { get; set; }
        /// <summary>
        /// Used only when LabResultId is absent; it identifies the lab that a new result is
        /// generated from.
        /// </summary>
        [Parameter]
        public int? LabId { get; set; }
        /// <summary>
        /// Selects edit mode for an existing result; the component also assigns it itself once a
        /// new header has been saved, so later detail rows pick up the new id.
        /// </summary>
        [Parameter]
        public int? LabResultId { get; set; }

        /// <summary>
        /// Stays null until OnInitializedAsync has loaded it; BuildDialogContent renders nothing
        /// while it is null.
        /// </summary>
        private LabResultModel labResult = null;
        /// <summary>
        /// For an existing result this is the list returned by the detail search; for a new one it
        /// is the same list object as labResult.Details. Grid saves and deletes change it in place.
        /// </summary>
        private List<LabResultDetailModel> details = null;
        /// <summary>
        /// Shared by the header status combo and the grid's Status cell editor, so both offer the
        /// same filtered list of lab statuses.
        /// </summary>
        private LookupResult resultStatuses = new LookupResult();

        private bool canAdd = false;
        private bool canEdit = false;
        private bool canDelete = false;

        /// <summary>
        /// True only when editing is allowed and the header is new or has tracked changes; a null
        /// labResult yields false. Because OnInitializedAsync ends with AcceptChanges, an existing
        /// result only turns this true after the user changes something.
        /// </summary>
        private bool CanSave => canEdit && ((labResult?.IsNew ?? false) || (labResult?.Dirty ?? false));
        
        private OkCancelChrome dlgRef;
        private DxGrid grid;

        /// <summary>
        /// Set after a header save made from inside the dialog, so OK stays available even when
        /// CanSave has turned false on the saved model.
        /// </summary>
        private bool enableOkButton = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            // OK is enabled either by pending header changes or by an earlier in-dialog save; for
            // example, an unchanged existing result with enableOkButton false shows a disabled OK.
            builder.AddComponentParameter(2, "EnableOkButton", enableOkButton || CanSave);
            // Asks for confirmation on Cancel only while there are unsaved header changes that the
            // user would lose.
            builder.AddComponentParameter(3, "ConfirmCancel", CanSave);
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildDialogContent);
            // Keeps a reference so OkClicked can close the modal with a result.
            builder.AddComponentReferenceCapture(6, value => dlgRef = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        private void BuildDialogContent(RenderTreeBuilder builder)
        {
            // Initialization is async, so the first render can happen before labResult exists.
            if (labResult == null)
            {
                return;
            }

            builder.OpenComponent<DxFormLayout>(0);
            // On iPad the form layout gets a CSS class that removes row margins; on other devices
            // the class is empty.
            builder.AddComponentParameter(1, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildFormGroups);
            builder.CloseComponent();
        }

        private void BuildFormGroups(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutGroup>(0);
            builder.AddComponentParameter(1, "Caption", "Lab Result Information");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildInformationItems);
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(3);
            builder.AddComponentParameter(4, "Caption", "Result Note");
            builder.AddComponentParameter(5, "CssClass", "cyviren-layout-no-padding");
            // The note and details groups each hold a single full-width item whose Template
            // ignores the layout context and only renders the editor.
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(noteGroup =>
            {
                noteGroup.OpenComponent<DxFormLayoutItem>(0);
                noteGroup.AddComponentParameter(1, "ColSpanMd", 12);
                noteGroup.AddComponentParameter(2, "CssClass", "cyviren-layout-no-padding");
                noteGroup.AddAttribute(3, "Template", (RenderFragment<object>)(_ => BuildNoteEditor));
                noteGroup.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(7);
            builder.AddComponentParameter(8, "Caption", "Result Details");
            builder.AddComponentParameter(9, "CssClass", "cyviren-layout-no-padding");
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(detailsGroup =>
            {
                detailsGroup.OpenComponent<DxFormLayoutItem>(0);
                detailsGroup.AddComponentParameter(1, "ColSpanMd", 12);
                detailsGroup.AddComponentParameter(2, "CssClass", "cyviren-layout-no-padding");
                detailsGroup.AddAttribute(3, "Template", (RenderFragment<object>)(_ => BuildDetailsGrid));
                detailsGroup.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildInformationItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            // The caption comes from the model property through the expression, not from a
            // literal.
            builder.AddComponentParameter(1, "Caption", CyvirenComponentBase.CaptionFor(() => labResult.ResultDate));
            builder.AddComponentParameter(2, "ColSpanMd", 12);
            // On medium screens the date takes a whole row and status plus publish share the next
            // one (6+6); on extra-large screens the three sit side by side at 4 columns each, and
            // the reason field always spans all 12.
            builder.AddComponentParameter(3, "ColSpanXl", 4);
            builder.AddAttribute(4, "Template", (RenderFragment<object>)(_ => BuildResultDateEditor));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(5);
            builder.AddComponentParameter(6, "Caption", "Result Status");
            builder.AddComponentParameter(7, "ColSpanMd", 6);
            builder.AddComponentParameter(8, "ColSpanXl", 4);
            builder.AddAttribute(9, "Template", (RenderFragment<object>)(_ => BuildResultStatusEditor));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(10);
            builder.AddComponentParameter(11, "Caption", CyvirenComponentBase.CaptionFor(() => labResult.PublishedToPortal));
            builder.AddComponentParameter(12, "ColSpanMd", 6);
            builder.AddComponentParameter(13, "ColSpanXl", 4);
            builder.AddAttribute(14, "Template", (RenderFragment<object>)(_ => BuildPublishEditor));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(15);
            builder.AddComponentParameter(16, "Caption", CyvirenComponentBase.CaptionFor(() => labResult.DoNotPublishReason));
            builder.AddComponentParameter(17, "ColSpanMd", 12);
            builder.AddComponentParameter(18, "ColSpanXl", 12);
            builder.AddAttribute(19, "Template", (RenderFragment<object>)(_ => BuildDoNotPublishReasonEditor));
            builder.CloseComponent();
        }

        private void BuildResultDateEditor(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenDateTimeEdit>(0);
            // Every header editor is read-only when canEdit is false, which covers existing
            // results without the edit preference or interface results without the extra interface
            // preference.
            builder.AddComponentParameter(1, "ReadOnly", !canEdit);
            // This class is the hook that SelectByClassName targets at the end of initialization.
            builder.AddComponentParameter(2, "InputCssClass", "result-date-input");
            builder.AddComponentParameter(3, "DateTime", labResult.ResultDate);
            // The value, change callback and expression parameters make up the standard Blazor
            // two-way binding trio; the callback writes straight into the model, which is what
            // makes Dirty and therefore CanSave change.
            builder.AddComponentParameter(4, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, value => labResult.ResultDate = value));
            builder.AddComponentParameter(5, "DateTimeExpression", (Expression<Func<DateTime?>>)(() => labResult.ResultDate));
            builder.CloseComponent();
        }

        private void BuildResultStatusEditor(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenComboLookup>(0);
            builder.AddComponentParameter(1, "Data", resultStatuses);
            // With BindToText the combo works on the status name, so the header stores the status
            // as text, capped at 20 characters, rather than as a lookup id.
            builder.AddComponentParameter(2, "BindToText", true);
            builder.AddComponentParameter(3, "ReadOnly", !canEdit);
            builder.AddComponentParameter(4, "MaxLength", 20);
            builder.AddComponentParameter(5, "Text", labResult.LabResultStatus);
            builder.AddComponentParameter(6, "TextChanged", EventCallback.Factory.Create<string>(this, value => labResult.LabResultStatus = value));
            builder.AddComponentParameter(7, "TextExpression", (Expression<Func<string>>)(() => labResult.LabResultStatus));
            builder.CloseComponent();
        }

        private void BuildPublishEditor(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-md-flex justify-content-around");
            // A nullable bool switch; a null PublishedToPortal is shown as the model holds it
            // until TogglePublish writes a concrete value.
            builder.OpenComponent<CyvirenCheckBox<bool?>>(2);
            builder.AddComponentParameter(3, "CheckType", CheckType.Switch);
            builder.AddComponentParameter(4, "Checked", labResult.PublishedToPortal);
            builder.AddComponentParameter(5, "Enabled", canEdit);
            // Changes go through TogglePublish rather than a plain setter, so switching publish on
            // also clears the reason.
            builder.AddComponentParameter(6, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, TogglePublish));
            builder.CloseComponent();
            builder.CloseElement();
        }

        private void BuildDoNotPublishReasonEditor(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenTextBox>(0);
            // The reason can only be typed while publishing is off; a null PublishedToPortal
            // counts as off through GetValueOrDefault, so with canEdit true and PublishedToPortal
            // null the box is editable.
            builder.AddComponentParameter(1, "ReadOnly", !canEdit || labResult.PublishedToPortal.GetValueOrDefault());
            builder.AddComponentParameter(2, "MaxLength", 250);
            builder.AddComponentParameter(3, "Text", labResult.DoNotPublishReason);
            builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, value => labResult.DoNotPublishReason = value));
            builder.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => labResult.DoNotPublishReason));
            builder.CloseComponent();
        }

        private void BuildNoteEditor(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenMemo>(0);
            builder.AddComponentParameter(1, "ReadOnly", !canEdit);
            builder.AddComponentParameter(2, "Rows", 3);
            builder.AddComponentParameter(3, "Text", labResult.OrderNote);
            builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, value => labResult.OrderNote = value));
            builder.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => labResult.OrderNote));
            builder.CloseComponent();
        }

        private void BuildDetailsGrid(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", details);
            // Runs GetRowColor for each customized grid element to tint rows that carry an
            // abnormal color.
            builder.AddComponentParameter(2, "CustomizeElement", (Action<GridCustomizeElementEventArgs>)GetRowColor);
            builder.AddComponentParameter(3, "AllowSelectRowByClick", false);
            builder.AddComponentParameter(4, "KeyFieldName", nameof(LabResultDetailModel.LabResultDetailId));
            // Column resizing and sorting are switched on only while the layout configuration mode
            // is active.
            builder.AddComponentParameter(5, "ColumnResizeMode", ConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
            builder.AddComponentParameter(6, "AllowSort", ConfigSvc.IsConfigMode);
            // The three edit callbacks work together: EditStart gates permissions and unsaved
            // headers, CustomizeEditModel seeds new rows, and EditModelSaving persists each row as
            // soon as its edit is committed.
            builder.AddComponentParameter(7, "CustomizeEditModel", EventCallback.Factory.Create<GridCustomizeEditModelEventArgs>(this, Grid_CustomizeEditModel));
            builder.AddComponentParameter(8, "EditStart", EventCallback.Factory.Create<GridEditStartEventArgs>(this, Grid_EditStarting));
            builder.AddComponentParameter(9, "EditModelSaving", EventCallback.Factory.Create<GridEditModelSavingEventArgs>(this, Grid_EditModelSaving));
            // Cell edit mode saves one row at a time, which is why each detail save goes to the
            // repository on its own instead of waiting for OK.
            builder.AddComponentParameter(10, "EditMode", GridEditMode.EditCell);
            builder.AddAttribute(11, "Columns", (RenderFragment)BuildDetailColumns);
            // Captured so DoAdd can start a new-row edit from code.
            builder.AddComponentReferenceCapture(12, value => grid = (DxGrid)value);
            builder.CloseComponent();
        }

        private void BuildDetailColumns(RenderTreeBuilder builder)
        {
            Type t = typeof(LabResultDetailModel);

            builder.OpenComponent<DxGridCommandColumn>(0);
            builder.AddComponentParameter(1, "Width", "30px");
            // The command column is hidden completely when the user can neither add nor delete.
            builder.AddComponentParameter(2, "Visible", canAdd || canDelete);
            // The header plus button calls DoAdd instead of starting the grid edit directly, so a
            // new header can be saved before a row is added.
            builder.AddAttribute(3, "HeaderTemplate", (RenderFragment<GridCommandColumnHeaderTemplateContext>)(context => header =>
            {
                header.OpenComponent<DxButton>(0);
                header.AddComponentParameter(1, "IconCssClass", "oi oi-plus");
                header.AddComponentParameter(2, "RenderStyle", ButtonRenderStyle.Link);
                header.AddComponentParameter(3, "Enabled", canAdd);
                header.AddComponentParameter(4, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, DoAdd));
                header.CloseComponent();
            }));
            builder.AddAttribute(4, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => cell =>
            {
                cell.OpenElement(0, "div");
                cell.AddAttribute(1, "class", "grid-cell-align-center");
                cell.OpenComponent<DxButton>(2);
                cell.AddComponentParameter(3, "Enabled", canDelete);
                cell.AddComponentParameter(4, "IconCssClass", "oi oi-trash");
                cell.AddComponentParameter(5, "RenderStyle", ButtonRenderStyle.Link);
                // The row's data item is captured per cell, so DoDelete receives the exact list
                // instance that details.Remove has to find.
                cell.AddComponentParameter(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoDelete((LabResultDetailModel)context.DataItem)));
                cell.CloseComponent();
                cell.CloseElement();
            }));
            // While a row is in edit mode its trash button is shown but disabled, so a row cannot
            // be deleted halfway through an edit.
            builder.AddAttribute(5, "CellEditTemplate", (RenderFragment<GridCommandColumnCellEditTemplateContext>)(context => cell =>
            {
                cell.OpenElement(0, "div");
                cell.AddAttribute(1, "class", "grid-cell-align-center");
                cell.OpenComponent<DxButton>(2);
                cell.AddComponentParameter(3, "Enabled", false);
                cell.AddComponentParameter(4, "CssClass", "grid-disabled-button");
                cell.AddComponentParameter(5, "IconCssClass", "oi oi-trash");
                cell.AddComponentParameter(6, "RenderStyle", ButtonRenderStyle.Link);
                cell.CloseComponent();
                cell.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(6);
            builder.AddComponentParameter(7, "FieldName", nameof(LabResultDetailModel.Name));
            builder.AddComponentParameter(8, "MinWidth", 175);
            builder.AddComponentParameter(9, "Width", "200");
            builder.AddComponentParameter(10, "Caption", CyvirenComponentBase.CaptionFor(t, nameof(LabResultDetailModel.Name)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(11);
            builder.AddComponentParameter(12, "FieldName", nameof(LabResultDetailModel.ObservationValue));
            builder.AddComponentParameter(13, "Width", "175");
            builder.AddComponentParameter(14, "Caption", CyvirenComponentBase.CaptionFor(t, nameof(LabResultDetailModel.ObservationValue)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(15);
            builder.AddComponentParameter(16, "FieldName", nameof(LabResultDetailModel.ReferencesRange));
            builder.AddComponentParameter(17, "Width", "150");
            builder.AddComponentParameter(18, "Caption", CyvirenComponentBase.CaptionFor(t, nameof(LabResultDetailModel.ReferencesRange)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(19);
            builder.AddComponentParameter(20, "FieldName", nameof(LabResultDetailModel.Units));
            builder.AddComponentParameter(21, "Width", "75");
            builder.AddComponentParameter(22, "Caption", CyvirenComponentBase.CaptionFor(t, nameof(LabResultDetailModel.Units)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(23);
            builder.AddComponentParameter(24, "FieldName", nameof(LabResultDetailModel.AbnormalFlag));
            builder.AddComponentParameter(25, "Width", "100");
            builder.AddComponentParameter(26, "Caption", "Abnormal");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(27);
            builder.AddComponentParameter(28, "FieldName", nameof(LabResultDetailModel.ObservationResultStatus));
            builder.AddComponentParameter(29, "Width", "120");
            builder.AddComponentParameter(30, "Caption", "Status");
            // The display template shows only the grid's formatted text inside a span; the custom
            // template matters for the edit side.
            builder.AddAttribute(31, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(displayContext => cell =>
            {
                cell.OpenElement(0, "span");
                cell.AddContent(1, displayContext.DisplayText);
                cell.CloseElement();
            }));
            builder.AddAttribute(32, "CellEditTemplate", (RenderFragment<GridDataColumnCellEditTemplateContext>)(editContext => cell =>
            {
                // The editor is bound to the grid's edit model, not to the list item, so changes
                // reach details only through Grid_EditModelSaving.
                if (editContext.EditModel is LabResultDetailModel curDetail)
                {
                    cell.OpenComponent<CyvirenComboLookup>(0);
                    cell.AddComponentParameter(1, "Data", resultStatuses);
                    cell.AddComponentParameter(2, "BindToText", true);
                    cell.AddComponentParameter(3, "MaxLength", 20);
                    cell.AddComponentParameter(4, "Text", curDetail.ObservationResultStatus);
                    cell.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, value => curDetail.ObservationResultStatus = value));
                    cell.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => curDetail.ObservationResultStatus));
                    cell.CloseComponent();
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(33);
            builder.AddComponentParameter(34, "FieldName", nameof(LabResultDetailModel.ObservationDate));
            builder.AddComponentParameter(35, "Width", "110");
            builder.AddComponentParameter(36, "Caption", CyvirenComponentBase.CaptionFor(t, nameof(LabResultDetailModel.ObservationDate)));
            // Only the date part is displayed; the time that Grid_EditModelSaving may fill in is
            // used for ordering and is not shown.
            builder.AddComponentParameter(37, "DisplayFormat", "MM/dd/yyyy");
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(38);
            builder.AddComponentParameter(39, "FieldName", nameof(LabResultDetailModel.Note));
            builder.AddComponentParameter(40, "MinWidth", 250);
            builder.AddAttribute(41, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
            {
                var detail = c.DataItem as LabResultDetailModel;
                // Null or empty notes render an empty cell; non-empty notes go into a pre element
                // so their line breaks and spacing are kept.
                if (!string.IsNullOrEmpty(detail?.Note))
                {
                    cell.OpenElement(0, "pre");
                    cell.AddContent(1, detail.Note);
                    cell.CloseElement();
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(42);
            builder.AddComponentParameter(43, "FieldName", nameof(LabResultDetailModel.LabResultDetailId));
            builder.AddComponentParameter(44, "Width", "100");
            builder.AddComponentParameter(45, "Caption", CyvirenComponentBase.CaptionFor(t, nameof(LabResultDetailModel.LabResultDetailId)));
            // The id column is hidden; the grid already uses the id as KeyFieldName.
            builder.AddComponentParameter(46, "Visible", false);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // if a LabResultId is provided, we load the existing LabResult
                if (LabResultId.HasValue)
                {
                    // The header and its details come from two separate repository calls; the
                    // detail search is filtered only by this result id.
                    var resResult = await LabResultRepo.Get(LabResultId.Value);
                    labResult = resResult.Result;
                    
                    var argsModel = new LabResultDetailModelSearchArgsModel()
                    {
                        LabResultId = LabResultId
                    };
                    
                    var resDetails = await ResultDetailsRepo.Get(argsModel);
                    details = resDetails.Result;
                }
                // otherwise, we need a LabId to create a new one
                else if (LabId.HasValue)
                {
                    // A new result is built from the lab on the server side, and its Details list
                    // becomes the grid's list, so those rows start without ids and get saved when
                    // the header is first saved.
                    var resLabResult = await LabResultRepo.GetNewModelFromLab(LabId.Value);
                    labResult = resLabResult.Result;
                    // Sets the lab link on the returned model explicitly, whatever the repository
                    // filled in.
                    labResult.LabId = LabId;
                    details = labResult.Details;
                }
                else
                {
                    // Thrown from inside the ShowAndInvoke delegate when the caller supplied
                    // neither id.
                    throw new InvalidOperationException("LabId or LabResultId must be provided.");
                }

                // get the access prefs
                var prefs = (await PrefsRepo.GetMany
                (
                    PrefName.PatientLabResultAdd,
                    PrefName.PatientLabResultEdit,
                    PrefName.PatientLabResultDelete,
                    PrefName.EditInterfaceLabResult
                )).Result;

                // Add and delete rights come straight from their preferences, whether or not the
                // result is new.
                canAdd = prefs.GetAccessPref(PrefName.PatientLabResultAdd);
                canDelete = prefs.GetAccessPref(PrefName.PatientLabResultDelete);

                if (labResult.IsNew)
                {
                    // A brand-new result is editable without checking the edit preference.
                    canEdit = true;
                }
                else
                {
                    // Results that came in through an interface need both the general edit
                    // preference and the interface edit preference; for example, edit granted but
                    // interface edit denied gives canEdit false for interface results and true for
                    // manually entered ones.
                    canEdit = labResult.IsFromInterface
                        ? prefs.GetAccessPref(PrefName.PatientLabResultEdit) && prefs.GetAccessPref(PrefName.EditInterfaceLabResult)
                        : prefs.GetAccessPref(PrefName.PatientLabResultEdit);
                }

                var resResultStatus = await ResultStatusRepo.ListByResStatusType(ResultStatusType.Lab);
                // The null-conditional means a missing list leaves the lookup empty instead of
                // failing.
                resResultStatus.Result?.ForEach(x =>
                {
                    // Inactive statuses are left out unless their name matches the header's
                    // current status exactly (ordinal, case-sensitive), so a result that still
                    // holds a retired status keeps that value selectable.
                    if (x.Active.GetValueOrDefault() || string.CompareOrdinal(x.Name, labResult.LabResultStatus) == 0)
                    {
                        resultStatuses.Add(new LookupItemModel()
                        {
                            Id = x.ResultStatusId,
                            Description = x.Name,
                            Active = x.Active.GetValueOrDefault(),
                            RowVersion = x.RowVersion
                        });
                    }
                });
                
                // Runs after everything is loaded, inside the same processing call, and targets
                // the result date input marked in BuildResultDateEditor.
                await SelectByClassName("result-date-input");
            });

            // Clears change tracking after loading and the LabId assignment, so those writes do
            // not count as user edits; for an existing result CanSave then stays false until
            // something changes.
            labResult.AcceptChanges();
        }

        // this function is triggered before starting a add/edit operation on a new LabResult
        // since we need to save the header first and it could be cancelled, we cancel the op here but we do the op
        private async Task<bool> BeforeDetailsEditOnNewResult()
        {
            // Any answer other than Cancel goes on to save the header.
            var resultOk = await DlgSvc.ShowConfirmation(
                "You need to save the Lab Result before adding or editing Details. Would you like to do that now?",
                false, ConfirmLabels.YesNo, "Confirm");

            if (resultOk == DialogResult.Cancel)
            {
                return false;
            }

            // The header and its in-memory details are saved in one processing call; the caller
            // gets back the saved header or null.
            var newLabResult = await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // save the result
                var labRes = await LabResultRepo.Save(labResult);

                // Details are saved only after the header save reports success, because each one
                // needs the new LabResultId.
                if (labRes?.Success ?? false)
                {
                    // and the new details (if any)
                    for (int i = 0; i < details.Count; i++)
                    {
                        // Each detail is linked to the id the server assigned before it is saved.
                        details[i].LabResultId = labRes.Result.LabResultId;
                        var detailRes = await ResultDetailsRepo.Save(details[i]);
                        // Saved details replace their list entries, which gives them ids; a failed
                        // one stays in the list without an id, and OkClicked later picks up
                        // details left without an id.
                        if (detailRes.Success)
                        {
                            details[i] = detailRes.Result;
                        }
                    }
                }
                
                return labRes?.Result;
            });

            // A null result means the save produced nothing to switch to, and the caller is told
            // the edit cannot go ahead.
            if (newLabResult is null)
            {
                return false;
            }

            // From here the dialog works on the saved instance, and Grid_CustomizeEditModel reads
            // the updated LabResultId for new rows.
            labResult = newLabResult;
            LabResultId = labResult.LabResultId.Value;
            // The dialog must now report success on OK even if the user changes nothing more,
            // because the record already exists.
            enableOkButton = true;
            MsgSvc.ShowSuccess("Lab Result saved successfully.", "Success");

            return true;
        }

        private async Task Grid_EditStarting(GridEditStartEventArgs e)
        {
            // A new row needs canAdd and an existing row needs canEdit; anything else is
            // cancelled.
            if ((e.IsNew && canAdd) || (!e.IsNew && canEdit))
            {
                // Detail rows cannot be saved before the header exists, so the grid's own edit is
                // cancelled and the header save prompt runs instead; the user starts the edit
                // again afterwards.
                if (labResult.IsNew)
                {
                    e.Cancel = true;
                    await BeforeDetailsEditOnNewResult();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// Runs for new and existing rows when the grid builds its edit model.
        /// </summary>
        void Grid_CustomizeEditModel(GridCustomizeEditModelEventArgs e)
        {
            LabResultDetailModel model = (LabResultDetailModel)e.EditModel;

            if (e.IsNew)
            {
                // we set these defaults here and not in the model constructor because even if the
                // record is new, if we are customizing a new edit model (aka Add button clicked)
                // means its already attached to the grid so we need to accept changes here.
                model.LabResultId = LabResultId;
                // A new row is stamped with the current time and with the header id that the
                // header save set.
                model.ObservationDate = DateTimeHelper.ToUtcKind(DateTime.Now);
            }

            // Accepting here makes the seeded defaults, or the loaded values of an existing row,
            // the baseline, so only user changes make the model Dirty.
            model.AcceptChanges();
        }

        private async Task DoAdd()
        {
            // Short-circuit: the save prompt runs only for a new header, and a declined or failed
            // save stops the add.
            if (labResult.IsNew && !(await BeforeDetailsEditOnNewResult()))
            {
                return;
            }

            // The new-row edit then goes through Grid_EditStarting, where the permission check and
            // the new-header check run again against the saved header.
            await grid.StartEditNewRowAsync();
        }

        private async Task Grid_EditModelSaving(GridEditModelSavingEventArgs e)
        {
            LabResultDetailModel editModel = (LabResultDetailModel)e.EditModel;

            // A new row left untouched is also skipped here, because Grid_CustomizeEditModel
            // accepted its defaults.
            if (!editModel.Dirty)
            {
                return; // nothing really changed, no need to save
            }

            // observation time is optional. If not provide for SQL will be date/zero time
            // if the time was zero we need to adjust it to be current time so date can sort the grid properly
            if (editModel.ObservationDate.HasValue)
            {
                // Only hour and minute are checked, so a value at 00:00 with non-zero seconds is
                // still treated as having no time.
                DateTime obsDate = editModel.ObservationDate.Value;
                // time is zero, take it as not being set
                if (obsDate.Hour == 0 && obsDate.Minute == 0)
                {
                    DateTime when = DateTimeHelper.ToUtcKind(DateTime.Now).Value;
                    // Adds the current time of day as minutes since midnight: with the clock
                    // reading 14:35, 60*14+35 = 875 minutes turn a 00:00 observation into 14:35 on
                    // the same day.
                    editModel.ObservationDate = obsDate.AddMinutes(60 * when.Hour + when.Minute);
                }
            }

            // The edit model is saved directly; a failed save shows nothing here and leaves the
            // list unchanged.
            var resDetailRes = await ResultDetailsRepo.Save(editModel);
            if (resDetailRes.Success)
            {
                var res = resDetailRes.Result;
                MsgSvc.ShowSuccess("Lab Result Detail saved successfully.", "Success");

                // save new and reassign our instance to the one in our collection
                if (e.IsNew)
                {
                    // New rows are appended as the instance the server returned, which carries the
                    // new id.
                    details.Add(res);
                }
                // the saved result doesn't have the same instance being used for binding in our grid
                // so its not enough to just reassign in the grid edit model
                else
                {
                    // Existing rows are matched by id, since the saved object is a different
                    // instance; if the id is not found, the list is left alone.
                    int index = details.FindIndex(x => x.LabResultDetailId == res.LabResultDetailId);
                    if (index >= 0)
                    {
                        details[index] = res;
                    }
                }
            }
        }

        private async Task DoDelete(LabResultDetailModel detail)
        {
            // Only an Ok answer deletes; the confirmation shows the detail's name.
            var deleteOk = await DlgSvc.DeleteObjectConfirmation("Lab Result Detail", detail.Name);

            if (deleteOk == DialogResult.Ok)
            {
                // A row without an id has never been saved, so it only needs to be removed from
                // the list.
                bool removeSyncOnly = !detail.LabResultDetailId.HasValue;
                
                if (!removeSyncOnly)
                {
                    var resDel = await ResultDetailsRepo.Delete(detail.LabResultDetailId.Value);
                    // A saved row is removed locally only after the server delete succeeds, so a
                    // failed delete keeps the row visible.
                    removeSyncOnly = resDel.Success;
                }

                if (removeSyncOnly)
                {
                    details.Remove(detail);
                }
                
                // Re-renders so the grid shows the changed list.
                StateHasChanged();
            }
        }

        // to keep rules bound directly to the label result model values we just expose
        // toggle functions for the fields PublishedToPortal & DoNotPublishReason
        public void TogglePublish(bool? publish)
        {
            // A null value from the switch is treated as not published.
            var publishValue = publish.GetValueOrDefault();
            labResult.PublishedToPortal = publishValue;
            if (publishValue)
            {
                // Publishing clears the reason; unpublishing leaves the reason empty for the user
                // to fill in, since the reason box becomes editable again.
                labResult.DoNotPublishReason = null;
            }
        }

        void GetRowColor(GridCustomizeElementEventArgs e)
        {
            // Reads the row's AbnormalColor through the grid; null event, grid or value all lead
            // to no styling.
            string color = (string)e?.Grid?.GetRowValue(e.VisibleIndex, nameof(LabResultDetailModel.AbnormalColor));
            if (!string.IsNullOrEmpty(color))
                e.Style = "color:" + color;
        }

        /// <summary>
        /// Reached from the chrome's OK callback; the header is saved first, and nothing else runs
        /// unless that save reports success and the chrome reference has been captured.
        /// </summary>
        private async void OkClicked()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var res = await LabResultRepo.Save(labResult);
                // A failed header save or a missing dialog reference leaves the dialog open
                // without changing state.
                if ((res?.Success ?? false) && dlgRef != null)
                {
                    // labResult is the pre-save instance here, so IsNew means this save created
                    // the result. Its in-memory details, and any left without an id by an earlier
                    // attempt, are then saved against the result id; if one fails the dialog
                    // stays open on the saved result.
                    if (labResult.IsNew || (details?.Any(x => !x.LabResultDetailId.HasValue) ?? false))
                    {
                        // Becomes false as soon as any single detail save fails, while the loop
                        // still tries the remaining details.
                        bool detailsSaved = true;
                        // this shouldn't happen when we are putting up Ok/Cancel buttons
                        // but this is just here for "just in case"
                        if (details?.Any() ?? false)
                        {
                            for (int i = 0; i < details.Count; i++)
                            {
                                // For an existing result, details that already have an id were
                                // saved through the grid and are skipped; for a new result every
                                // detail is saved.
                                if (!labResult.IsNew && details[i].LabResultDetailId.HasValue)
                                {
                                    continue;
                                }
                                // Links the detail to the id from the header save, which is the
                                // only id a newly created header has at this point.
                                details[i].LabResultId = res.Result.LabResultId;
                                var detailRes = await ResultDetailsRepo.Save(details[i]);
                                if (detailRes?.Success ?? false)
                                {
                                    details[i] = detailRes.Result;
                                }
                                else
                                {
                                    // A detail save that returns null counts as failed as well.
                                    detailsSaved = false;
                                }
                            }
                        }

                        if (!detailsSaved)
                        {
                            // After a partial failure the dialog switches to the saved header so a
                            // second OK updates it instead of creating it again.
                            labResult = res.Result;
                            LabResultId = labResult.LabResultId.Value;
                            // Keeps OK enabled for the retry even though the freshly saved header
                            // may not count as changed.
                            enableOkButton = true;
                            StateHasChanged();
                            return;
                        }
                    }
                    // Closes the Blazored modal with an Ok result carrying the saved header
                    // returned by the repository.
                    await dlgRef.Close(Blazored.Modal.Services.ModalResult.Ok(res.Result));
                }
            });
        }
    }
}
