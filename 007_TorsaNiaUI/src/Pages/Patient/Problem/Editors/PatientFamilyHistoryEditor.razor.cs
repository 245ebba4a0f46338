/*
 * Renders and edits one patient family-history record: a description combo box, a date input, a
 * relations tag box, a note memo, and the creator name and date shown read-only. Every input
 * writes straight into the FamilyHistory model. OnInitializedAsync loads the record or creates a
 * new one, decides whether editing is allowed, and loads the relation and description lists.
 * SetupControl then prepares the model and reports its Dirty flag to the parent. Relations are
 * kept twice: as a list for the tag box and as a ", "-joined string on the model, and
 * RelationsChanged keeps the two in step.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Util;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Problem.Editors
{
    public class PatientFamilyHistoryEditor : CyvirenComponentBase, IDisposable
    {
        /// <summary>
        /// True when the edit preference allows it or the record is new; it sets ReadOnly on the
        /// four editable inputs.
        /// </summary>
        private bool canEdit;
        /// <summary>
        /// Suggestions for the description combo box; AllowUserInput lets the text differ from
        /// every entry.
        /// </summary>
        private List<string> descriptions;
        /// <summary>
        /// Tag box selection mirroring FamilyHistory.Relations; stays null until a loaded record
        /// has relations or the user changes tags, hence the null-conditional Clear in
        /// SetupControl.
        /// </summary>
        private List<string> selectedRelations;
        /// <summary>
        /// Description texts of the Relation lookup; AllowCustomTags also accepts entries outside
        /// this list.
        /// </summary>
        private List<string> relations;

        [Inject]
        private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }

        [Inject]
        private IPatientFamilyHistoryRepo FamilyHistoryRepo { get; set; }

        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        /// <summary>
        /// Copied onto the model in SetupControl, so a new record carries the current patient.
        /// </summary>
        [CascadingParameter(Name = "PatientId")]
        protected int? PatientId { get; set; }

        /// <summary>
        /// When set, the record is fetched by id; when null, a blank model is created. Either way,
        /// the FamilyHistory parameter is replaced during initialization.
        /// </summary>
        [Parameter]
        public int? FamilyHistoryId { get; set; }

        [Parameter]
        public PatientFamilyHistoryModel FamilyHistory { get; set; }

        /// <summary>
        /// Raised only from RelationsChanged; text, date and note edits do not invoke it.
        /// </summary>
        [Parameter]
        public EventCallback<PatientFamilyHistoryModel> FamilyHistoryChanged { get; set; }

        /// <summary>
        /// Receives FamilyHistory.Dirty once after each setup and again on every PropertyChanged
        /// from the model.
        /// </summary>
        [Parameter]
        public EventCallback<bool> DirtyChanged { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The first render can happen while OnInitializedAsync is still awaiting, before the
            // model exists, so nothing is drawn until then.
            if (FamilyHistory == null)
            {
                return;
            }

            // Sequence numbers are fixed per source position so Blazor's diffing can match
            // elements between renders; keep them constant and increasing when editing.
            builder.OpenComponent<DxFormLayout>(0);
            // On iPad the layout gets the row-margin-0 class; elsewhere the class is empty.
            builder.AddComponentParameter(1, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutItem>(3);
                layout.AddComponentParameter(4, "Caption", CaptionFor<string>(() => FamilyHistory.Description));
                layout.AddComponentParameter(5, "ColSpanMd", 12);
                // The template ignores its context argument and only builds the editor into the
                // item builder.
                layout.AddAttribute(6, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<DxComboBox<string, string>>(7);
                    item.AddComponentParameter(8, "Data", (IEnumerable<string>)descriptions);
                    // This class is also the selector passed to SelectByClassName in SetupControl,
                    // which moves focus to this input; change both together.
                    item.AddComponentParameter(9, "InputCssClass", "description-input");
                    item.AddComponentParameter(10, "maxlength", "100");
                    item.AddComponentParameter(11, "AllowUserInput", true);
                    item.AddComponentParameter(12, "DropDownTriggerMode", DropDownTriggerMode.Input);
                    item.AddComponentParameter(13, "SearchMode", ListSearchMode.AutoSearch);
                    item.AddComponentParameter(14, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                    item.AddComponentParameter(15, "ReadOnly", !canEdit);
                    item.AddComponentParameter(16, "autocomplete", "nope");
                    item.AddComponentParameter(17, "Text", FamilyHistory.Description);
                    // The edit is stored directly on the model. Dirty reporting relies on the
                    // model's PropertyChanged event, not on this callback.
                    item.AddComponentParameter(18, "TextChanged", EventCallback.Factory.Create<string>(this, (string value) => { FamilyHistory.Description = value; }));
                    // The expression tells the editor which model field it is bound to.
                    item.AddComponentParameter(19, "TextExpression", (Expression<Func<string>>)(() => FamilyHistory.Description));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(21);
                layout.AddComponentParameter(22, "Caption", CaptionFor<string>(() => FamilyHistory.FamilyHistoryDate));
                layout.AddComponentParameter(23, "ColSpanMd", 12);
                layout.AddAttribute(24, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenDateInput>(25);
                    item.AddComponentParameter(26, "ReadOnly", !canEdit);
                    item.AddComponentParameter(27, "MaxLength", 100);
                    item.AddComponentParameter(28, "Text", FamilyHistory.FamilyHistoryDate);
                    item.AddComponentParameter(29, "TextChanged", EventCallback.Factory.Create<string>(this, (string value) => { FamilyHistory.FamilyHistoryDate = value; }));
                    item.AddComponentParameter(30, "TextExpression", (Expression<Func<string>>)(() => FamilyHistory.FamilyHistoryDate));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(32);
                layout.AddComponentParameter(33, "Caption", CaptionFor<string>(() => FamilyHistory.Relations));
                layout.AddComponentParameter(34, "ColSpanXs", 12);
                layout.AddAttribute(35, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<DxTagBox<string, string>>(36);
                    item.AddComponentParameter(37, "Data", (IEnumerable<string>)relations);
                    item.AddComponentParameter(38, "AllowCustomTags", true);
                    item.AddComponentParameter(39, "Tags", (IEnumerable<string>)selectedRelations);
                    item.AddComponentParameter(40, "TagsExpression", (Expression<Func<IEnumerable<string>>>)(() => selectedRelations));
                    // The tag values are copied into a new list, which becomes selectedRelations
                    // and is joined into the model string.
                    item.AddComponentParameter(41, "TagsChanged", EventCallback.Factory.Create<IEnumerable<string>>(this, (IEnumerable<string> values) => RelationsChanged(values.ToList())));
                    // With the clear button hidden, tags can only be removed one at a time.
                    item.AddComponentParameter(42, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Never);
                    item.AddComponentParameter(43, "DropDownWidthMode", DropDownWidthMode.EditorWidth);
                    item.AddComponentParameter(44, "SearchMode", ListSearchMode.AutoSearch);
                    item.AddComponentParameter(45, "NullText", "Select Relation(s)");
                    item.AddComponentParameter(46, "ReadOnly", !canEdit);
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutGroup>(48);
                layout.AddComponentParameter(49, "Caption", "Note");
                layout.AddComponentParameter(50, "CssClass", "cyviren-layout-no-padding mt-2");
                layout.AddAttribute(51, "ChildContent", (RenderFragment)(group =>
                {
                    group.OpenComponent<DxFormLayoutItem>(52);
                    group.AddComponentParameter(53, "ColSpanXs", 12);
                    group.AddComponentParameter(54, "CssClass", "cyviren-layout-no-padding");
                    group.AddAttribute(55, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenComponent<CyvirenMemo>(56);
                        item.AddComponentParameter(57, "Rows", 4);
                        item.AddComponentParameter(58, "ReadOnly", !canEdit);
                        item.AddComponentParameter(59, "BindValueMode", BindValueMode.OnInput);
                        item.AddComponentParameter(60, "Text", FamilyHistory.Note);
                        item.AddComponentParameter(61, "TextChanged", EventCallback.Factory.Create<string>(this, (string value) => { FamilyHistory.Note = value; }));
                        item.AddComponentParameter(62, "TextExpression", (Expression<Func<string>>)(() => FamilyHistory.Note));
                        item.CloseComponent();
                    }));
                    group.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(64);
                layout.AddComponentParameter(65, "Caption", CaptionFor<string>(() => FamilyHistory.CreateUser));
                layout.AddComponentParameter(66, "ColSpanMd", 6);
                layout.AddAttribute(67, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenTextBox>(68);
                    // The creator fields are always read-only, whatever canEdit is. Their change
                    // callbacks only complete the two-way binding.
                    item.AddComponentParameter(69, "ReadOnly", true);
                    item.AddComponentParameter(70, "Text", FamilyHistory.CreateUser);
                    item.AddComponentParameter(71, "TextChanged", EventCallback.Factory.Create<string>(this, (string value) => { FamilyHistory.CreateUser = value; }));
                    item.AddComponentParameter(72, "TextExpression", (Expression<Func<string>>)(() => FamilyHistory.CreateUser));
                    item.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<DxFormLayoutItem>(74);
                layout.AddComponentParameter(75, "Caption", CaptionFor<DateTime?>(() => FamilyHistory.CreateDate));
                layout.AddComponentParameter(76, "ColSpanMd", 6);
                layout.AddAttribute(77, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.OpenComponent<CyvirenDateEdit>(78);
                    item.AddComponentParameter(79, "ReadOnly", true);
                    item.AddComponentParameter(80, "Date", FamilyHistory.CreateDate);
                    item.AddComponentParameter(81, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, (DateTime? value) => { FamilyHistory.CreateDate = value; }));
                    item.AddComponentParameter(82, "DateExpression", (Expression<Func<DateTime?>>)(() => FamilyHistory.CreateDate));
                    item.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // All loads are passed to ProcessingSvc.ShowAndInvoke as one delegate. FamilyHistory
            // is assigned inside it, before canEdit reads IsNew.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Result is a property of the repository's response object, not a blocking wait;
                // the call itself is awaited.
                FamilyHistory = FamilyHistoryId.HasValue ? (await FamilyHistoryRepo.Get((int)FamilyHistoryId)).Result : new PatientFamilyHistoryModel();
                // For example, with the preference false, a new record is editable but an existing
                // one is read-only. With the preference true, both are editable.
                canEdit = (await PrefRepo.Get(PrefName.PatientFamilyHistoryEdit)).Result.GetBoolPref(PrefName.PatientFamilyHistoryEdit) || FamilyHistory.IsNew;
                var result = await LookupRepo.Get(LookupArg.Make(LookupName.Relation));
                relations = result.Result.Select(x => x.Description).ToList();
                descriptions = (await FamilyHistoryRepo.GetDescriptions()).Result;
            });
            // SetupControl runs before the relations are split because it clears
            // selectedRelations; reversing the order would empty the freshly loaded tags.
            await SetupControl();
            if (!String.IsNullOrEmpty(FamilyHistory.Relations))
            {
                // Splits on the same ", " separator that RelationsChanged joins with, e.g.
                // "Mother, Sister" becomes ["Mother", "Sister"].
                selectedRelations = FamilyHistory.Relations.Split(", ").ToList();
            }
        }

        /// <summary>
        /// Stores the list for the tag box, rebuilds the model string, then notifies the parent
        /// with the same model instance. For example, ["Mother", "Sister"] becomes "Mother,
        /// Sister", and an empty list gives "".
        /// </summary>
        private async Task RelationsChanged(List<string> values)
        {
            selectedRelations = values;
            FamilyHistory.Relations = string.Join(", ", values);
            await FamilyHistoryChanged.InvokeAsync(FamilyHistory);
        }
        /// <summary>
        /// Replaces the model with a blank instance and reruns the setup. This resets the patient
        /// id, the tags, the handler, the dirty report and the focus; canEdit and the loaded lists
        /// are kept.
        /// </summary>
        public async Task ResetData()
        {
            FamilyHistory = new PatientFamilyHistoryModel();
            await SetupControl();
        }
        private async Task SetupControl()
        {
            // The patient id is assigned before AcceptChanges and before Dirty is reported to the
            // parent.
            FamilyHistory.PatientId = PatientId;
            selectedRelations?.Clear();
            // Subscribed on each call, against whichever model instance is current.
            FamilyHistory.PropertyChanged += PropertyChanged;
            FamilyHistory.AcceptChanges();
            // Reports the flag as it stands right after AcceptChanges.
            await DirtyChanged.InvokeAsync(FamilyHistory.Dirty);
            await SelectByClassName("description-input");
            // Requests a re-render so the new or reset model appears in the form.
            StateHasChanged();
        }

        /// <summary>
        /// async void is required to match the PropertyChangedEventHandler signature; every
        /// property change re-sends the whole Dirty flag.
        /// </summary>
        private async void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            await DirtyChanged.InvokeAsync(FamilyHistory.Dirty);
        }

        /// <summary>
        /// Detaches the handler from the model held at disposal time; skips the step when no model
        /// was ever assigned.
        /// </summary>
        public void Dispose()
        {   
            if (FamilyHistory != null)
            {
                FamilyHistory.PropertyChanged -= PropertyChanged;
            }
        }
    }
}
