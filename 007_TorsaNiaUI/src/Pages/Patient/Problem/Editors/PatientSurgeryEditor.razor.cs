/*
 * Builds a Blazor editing form for one patient surgery record in code, with no Razor markup.
 * OnInitializedAsync either loads the record by SurgeryId or starts a blank one. It also reads the
 * edit preference and the list of description suggestions, then calls SetupControl to link the
 * record to the cascaded patient and start change tracking. Each field writes straight into the
 * Surgery model through its TextChanged or DateChanged callback. The model's PropertyChanged
 * events report its Dirty flag to the parent through DirtyChanged. ResetData swaps in a blank
 * model and repeats the setup, and Dispose detaches the handler from whichever model is current.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors
{
    /// <summary>
    /// Also implements IDisposable so the PropertyChanged subscription made in SetupControl can be
    /// removed when the component is torn down.
    /// </summary>
    public class PatientSurgeryEditor : CyvirenComponentBase, IDisposable
    {
        [Inject] private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
        [Inject] private IPatientSurgeryRepo SurgeryRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        /// <summary>
        /// Supplied by an ancestor as a cascading value; SetupControl copies it into
        /// Surgery.PatientId on every setup, including after ResetData.
        /// </summary>
        [CascadingParameter(Name = "PatientId")] protected int? PatientId { get; set; }
        /// <summary>
        /// When this has a value, OnInitializedAsync loads that record; when null, the editor
        /// starts with a new blank model.
        /// </summary>
        [Parameter] public int? SurgeryId { get; set; }
        /// <summary>
        /// Declared as a parameter, but OnInitializedAsync and ResetData both overwrite it with the
        /// loaded or blank model.
        /// </summary>
        [Parameter] public PatientSurgeryModel Surgery { get; set; }
        [Parameter] public EventCallback<PatientSurgeryModel> SurgeryChanged {  get; set; }
        /// <summary>
        /// Receives the model's Dirty flag after setup and after every property change.
        /// </summary>
        [Parameter] public EventCallback<bool> DirtyChanged { get; set; }
        /// <summary>
        /// True when the edit preference allows it or the record is new, so a new record is always
        /// editable; it sets ReadOnly on every field except the two created-by fields, which are
        /// always read-only.
        /// </summary>
        private bool canEdit;
        /// <summary>
        /// Suggestion list for the description combo box; it is null until OnInitializedAsync has
        /// loaded it.
        /// </summary>
        private List<string> descriptions;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Renders nothing while Surgery is null, for example during the first render before
            // initialization has assigned a model when no parent supplied one.
            if (Surgery == null)
                return;

            // Sequence numbers are fixed literals per call site so Blazor's diff can match frames
            // between renders; they must not be computed or reused.
            builder.OpenComponent<DxFormLayout>(0);
            // On iPad the layout gets a class that removes the row margin; elsewhere the class is
            // empty.
            builder.AddComponentParameter(1, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(layout =>
            {
                // Description
                layout.OpenComponent<DxFormLayoutItem>(3);
                layout.AddComponentParameter(4, "Caption", CaptionFor(() => Surgery.Description));
                layout.AddComponentParameter(5, "ColSpanMd", 12);
                // The template's context argument is not used; each item reads Surgery directly.
                layout.AddComponentParameter(6, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<DxComboBox<string, string>>(7);
                    // Cast so the combo box receives its data as IEnumerable<string>.
                    item.AddComponentParameter(8, "Data", (IEnumerable<string>)descriptions);
                    item.AddComponentParameter(9, "InputCssClass", "description-input");
                    item.AddComponentParameter(10, "maxlength", "100");
                    // Free text is allowed, so a description need not come from the suggestion
                    // list.
                    item.AddComponentParameter(11, "AllowUserInput", true);
                    item.AddComponentParameter(12, "DropDownTriggerMode", DropDownTriggerMode.Input);
                    item.AddComponentParameter(13, "SearchMode", ListSearchMode.AutoSearch);
                    // Suggestions are filtered by substring, so typing any part of a description
                    // lists every suggestion that contains it.
                    item.AddComponentParameter(14, "SearchFilterCondition", ListSearchFilterCondition.Contains);
                    item.AddComponentParameter(15, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                    item.AddComponentParameter(16, "ReadOnly", !canEdit);
                    item.AddComponentParameter(17, "autocomplete", "nope");
                    item.AddComponentParameter(18, "Text", Surgery.Description);
                    // Each keystroke or selection is written straight into the model; nothing is
                    // buffered in the component.
                    item.AddComponentParameter(19, "TextChanged", EventCallback.Factory.Create<string>(this, value => { Surgery.Description = value; }));
                    // The expression identifies the bound property so the input can tie validation
                    // messages to that field.
                    item.AddComponentParameter(20, "TextExpression", (Expression<Func<string>>)(() => Surgery.Description));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(21, "\r\n\r\n        ");

                // Surgery date
                layout.OpenComponent<DxFormLayoutItem>(22);
                // SurgeryDate is a string property, so the date input binds Text and not a
                // DateTime.
                layout.AddComponentParameter(23, "Caption", CaptionFor(() => Surgery.SurgeryDate));
                layout.AddComponentParameter(24, "ColSpanMd", 12);
                layout.AddComponentParameter(25, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenDateInput>(26);
                    item.AddComponentParameter(27, "ReadOnly", !canEdit);
                    item.AddComponentParameter(28, "MaxLength", 100);
                    item.AddComponentParameter(29, "Text", Surgery.SurgeryDate);
                    item.AddComponentParameter(30, "TextChanged", EventCallback.Factory.Create<string>(this, value => { Surgery.SurgeryDate = value; }));
                    item.AddComponentParameter(31, "TextExpression", (Expression<Func<string>>)(() => Surgery.SurgeryDate));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(32, "\r\n\r\n        ");

                // Physician
                layout.OpenComponent<DxFormLayoutItem>(33);
                layout.AddComponentParameter(34, "Caption", CaptionFor(() => Surgery.Physician));
                layout.AddComponentParameter(35, "ColSpanMd", 12);
                layout.AddComponentParameter(36, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenTextBox>(37);
                    item.AddComponentParameter(38, "ReadOnly", !canEdit);
                    // OnInput pushes the value into the model on every keystroke rather than on
                    // blur, so DirtyChanged fires while the user types.
                    item.AddComponentParameter(39, "BindValueMode", BindValueMode.OnInput);
                    item.AddComponentParameter(40, "Text", Surgery.Physician);
                    item.AddComponentParameter(41, "TextChanged", EventCallback.Factory.Create<string>(this, value => { Surgery.Physician = value; }));
                    item.AddComponentParameter(42, "TextExpression", (Expression<Func<string>>)(() => Surgery.Physician));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(43, "\r\n        ");

                // Institution
                layout.OpenComponent<DxFormLayoutItem>(44);
                layout.AddComponentParameter(45, "Caption", CaptionFor(() => Surgery.Institution));
                layout.AddComponentParameter(46, "ColSpanMd", 12);
                layout.AddComponentParameter(47, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenTextBox>(48);
                    item.AddComponentParameter(49, "ReadOnly", !canEdit);
                    item.AddComponentParameter(50, "BindValueMode", BindValueMode.OnInput);
                    item.AddComponentParameter(51, "Text", Surgery.Institution);
                    item.AddComponentParameter(52, "TextChanged", EventCallback.Factory.Create<string>(this, value => { Surgery.Institution = value; }));
                    item.AddComponentParameter(53, "TextExpression", (Expression<Func<string>>)(() => Surgery.Institution));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(54, "\r\n\r\n        ");

                // Note
                layout.OpenComponent<DxFormLayoutGroup>(55);
                layout.AddComponentParameter(56, "Caption", "Note");
                layout.AddComponentParameter(57, "CssClass", "cyviren-layout-no-padding mt-2");
                layout.AddComponentParameter(58, "ChildContent", (RenderFragment)(group =>
                {
                    group.OpenComponent<DxFormLayoutItem>(59);
                    group.AddComponentParameter(60, "ColSpanXs", 12);
                    group.AddComponentParameter(61, "CssClass", "cyviren-layout-no-padding");
                    group.AddComponentParameter(62, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenMemo>(63);
                        item.AddComponentParameter(64, "Rows", 4);
                        item.AddComponentParameter(65, "ReadOnly", !canEdit);
                        item.AddComponentParameter(66, "BindValueMode", BindValueMode.OnInput);
                        item.AddComponentParameter(67, "Text", Surgery.Note);
                        item.AddComponentParameter(68, "TextChanged", EventCallback.Factory.Create<string>(this, value => { Surgery.Note = value; }));
                        item.AddComponentParameter(69, "TextExpression", (Expression<Func<string>>)(() => Surgery.Note));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(70, "\r\n\r\n        ");

                // Created by
                layout.OpenComponent<DxFormLayoutItem>(71);
                layout.AddComponentParameter(72, "Caption", CaptionFor(() => Surgery.CreateUser));
                // Created-by and created-on each take half the width on medium screens, so they
                // share one row.
                layout.AddComponentParameter(73, "ColSpanMd", 6);
                layout.AddComponentParameter(74, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenTextBox>(75);
                    // Always read-only whatever canEdit says; the TextChanged and TextExpression
                    // pair is still supplied to complete the binding.
                    item.AddComponentParameter(76, "ReadOnly", true);
                    item.AddComponentParameter(77, "Text", Surgery.CreateUser);
                    item.AddComponentParameter(78, "TextChanged", EventCallback.Factory.Create<string>(this, value => { Surgery.CreateUser = value; }));
                    item.AddComponentParameter(79, "TextExpression", (Expression<Func<string>>)(() => Surgery.CreateUser));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(80, "\r\n        ");

                // Created on
                layout.OpenComponent<DxFormLayoutItem>(81);
                layout.AddComponentParameter(82, "Caption", CaptionFor(() => Surgery.CreateDate));
                layout.AddComponentParameter(83, "ColSpanMd", 6);
                layout.AddComponentParameter(84, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenDateEdit>(85);
                    // Read-only like created-by, showing the stored creation timestamp.
                    item.AddComponentParameter(86, "ReadOnly", true);
                    item.AddComponentParameter(87, "Date", Surgery.CreateDate);
                    item.AddComponentParameter(88, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => { Surgery.CreateDate = value; }));
                    item.AddComponentParameter(89, "DateExpression", (Expression<Func<DateTime?>>)(() => Surgery.CreateDate));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // A record is fetched only when SurgeryId is set; otherwise a new model is
                // created.
                Surgery = SurgeryId.HasValue ? (await SurgeryRepo.Get((int) SurgeryId)).Result : new PatientSurgeryModel();
                PrefDictionary prefs = (await PrefRepo.Get(PrefName.PatientSurgeryEdit)).Result;
                // Must run after Surgery is assigned, because IsNew is read from it.
                canEdit = prefs.GetBoolPref(PrefName.PatientSurgeryEdit) || Surgery.IsNew;
                // Loaded on every initialization, whether or not the record is new.
                descriptions = (await SurgeryRepo.GetDescriptions()).Result;
            });
            // Runs after the processing wrapper has finished, so Surgery is no longer null here.
            await SetupControl();
        }

        /// <summary>
        /// Replaces the record with a new blank model and repeats setup; canEdit and descriptions
        /// keep the values loaded at initialization.
        /// </summary>
        public async Task ResetData()
        {
            Surgery = new PatientSurgeryModel();
            await SetupControl();
        }

        /// <summary>
        /// Requires Surgery to be non-null; it is called only after Surgery has been assigned.
        /// </summary>
        private async Task SetupControl()
        {
            // Add references to the containing subject model
            Surgery.PatientId = PatientId;
            // Dispose removes this subscription from the current model.
            Surgery.PropertyChanged += PropertyChanged;
            Surgery.AcceptChanges();
            // Reports the starting dirty state, so the parent's view resets when a record is
            // loaded or reset.
            await DirtyChanged.InvokeAsync(Surgery.Dirty);
            // The class name matches the InputCssClass given to the description combo box, so the
            // description field is selected first.
            await SelectByClassName("description-input");
            // Forces a render so the form shows the newly assigned model.
            StateHasChanged();
        }

        /// <summary>
        /// Forwards the current Dirty flag on every property change, so the parent learns at once
        /// when an edit makes the record dirty or clean again.
        /// </summary>
        private async void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            await DirtyChanged.InvokeAsync(Surgery.Dirty);
        }

        public void Dispose()
        {
            // Surgery can still be null if the component is disposed before initialization
            // assigned a model.
            if (Surgery != null)
                Surgery.PropertyChanged -= PropertyChanged;
        }

    }
}
