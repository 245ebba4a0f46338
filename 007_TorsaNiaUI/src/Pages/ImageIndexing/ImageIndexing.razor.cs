/*
 * Lets a user view a patient image, link it to records, and set its type, tag, portal publishing
 * and notes, all on one shared PatientImageModel. In the ImageIndexing context, a splitter puts a
 * list of picked files next to a viewer. Choosing a file shows it in the viewer and copies its
 * bytes into the model as base64. Other contexts show the stored image with a review note instead.
 * On the first parameter set with a non-null model, lookups are loaded and the model's
 * PropertyChanged is relayed to ImageModelChanged until Dispose. Save stores the model, can open a
 * task dialog, then drops the indexed file and selects the next one.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Dialogs;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Web;
using Color = System.Drawing.Color;
using TaskStatus = TorsaNia.UI.Code.Data.TaskStatus;
using TorsaNia.UI.Code.Util;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text.Json;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Scheduling;
using Telerik.Blazor.Components;
using Blazored.LocalStorage;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.Data.Prefs;

namespace TorsaNia.UI.Pages.ImageIndexing
{
    /// <summary>
    /// The whole UI is built in BuildRenderTree rather than markup. One-time loading happens in
    /// OnParametersSetAsync. The parent keeps a reference to call Save and GetBase64String.
    /// </summary>
    public class ImageIndexing : PhsComponentBase, IDisposable
    {
        #region Properties

        [Inject] private ITaskTagRepo TaskTagRepo { get; set; }

        [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }

        [Inject] private ICachedPrefRepo PrefRepo { get; set; }

        [Inject] private ILocalStorageService LocalStorageSvc { get; set; }

        [Inject] private IPatientImageRepo ImageRepo { get; set; }

        [Inject] private ICachedLookupRepo LookupRepo { get; set; }

        [Inject] private IMessageSvc MsgSvc { get; set; }

        [Inject] private IDialogSvc DlgSvc { get; set; }

        /// <summary>
        /// Chooses the layout. ImageIndexing gets the splitter with a file list, the patient finder
        /// and the create-task fields. Any other value gets a single viewer plus a review note.
        /// </summary>
        [Parameter] public ImageIndexingContext Context { get; set; }

        /// <summary>
        /// If the parent passes null, only the outer div is rendered and OnParametersSetAsync loads
        /// nothing.
        /// </summary>
        [Parameter] public PatientImageModel ImageModel { get; set; } = new PatientImageModel();

        /// <summary>
        /// Raised by the PropertyChanged relay, by HandleFileChanged and by ClearImage, each time
        /// passing the same ImageModel instance.
        /// </summary>
        [Parameter] public EventCallback<PatientImageModel> ImageModelChanged { get; set; }

        /// <summary>
        /// When false, the viewer, notes, combos and checkboxes become read-only or disabled, and
        /// so does the assignment grid.
        /// </summary>
        [Parameter] public bool CanEdit { get; set; }

        #endregion

        /// <summary>
        /// Set while loading an existing image whose EncounterNoteAssociation is
        /// CreatedFromChartNote. It then locks the assignment grid and turns off file selection in
        /// the viewer.
        /// </summary>
        private bool fromChartNote = false;
        /// <summary>
        /// Files picked through the hidden InputFile. ReadDirectory fills this list with at most 50
        /// files, and Save removes each file once it is indexed.
        /// </summary>
        private List<IBrowserFile> files = new List<IBrowserFile>();
        /// <summary>
        /// Captured during render so ReadDirectory and Save can select rows in code.
        /// </summary>
        private DxGrid fileListGrid;
        /// <summary>
        /// Captured from whichever viewer the current context renders; the load, select and clear
        /// steps all draw through it.
        /// </summary>
        private ImageViewer viewerRef;
        /// <summary>
        /// Image type lookups bound to the Type combo and loaded once in OnParametersSetAsync.
        /// </summary>
        private LookupResult imageTypes;
        /// <summary>
        /// Lookup form of imageTags. TypeChanged rebuilds it to feed the Tag combo.
        /// </summary>
        private LookupResult imageTagLookups;
        /// <summary>
        /// Tags of the current image type, sorted by name. TagChanged reads this list to copy the
        /// tag's publishing default.
        /// </summary>
        List<ImgTagModel> imageTags;
        List<TaskTagModel> taskTags;
        private TaskTagModel selectedTaskTag = null;
        /// <summary>
        /// Makes sure the lookups load and the PropertyChanged subscription is added only once per
        /// component instance.
        /// </summary>
        private bool initialized;
        private byte[] imageData;
        /// <summary>
        /// Read from a preference in OnInitializedAsync. When false, the Create Task checkbox stays
        /// disabled.
        /// </summary>
        private bool canCreateTask;
        /// <summary>
        /// Bound to the Create Task checkbox. Save checks it to decide whether to open the task
        /// dialog.
        /// </summary>
        private bool createTask;
        /// <summary>
        /// Always set together with selectedTaskTag; it becomes the TaskTagId of the task that Save
        /// builds.
        /// </summary>
        private int? taskTagId;
        /// <summary>
        /// The file currently selected in the grid. Save uses its position to choose which file to
        /// select next.
        /// </summary>
        private IBrowserFile selectedBrowserFile;

        /// <summary>
        /// Created in OnInitializedAsync and keyed by LocalStorageKeys.ImageIndexingSplitterState.
        /// It saves the pane layout on resize, collapse and expand, and restores it after render.
        /// </summary>
        private SplitterStateHelper splitterStateHelper;

        public enum ImageIndexingContext
        {
            ImageIndexing,
            PatientWorkplace,
            TaskHost
        }

        /// <summary>
        /// The sequence numbers are fixed literals that the diff engine relies on. Keep them unique
        /// and unchanged when adding or moving elements.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "image-editor-cont h-100");

            // With no model there is nothing to bind, so the method leaves only the empty outer
            // div.
            if (ImageModel != null)
            {
                if (Context == ImageIndexingContext.ImageIndexing)
                {
                    // The hidden InputFile and the ellipsis button share this id, so the button's
                    // ClickById call opens the browser's file picker.
                    string inputFileId = "imageIndexingWpFileInput";

                    builder.OpenComponent<TelerikSplitter>(2);
                    builder.AddAttribute(3, "Class", "splitter");
                    // Resize goes straight to the helper's SaveSettings. Collapse and expand go
                    // through OnCollapseExpand, which also re-renders.
                    builder.AddAttribute(4, "OnResize", EventCallback.Factory.Create<SplitterResizeEventArgs>(this, splitterStateHelper.SaveSettings));
                    builder.AddAttribute(5, "OnCollapse", EventCallback.Factory.Create<SplitterCollapseEventArgs>(this, OnCollapseExpand));
                    builder.AddAttribute(6, "OnExpand", EventCallback.Factory.Create<SplitterExpandEventArgs>(this, OnCollapseExpand));
                    builder.AddAttribute(7, "Height", "100%");
                    builder.AddAttribute(8, "Width", "100%");
                    builder.AddAttribute(9, "SplitterPanes", (RenderFragment)(panes =>
                    {
                        // file list pane
                        panes.OpenComponent<SplitterPane>(10);
                        // The file list starts at a quarter of the width and can grow to 35%,
                        // which leaves the viewer pane its 60% minimum.
                        panes.AddAttribute(11, "Max", "35%");
                        panes.AddAttribute(12, "Size", "25%");
                        panes.AddAttribute(13, "Collapsible", true);
                        panes.AddAttribute(14, "ChildContent", (RenderFragment)(pane =>
                        {
                            pane.OpenElement(15, "div");
                            pane.AddAttribute(16, "class", "dxbl-group file-list");
                            pane.AddMarkupContent(17, "<div class=\"phs-group-header dxbl-group-header\" style=\"min-width: 100px;\">Files to Index</div>");

                            pane.OpenElement(18, "div");
                            pane.OpenComponent<InputFile>(19);
                            pane.AddAttribute(20, "id", inputFileId);
                            pane.AddAttribute(21, "type", "file");
                            // Each pick replaces the file list through ReadDirectory.
                            pane.AddAttribute(22, "OnChange", EventCallback.Factory.Create<InputFileChangeEventArgs>(this, ReadDirectory));
                            pane.AddAttribute(23, "multiple", true);
                            // The input is hidden; only the read-only text box and its button are
                            // visible.
                            pane.AddAttribute(24, "style", "display: none");
                            pane.CloseComponent();

                            pane.OpenComponent<DxTextBox>(25);
                            // Reports the count, for example three picked files show "3 Files
                            // Loaded". An empty list shows the prompt instead.
                            pane.AddAttribute(26, "Text", files?.Any() == true ? $"{files.Count} Files Loaded" : "Choose Files to Index");
                            pane.AddAttribute(27, "ReadOnly", true);
                            pane.AddAttribute(28, "Buttons", (RenderFragment)(buttons =>
                            {
                                buttons.OpenComponent<DxEditorButton>(29);
                                buttons.AddAttribute(30, "IconCssClass", "oi oi-ellipses");
                                buttons.AddAttribute(31, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => { ClickById(inputFileId); }));
                                buttons.CloseComponent();
                            }));
                            pane.CloseComponent();
                            pane.CloseElement();

                            pane.OpenComponent<DxGrid>(32);
                            pane.AddAttribute(33, "Data", files);
                            pane.AddAttribute(34, "style", "height: 100%;");
                            pane.AddAttribute(35, "ShowAllRows", true);
                            pane.AddAttribute(36, "AllowSort", true);
                            pane.AddAttribute(37, "AllowSelectRowByClick", true);
                            // The cast yields null when the selection is cleared, and
                            // SetSelectedFile then clears the image.
                            pane.AddAttribute(38, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, x => SetSelectedFile(x as IBrowserFile)));
                            pane.AddAttribute(39, "SelectionMode", GridSelectionMode.Single);
                            pane.AddAttribute(40, "Columns", (RenderFragment)(columns =>
                            {
                                columns.OpenComponent<DxGridDataColumn>(41);
                                columns.AddAttribute(42, "FieldName", "Name");
                                columns.AddAttribute(43, "Caption", "Name");
                                columns.CloseComponent();

                                columns.OpenComponent<DxGridDataColumn>(44);
                                columns.AddAttribute(45, "Caption", "Modified");
                                columns.AddAttribute(46, "Width", "7em");
                                // This column has no FieldName, so the template renders the value
                                // itself: only the date part of the file's LastModified.
                                columns.AddAttribute(47, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(cell => cellBuilder =>
                                {
                                    if (cell.DataItem is IBrowserFile browserFile)
                                    {
                                        cellBuilder.OpenElement(48, "span");
                                        cellBuilder.AddContent(49, browserFile.LastModified.Date.ToShortDateString());
                                        cellBuilder.CloseElement();
                                    }
                                }));
                                columns.CloseComponent();
                            }));
                            // The grid reference lets ReadDirectory and Save choose rows without a
                            // user click.
                            pane.AddComponentReferenceCapture(50, r => fileListGrid = (DxGrid)r);
                            pane.CloseComponent();

                            pane.CloseElement();
                        }));
                        panes.CloseComponent();

                        // viewer pane
                        panes.OpenComponent<SplitterPane>(51);
                        panes.AddAttribute(52, "Min", "60%");
                        panes.AddAttribute(53, "Max", "80%");
                        panes.AddAttribute(54, "ChildContent", (RenderFragment)(pane =>
                        {
                            pane.OpenComponent<ImageViewer>(55);
                            pane.AddAttribute(56, "FileName", ImageModel.ArchiveName);
                            pane.AddAttribute(57, "FileChanged", EventCallback.Factory.Create<IBrowserFile>(this, HandleFileChanged));
                            pane.AddAttribute(58, "ImageEdited", EventCallback.Factory.Create<string>(this, HandleImageEdit));
                            pane.AddAttribute(59, "AllowEditing", CanEdit);
                            // Always false inside this branch, because Context is ImageIndexing
                            // here. Files come from the list, not from the viewer.
                            pane.AddAttribute(60, "AllowFileSelection", Context != ImageIndexingContext.ImageIndexing && CanEdit && !fromChartNote);
                            pane.AddComponentReferenceCapture(61, r => viewerRef = (ImageViewer)r);
                            pane.CloseComponent();
                        }));
                        panes.CloseComponent();
                    }));
                    // Handing the splitter to the helper lets it apply saved pane sizes once
                    // LoadSettings runs.
                    builder.AddComponentReferenceCapture(62, r => splitterStateHelper.Splitter = (TelerikSplitter)r);
                    builder.CloseComponent();
                }

                // Outside indexing, the stored image is shown with a review note in place of the
                // file list.
                if (Context != ImageIndexingContext.ImageIndexing)
                {
                    builder.OpenElement(63, "div");
                    builder.AddAttribute(64, "class", "top-pane");

                    builder.OpenElement(65, "div");
                    builder.AddAttribute(66, "class", "dxbl-group");
                    builder.OpenComponent<ImageViewer>(67);
                    builder.AddAttribute(68, "FileName", ImageModel.ArchiveName);
                    builder.AddAttribute(69, "FileChanged", EventCallback.Factory.Create<IBrowserFile>(this, HandleFileChanged));
                    builder.AddAttribute(70, "ImageEdited", EventCallback.Factory.Create<string>(this, HandleImageEdit));
                    builder.AddAttribute(71, "AllowEditing", CanEdit);
                    // Selecting a replacement file is allowed only for editable images that were
                    // not created from a chart note.
                    builder.AddAttribute(72, "AllowFileSelection", Context != ImageIndexingContext.ImageIndexing && CanEdit && !fromChartNote);
                    builder.AddComponentReferenceCapture(73, r => viewerRef = (ImageViewer)r);
                    builder.CloseComponent();
                    builder.CloseElement();

                    builder.OpenElement(74, "div");
                    builder.AddAttribute(75, "class", "review-note dxbl-group");
                    builder.AddMarkupContent(76, "<div class=\"phs-group-header dxbl-group-header\" style=\"min-width: 100px;\">Review Note</div>");
                    builder.OpenComponent<PhsMemo>(77);
                    builder.AddAttribute(78, "CssClass", "h-100 review-note");
                    builder.AddAttribute(79, "ResizeMode", MemoResizeMode.Disabled);
                    builder.AddAttribute(80, "ReadOnly", !CanEdit);
                    builder.AddAttribute(81, "Text", ImageModel.ReviewNote);
                    // The review note writes straight into the model, which can raise
                    // PropertyChanged and reach the parent through the relay.
                    builder.AddAttribute(82, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ImageModel.ReviewNote = value; }));
                    builder.AddAttribute(83, "TextExpression", (Expression<Func<string>>)(() => ImageModel.ReviewNote));
                    builder.CloseComponent();
                    builder.CloseElement();

                    builder.CloseElement();
                }

                builder.OpenElement(84, "div");
                builder.AddAttribute(85, "class", "bottom-pane");

                // assignment grid
                builder.OpenElement(86, "div");
                builder.AddAttribute(87, "class", "dxbl-group");
                builder.AddMarkupContent(88, "<div class=\"phs-group-header dxbl-group-header\">Assignment Grid</div>");
                builder.OpenElement(89, "div");
                builder.AddAttribute(90, "class", "dxbl-group-body-content");
                // The grid gets a fixed height only in the smaller, non-indexing layout.
                builder.AddAttribute(91, "style", Context == ImageIndexingContext.ImageIndexing ? "" : "height: 12.5rem;");
                builder.OpenComponent<ImageAssignmentGrid>(92);
                builder.AddAttribute(93, "Image", ImageModel);
                // Five rows per page when indexing, three elsewhere.
                builder.AddAttribute(94, "PageSize", Context == ImageIndexingContext.ImageIndexing ? 5 : 3);
                // Only the record link ids are copied back from the grid; see
                // HandleAssignmentSelectionChange.
                builder.AddAttribute(95, "ImageModelChanged", EventCallback.Factory.Create<PatientImageModel>(this, HandleAssignmentSelectionChange));
                // Also locked for chart-note images, so their record links cannot be changed here.
                builder.AddAttribute(96, "ReadOnly", !CanEdit || fromChartNote);
                builder.AddAttribute(97, "ShowPatientFinder", Context == ImageIndexingContext.ImageIndexing);
                builder.CloseComponent();
                builder.CloseElement();
                builder.CloseElement();

                // information
                builder.OpenElement(98, "div");
                builder.AddAttribute(99, "class", "dxbl-group");
                builder.AddMarkupContent(100, "<div class=\"phs-group-header dxbl-group-header\">Information</div>");
                builder.OpenElement(101, "div");
                builder.AddAttribute(102, "class", "dxbl-group-body-content pb-1");
                builder.OpenComponent<DxFormLayout>(103);
                builder.AddAttribute(104, "CssClass", "phs-layout-no-padding");
                builder.AddAttribute(105, "ChildContent", (RenderFragment)(layout =>
                {
                    layout.OpenComponent<DxFormLayoutItem>(106);
                    layout.AddAttribute(107, "Caption", "Type");
                    layout.AddAttribute(108, "ColSpanMd", 6);
                    layout.AddAttribute(109, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                    {
                        item.OpenComponent<PhsComboLookup>(110);
                        item.AddAttribute(111, "Data", imageTypes);
                        item.AddAttribute(112, "ReadOnly", !CanEdit);
                        item.AddAttribute(113, "Value", ImageModel.ImgTypeId);
                        item.AddAttribute(114, "ValueChanged", EventCallback.Factory.Create<int?>(this, async value =>
                        {
                            // A tag belongs to one type, so choosing another type clears it.
                            if (value != ImageModel.ImgTypeId)
                                ImageModel.ImgTagId = null;
                            ImageModel.ImgTypeId = value;
                            // Rebuilds the tag list for the new type, or clears the tag when the
                            // type is removed.
                            await TypeChanged();
                        }));
                        item.AddAttribute(115, "ValueExpression", (Expression<Func<int?>>)(() => ImageModel.ImgTypeId));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(116);
                    layout.AddAttribute(117, "Caption", "Tag");
                    layout.AddAttribute(118, "ColSpanMd", 6);
                    layout.AddAttribute(119, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                    {
                        item.OpenComponent<PhsComboLookup>(120);
                        item.AddAttribute(121, "Data", imageTagLookups);
                        // Tag options depend on the type, so the combo stays locked until a type
                        // is set.
                        item.AddAttribute(122, "ReadOnly", !CanEdit || !ImageModel.ImgTypeId.HasValue);
                        item.AddAttribute(123, "Value", ImageModel.ImgTagId);
                        item.AddAttribute(124, "ValueChanged", EventCallback.Factory.Create<int?>(this, value =>
                        {
                            ImageModel.ImgTagId = value;
                            // Choosing a tag resets Published to Portal to that tag's default.
                            TagChanged();
                        }));
                        item.AddAttribute(125, "ValueExpression", (Expression<Func<int?>>)(() => ImageModel.ImgTagId));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(126);
                    layout.AddAttribute(127, "ColSpanSm", 12);
                    layout.AddAttribute(128, "Caption", "Published to Portal");
                    layout.AddAttribute(129, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                    {
                        item.OpenComponent<DxCheckBox<bool?>>(130);
                        item.AddAttribute(131, "AllowIndeterminateStateByClick", false);
                        item.AddAttribute(132, "CssClass", "checkbox");
                        item.AddAttribute(133, "Enabled", CanEdit);
                        item.AddAttribute(134, "Checked", ImageModel.PublishedToPortal);
                        item.AddAttribute(135, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => { ImageModel.PublishedToPortal = value; }));
                        item.AddAttribute(136, "CheckedExpression", (Expression<Func<bool?>>)(() => ImageModel.PublishedToPortal));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    layout.OpenComponent<DxFormLayoutItem>(137);
                    layout.AddAttribute(138, "ColSpanSm", 12);
                    layout.AddAttribute(139, "Caption", "Do Not Publish Reason");
                    layout.AddAttribute(140, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                    {
                        item.OpenComponent<PhsTextBox>(141);
                        // A reason can only be entered while the image is not marked published. A
                        // null PublishedToPortal counts as not published.
                        item.AddAttribute(142, "ReadOnly", !CanEdit || (ImageModel?.PublishedToPortal).GetValueOrDefault());
                        item.AddAttribute(143, "Text", ImageModel.DoNotPublishReason);
                        item.AddAttribute(144, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ImageModel.DoNotPublishReason = value; }));
                        item.AddAttribute(145, "TextExpression", (Expression<Func<string>>)(() => ImageModel.DoNotPublishReason));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();

                    if (Context == ImageIndexingContext.ImageIndexing)
                    {
                        layout.OpenComponent<DxFormLayoutItem>(146);
                        layout.AddAttribute(147, "ColSpanSm", 4);
                        layout.AddAttribute(148, "Caption", "Create Task");
                        layout.AddAttribute(149, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                        {
                            item.OpenComponent<DxCheckBox<bool>>(150);
                            item.AddAttribute(151, "AllowIndeterminateStateByClick", false);
                            item.AddAttribute(152, "CssClass", "checkbox");
                            // Needs both the CreateImageIndexingTask preference and edit rights.
                            item.AddAttribute(153, "Enabled", canCreateTask && CanEdit);
                            item.AddAttribute(154, "Checked", createTask);
                            item.AddAttribute(155, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value => { createTask = value; }));
                            item.AddAttribute(156, "CheckedExpression", (Expression<Func<bool>>)(() => createTask));
                            item.CloseComponent();
                        }));
                        layout.CloseComponent();

                        layout.OpenComponent<DxFormLayoutItem>(157);
                        layout.AddAttribute(158, "ColSpanSm", 8);
                        layout.AddAttribute(159, "Caption", "Task Tag");
                        layout.AddAttribute(160, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                        {
                            item.OpenComponent<PhsCombo<TaskTagModel>>(161);
                            item.AddAttribute(162, "Data", taskTags);
                            item.AddAttribute(163, "TextFieldName", "Tag");
                            item.AddAttribute(164, "Value", selectedTaskTag);
                            // Clearing the combo gives a null tag, which also clears taskTagId.
                            item.AddAttribute(165, "ValueChanged", EventCallback.Factory.Create<TaskTagModel>(this, tag =>
                            {
                                selectedTaskTag = tag;
                                taskTagId = tag?.TaskTagId;
                            }));
                            item.AddAttribute(166, "ValueExpression", (Expression<Func<TaskTagModel>>)(() => selectedTaskTag));
                            // The tag only matters when a task will be created, so it stays locked
                            // otherwise.
                            item.AddAttribute(167, "ReadOnly", !createTask || !canCreateTask);
                            item.CloseComponent();
                        }));
                        layout.CloseComponent();
                    }

                    layout.OpenComponent<DxFormLayoutItem>(168);
                    layout.AddAttribute(169, "Caption", "Indexing Note");
                    layout.AddAttribute(170, "CssClass", "w-100");
                    layout.AddAttribute(171, "ChildContent", (RenderFragment<object>)(itemContext => item =>
                    {
                        item.OpenComponent<PhsMemo>(172);
                        item.AddAttribute(173, "Rows", 4);
                        item.AddAttribute(174, "ResizeMode", MemoResizeMode.Disabled);
                        item.AddAttribute(175, "ReadOnly", !CanEdit);
                        item.AddAttribute(176, "CssClass", "h-100 w-100");
                        item.AddAttribute(177, "Text", ImageModel.IndexingNote);
                        item.AddAttribute(178, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ImageModel.IndexingNote = value; }));
                        item.AddAttribute(179, "TextExpression", (Expression<Func<string>>)(() => ImageModel.IndexingNote));
                        item.CloseComponent();
                    }));
                    layout.CloseComponent();
                }));
                builder.CloseComponent();
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }

            builder.CloseElement();
        }


        protected override async Task OnInitializedAsync()
        {
            // Must run before the first render, because BuildRenderTree binds the splitter events
            // to this helper.
            splitterStateHelper = new SplitterStateHelper(LocalStorageSvc, LocalStorageKeys.ImageIndexingSplitterState);

            // The preference is read through the IPrefRepo view of the cached repository. Its
            // boolean value decides whether tasks can be offered at all.
            var pref = (await ((IPrefRepo)PrefRepo).Get(PrefName.CreateImageIndexingTask, null)).Result;

            canCreateTask = pref.GetBoolPref(PrefName.CreateImageIndexingTask);
        }

        /// <summary>
        /// Load data into drop downs based on parameters
        /// </summary>
        /// <returns></returns>
        protected override async Task OnParametersSetAsync()
        {
            // Loads only for the first non-null model. Later parameter sets, even with a different
            // model instance, do not reload lookups or the image.
            if (!initialized && ImageModel != null)
            {
                initialized = true;
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // The current type id is passed along with the request for image types.
                    imageTypes = (await ImageRepo.GetImageTypes(ImageModel.ImgTypeId)).Result;

                    var taskTagRes = await TaskTagRepo.ListByTaskType(11, true, selectedTaskTag?.TaskTagId);
                    taskTags = taskTagRes.Result;

                    // TypeChanged may set ImgTagId to null, which is why AcceptChanges follows and
                    // why the handler is attached only after it, so that change never reaches the
                    // parent.
                    await TypeChanged();

                    //set onpropertychanged to update value on parent
                    ImageModel.PropertyChanged += PropertyChanged;
                    ImageModel.AcceptChanges(); //resets dirty flag from we may have set it in the type change

                    // Load image
                    if (!ImageModel.IsNew)
                    {
                        // New images and images without an id have no stored bytes, so imageData
                        // stays null.
                        if (ImageModel.PatientImageId != null)
                        {
                            var stream = await ImageRepo.GetImageStream(ImageModel.PatientImageId.Value);
                            imageData = stream.Result;
                        }
                        if (Context != ImageIndexingContext.ImageIndexing)
                            await FocusByClassName("review-note", "textarea");
                        // GetMimeType returns an empty string when the model has no format.
                        await viewerRef.SetDataAndType(imageData, GetMimeType(ImageModel.ImageFormat));
                        fromChartNote = ImageModel.EncounterNoteAssociation.GetValueOrDefault() == EncounterNoteAssociation.CreatedFromChartNote;
                    }
                });
                // Re-renders so the combos show the lookups that were just loaded.
                StateHasChanged();
            }
        }


        // Notify parent about property change
        private async void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change on the model is forwarded to the parent with the same
            // instance, for two-way binding.
            await ImageModelChanged.InvokeAsync(ImageModel);
        }

        /// <summary>
        /// Load the saved splitter state
        /// </summary>
        /// <param name="firstRender"></param>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // The helper is null before OnInitializedAsync completes, and the null check then
            // gives null rather than false, so loading waits for a later render. After a
            // successful load, SettingsLoaded stops this from repeating.
            if (splitterStateHelper?.SettingsLoaded == false)
            {
                await splitterStateHelper.LoadSettings();
            }
        }


        /// <summary>
        /// Handle the splitter bar collapsed to resize our client area
        /// </summary>
        public async void OnCollapseExpand()
        {
            // Saves the layout first, then re-renders so the content adjusts to the new pane size.
            await splitterStateHelper.SaveSettings();
            StateHasChanged();
        }

        private async Task SetSelectedFile(IBrowserFile file)
        {
            // Recorded before the null check, so clearing the selection also clears what Save
            // treats as the current file.
            selectedBrowserFile = file;

            if (file is null)
            {
                //user cleared the input
                await ClearImage();
                return;
            }


            await using MemoryStream ms = new MemoryStream();

            // int.MaxValue lifts OpenReadStream's default size limit, so large images can be read
            // whole.
            await file.OpenReadStream(int.MaxValue).CopyToAsync(ms);
            await viewerRef.SetDataAndType(ms.ToArray(), file.ContentType);
            // HandleFileChanged reads the file a second time to store its data in the model.
            await HandleFileChanged(file);
        }

        private async Task HandleFileChanged(IBrowserFile file)
        {
            // Content types that ImageHelper does not map give null, and the model is then left
            // unchanged, even though the viewer may already show the file.
            SupportedImageFormat? format = ImageHelper.ToImageFormat(file?.ContentType);
            if (file == null || format == null)
                return;
            // The buffer is sized from file.Size, and a MemoryStream over it fills it in place
            // while copying.
            var buffer = new byte[file.Size];
            await using var fs = new MemoryStream(buffer);
            await file.OpenReadStream(int.MaxValue).CopyToAsync(fs);
            // The model keeps the image as base64, with the format and a changed flag for the
            // save.
            ImageModel.ImageData = Convert.ToBase64String(buffer);
            ImageModel.ImageFormat = format;
            ImageModel.ImageDataChanged = true;
            await ImageModelChanged.InvokeAsync(ImageModel);
        }

        /// <summary>
        /// Called with the viewer's edited image as base64. The model is replaced and flagged as
        /// changed.
        /// </summary>
        private void HandleImageEdit(string b64)
        {
            ImageModel.ImageData = b64;
            ImageModel.ImageDataChanged = true;
        }


        /// <summary>
        /// Copies only these eight link ids from the grid's model. Everything else on ImageModel
        /// stays as it was.
        /// </summary>
        private void HandleAssignmentSelectionChange(PatientImageModel model)
        {
            ImageModel.EncounterId = model.EncounterId;
            ImageModel.AppointmentId = model.AppointmentId;
            ImageModel.LabId = model.LabId;
            ImageModel.RadiologyId = model.RadiologyId;
            ImageModel.ReferralInboundId = model.ReferralInboundId;
            ImageModel.ReferralOutboundId = model.ReferralOutboundId;
            ImageModel.AccommodationApplicationId = model.AccommodationApplicationId;
            ImageModel.PatientInjuryId = model.PatientInjuryId;
        }

        private async Task TypeChanged()
        {
            // Called from the type combo and from OnParametersSetAsync.
            if (ImageModel == null)
                return;

            if (ImageModel.ImgTypeId != null)
            {
                // If this load fails or returns nothing, imageTags and imageTagLookups keep their
                // previous contents.
                var res = await LookupRepo.FullModel<ImgTagModel>(false);

                if (res.Success && res.Result.Any())
                {
                    //make sure we include the current tag since it may be inactive..
                    if (ImageModel.ImgTagId != null && res.Result.Find(x => x.ImgTagId == ImageModel.ImgTagId) == null)
                    {
                        ImgTagModel cur = (await LookupRepo.FullModel<ImgTagModel>(ImageModel.ImgTagId.Value)).Result;
                        res.Result.Add(cur);
                    }

                    // Keeps only the tags of the selected type, sorted by name for the combo.
                    imageTags = res.Result.FindAll(x => x.ImgTypeId == ImageModel.ImgTypeId).OrderBy(x => x.Name).ToList();
                    imageTagLookups = new LookupResult();
                    // Copies each tag's active flag, name, id and row version into a lookup item.
                    // A null Active counts as inactive.
                    imageTags.ForEach(t => imageTagLookups.Add(new LookupItemModel { Active = t.Active.GetValueOrDefault(), Description = t.Name, Id = t.ImgTagId, RowVersion = t.RowVersion }));
                }
            }
            else
            {
                // Clearing the type clears the tag. imageTagLookups keeps its old items, but the
                // Tag combo is read-only while no type is set.
                ImageModel.ImgTagId = null;
                imageTags?.Clear();
            }
        }

        private void TagChanged()
        {
            // Matches on ImgTagId; a cleared tag finds nothing and leaves PublishedToPortal
            // untouched.
            var imgTag = imageTags.FirstOrDefault(x => x.ImgTagId == ImageModel.ImgTagId);

            if (imgTag is not null)
            {
                ImageModel.PublishedToPortal = imgTag.PublishedToPortal;
            }
        }

        private void ReadDirectory(InputFileChangeEventArgs e)
        {
            // An empty or missing pick changes nothing and keeps the current list.
            if (e is null || e.FileCount <= 0)
                return;

            // Over the limit, for example 51 files, shows a warning, empties the list and clears
            // the image. Exactly 50 passes.
            if (e.FileCount > 50)
            {
                MsgSvc.ShowWarning("Can't upload more than 50 files at a time", "Warning");
                files.Clear();
                ClearImage();
                return;
            }

            // Same count as the check above, so every accepted file is taken.
            this.files = e.GetMultipleFiles(50).ToList();

            if (files.Any())
            {
                // Preselects the first file so indexing can start without a click.
                fileListGrid.SelectDataItem(files.First());
            }

            StateHasChanged();
        }


        private string GetMimeType(SupportedImageFormat? format)
        {
            // The enum name of the format is passed to ImageHelper to look up the MIME type.
            return format == null ? "" : ImageHelper.GetMimeType(format.ToString());
        }

        /// <summary>
        /// Save image from the indexing component
        /// </summary>
        /// <returns></returns>
        public async Task<RepoServiceResult<PatientImageModel>> Save()
        {
            // Set inside the ShowAndInvoke callback and read after it finishes.
            RepoServiceResult<PatientImageModel> updateRes = null;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                updateRes = await ImageRepo.Save(ImageModel);
            });

            if (!updateRes.Success)
            {
                // On failure the file list, selection and model stay as they are, so the user can
                // correct the entry and save again.
                return updateRes; //error message already displayed
            }

            MsgSvc.ShowSuccess("Image succesfully Indexed", "Success");


            //check to see if we need to create a task
            if (createTask)
            {
                // The task is built from the saved result's image and patient ids and credited to
                // the current user. It uses the tag chosen in the Task Tag combo.
                var newTask = new TaskModel()
                {
                    TaskType = TaskType.ImageIndexing,
                    PatientImageId = updateRes.Result.PatientImageId,
                    PatientId = updateRes.Result.PatientId,
                    Status = TaskStatus.New,//set to New
                    RequiresSignOff = false,
                    SystemGenerated = true,
                    CreatedByUserId = (await CurrentUserRepo.Get()).Result.Id,
                    TaskTagId = taskTagId
                };

                //Use dlg
                var parameters = new Dictionary<string, object>() { { "Task", newTask } };
                // The dialog returns the tasks it created. The success message appears only when
                // that list is not empty.
                var res = await DlgSvc.ShowDlg<ImageIndexingTaskDlg, List<TaskModel>>("Task Editor", parameters, ModalDlgSizes.Large);

                if (res?.Any() == true)
                {
                    MsgSvc.ShowSuccess("Task Created", "Success");
                }

            }

            // Taken before removal. For example, with [a, b, c] and b saved (index 1), the list
            // becomes [a, c] and c is selected. With c saved (index 2), the list becomes [a, b], 2
            // is not below the count, so b, the last file, is selected.
            int fileIndex = files.IndexOf(selectedBrowserFile);

            //remove current file
            files.Remove(selectedBrowserFile);

            //reset image model
            ImageModel.IndexingNote = "";
            await ClearImage();

            //select next file, if any
            if (files.Any())
            {
                fileListGrid.SelectDataItem(files.Count > fileIndex ? files[fileIndex] : files.Last());
            }

            StateHasChanged();

            return updateRes;
        }

        /// <summary>
        /// Removes the image from both the model and the viewer, then tells the parent.
        /// </summary>
        private async Task ClearImage()
        {
            ImageModel.ImageData = null;
            viewerRef.ClearViewer();
            await ImageModelChanged.InvokeAsync(ImageModel);
        }

        public async Task<string> GetBase64String()
        {
            // Returns what the viewer currently holds, including any edits.
            return await viewerRef.GetBase64String();
        }

        public void Dispose()
        {
            // Detaches the relay so the model, which may outlive this component, stops calling
            // back into it. Unsubscribing a handler that is not attached is harmless, so repeated
            // calls are fine.
            if (ImageModel != null)
            {
                ImageModel.PropertyChanged -= PropertyChanged; //validator may dispose twice browser behavior
            }
        }
    }
}
