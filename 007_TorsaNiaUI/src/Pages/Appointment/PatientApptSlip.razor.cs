/*
 * Renders a dialog form for viewing and editing one patient appointment inside an OkCancelChrome,
 * with the whole layout built in code through RenderTreeBuilder. On initialization it loads the
 * appointment if only an id was given. It then loads lookups, providers of record, the current
 * user's resource/division list and two preferences, and runs the provider setup that pulls in
 * appointment types, reasons, instructions and duration. Editor callbacks write straight into
 * ApptModel, while provider, type and reason changes chain through PatApptSvc so that the main
 * resource, type, instructions and duration stay consistent. The primary provider is tracked in
 * selectedDivAccessId and kept out of DivisionAccessIds while editing, then merged back just
 * before saving. Dispose detaches the model's PropertyChanged handler that initialization
 * attached.
 */
#nullable disable
#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Appointment
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net.Http;
    using System.Threading.Tasks;
    using DevExpress.Blazor;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Routing;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Web.Virtualization;
    using Microsoft.AspNetCore.WebUtilities;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Logging;
    using Microsoft.JSInterop;
    using TorsaNia.UI;
    using TorsaNia.UI.Code.Appointments;
    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Controls.Editors;
    using TorsaNia.UI.Code.Data;
    using TorsaNia.UI.Code.Data.Appointment;
    using TorsaNia.UI.Code.Data.Lookup;
    using TorsaNia.UI.Code.Data.Prefs;
    using TorsaNia.UI.Code.Data.User;
    using TorsaNia.UI.Code.Messages;
    using TorsaNia.UI.Code.Util;
    using TorsaNia.UI.Pages.Patient.Plan;
    using TorsaNia.UI.Shared.Dialogs;

    /// <summary>
    /// Implements IDisposable only so the PropertyChanged subscription made in OnInitializedAsync
    /// can be removed when the dialog goes away.
    /// </summary>
    public class PatientApptSlip : DialogComponentBase, IDisposable
    {
        /// <summary>
        /// DivisionAccessId of the row chosen in the Provider combo. It is held outside ApptModel
        /// so the Other(s) tag box can leave the primary out of its values. It also scopes the
        /// reason list in GetApptReasons. It stays null until InitialProviderSetup finds an access
        /// row or the user picks a provider.
        /// </summary>
        private int? selectedDivAccessId = null;
        /// <summary>
        /// Holds the text returned whenever the appointment type is set, including on a clear. It
        /// is shown only in the read-only Scheduling Instructions memo.
        /// </summary>
        private string schedInstructions = null;
        /// <summary>
        /// Filled by the component reference capture after the chrome renders. OkClicked uses it to
        /// hand the saved appointment back.
        /// </summary>
        private OkCancelChrome okCancelChrome;

        [Parameter] public List<int> PatientIds { get; set; }
        /// <summary>
        /// Used only when no ApptModel is passed in. OnInitializedAsync then loads the appointment
        /// by this id.
        /// </summary>
        [Parameter] public int? AppointmentId { get; set; }
        /// <summary>
        /// The form edits this instance in place. If the parent supplies it, nothing is fetched by
        /// id, and the parent sees every edit even when the dialog is cancelled.
        /// </summary>
        [Parameter] public PatientApptModel ApptModel { get; set; }

        /// <summary>
        /// Starts true, so the form renders locked until preferences are read. This matters because
        /// a model passed in by the parent renders while loading is still awaiting.
        /// </summary>
        private bool readOnly = true;
        /// <summary>
        /// Full access list for the current user, sorted by DisplayNameWithDiv and then
        /// DivisionName. Providers and OtherProviders are both derived from it.
        /// </summary>
        private List<UserResourceDivAccessViewModel> UserResourceDivs { get; set; } = new();
        /// <summary>
        /// Every provider of record, active and inactive. DisplayedPORs is filtered from this list
        /// each time the main resource changes.
        /// </summary>
        private List<ProviderViewModel> AllPORs { get; set; } = new();
        private List<ProviderViewModel> DisplayedPORs { get; set; } = new();
        /// <summary>
        /// Only the rows flagged IsUser, so the Provider combo offers people and not other
        /// resources.
        /// </summary>
        private List<UserResourceDivAccessViewModel> Providers { get; set; } = new();
        /// <summary>
        /// Everything except the selected primary. Until a primary is chosen, this is the same list
        /// instance as UserResourceDivs.
        /// </summary>
        private List<UserResourceDivAccessViewModel> OtherProviders { get; set; } = new();
        /// <summary>
        /// Reloaded from PatApptSvc after each provider change. ReasonsChanged only auto-picks a
        /// type that appears in this list.
        /// </summary>
        private List<AppointmentTypeModel> ApptTypes { get; set; } = new();
        /// <summary>
        /// Active reasons for the selected division access, with any inactive reasons already on
        /// the appointment appended so their descriptions still show.
        /// </summary>
        private List<ReasonForAppointmentModel> ApptReasons { get; set; } = new();
        /// <summary>
        /// Stays null until initialization loads it. While it is null, the Cancel Reason and
        /// appointment lookup items are not rendered at all.
        /// </summary>
        private LookupsResult lookups;
        /// <summary>
        /// Caption for the appointment lookup item, read from a preference. A null or empty value
        /// hides that item.
        /// </summary>
        private string apptLookupLabel;
        /// <summary>
        /// False while OnInitializedAsync runs and true afterwards. SetDuration and
        /// ProviderSetMainSchedulingResourceChanged use it to tell load-time setup apart from user
        /// edits, so an existing appointment keeps its stored end time on open.
        /// </summary>
        private bool initialized;

        [Inject]
        private MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }

        [Inject]
        private AppointmentSvc ApptSvc { get; set; }

        [Inject]
        private IUserResourceDivAccessViewRepo UserResourceDivAccessViewRepo { get; set; }

        [Inject]
        private IAppointmentTypeRepo ApptTypeRepo { get; set; }

        [Inject]
        private IAppointmentRepo ApptRepo { get; set; }

        [Inject]
        private IUserResourceDivAccessViewRepo UserResourceRepo { get; set; }

        [Inject]
        private IPatientApptRepo PatientApptRepo { get; set; }

        [Inject]
        private IProviderViewRepo ProviderViewRepo { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; }

        [Inject]
        private PatApptSvc PatApptSvc { get; set; }
        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        #region Layout

        /// <summary>
        /// Each sequence number must stay tied to the same source position on every render so that
        /// Blazor's diffing can match frames. Any new item needs its own fixed number, not a
        /// computed one.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Defines the classes used further down. The other and resource groups fill their
            // height, the lookup caption is cut to 6.5rem and expands on hover to match the
            // text-elide class, and appt-slip-group gets left padding at widths of 992px and up.
            builder.AddMarkupContent(0, "<style>\r\n    .other-group > dxbl-group-control,\r\n    .resource-group > dxbl-group-control {\r\n        height: 100%;\r\n    }\r\n\r\n    .appt-lookup-caption {\r\n        max-width: 6.5rem;\r\n    }\r\n\r\n        .appt-lookup-caption:hover {\r\n            max-width: unset !important;\r\n            width: auto !important;\r\n            overflow: visible !important;\r\n            position: relative !important;\r\n            background-color: white !important;\r\n            box-shadow: 0 0 2px 0 black !important;\r\n            border-radius: 1px !important;\r\n        }\r\n\r\n    @media(min-width: 992px) {\r\n        .appt-slip-group {\r\n            padding-left: .5em;\r\n        }\r\n    }\r\n</style>\r\n\r\n");

            builder.OpenComponent<OkCancelChrome>(1);
            builder.AddAttribute(2, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            // OK is enabled only when the model reports unsaved changes and the form is editable.
            // A null model yields false through the "?. == true" pattern.
            builder.AddAttribute(3, "EnableOkButton", ApptModel?.Dirty == true && !readOnly);
            // Uses the same condition as the OK button, so cancelling asks for confirmation only
            // when there are edits that could be lost.
            builder.AddAttribute(4, "ConfirmCancel", ApptModel?.Dirty == true && !readOnly);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(chrome =>
            {
                // ApptModel is null when no id was given or the appointment was not found. The
                // chrome then renders with an empty body and a disabled OK button.
                if (ApptModel == null)
                {
                    return;
                }
                chrome.OpenComponent<DxFormLayout>(6);
                chrome.AddAttribute(7, "ItemCaptionAlignment", ItemCaptionAlignment.None);
                chrome.AddAttribute(8, "CssClass", DeviceDetectionSvc.IsIPad ? "row-margin-0" : "");
                chrome.AddAttribute(9, "ChildContent", (RenderFragment)(layout =>
                {
                    // Appointment Information
                    layout.OpenComponent<DxFormLayoutGroup>(10);
                    layout.AddAttribute(11, "Caption", "Appointment Information");
                    layout.AddAttribute(12, "ColSpanLg", 6);
                    layout.AddAttribute(13, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(14);
                        group.AddAttribute(15, "ColSpanSm", 12);
                        group.AddAttribute(16, "Caption", "Reasons");
                        // A change in the selection goes through ReasonsChanged rather than a
                        // plain assignment, because adding a reason can auto-select an appointment
                        // type.
                        group.AddAttribute(17, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<DxTagBox<ReasonForAppointmentModel, int>>(18);
                            editor.AddAttribute(19, "Data", ApptReasons);
                            editor.AddAttribute(20, "CssClass", "reasons-tagbox");
                            editor.AddAttribute(21, "ValueFieldName", "ReasonForAppointmentId");
                            editor.AddAttribute(22, "TextFieldName", "Description");
                            editor.AddAttribute(23, "SearchMode", ListSearchMode.AutoSearch);
                            editor.AddAttribute(24, "ReadOnly", readOnly);
                            editor.AddAttribute(25, "NullText", "Select Reason(s)");
                            editor.AddAttribute(26, "Values", (IEnumerable<int>)ApptModel.ReasonForAppointmentIds);
                            editor.AddAttribute(27, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<int>>(this, values => ReasonsChanged(values.ToList())));
                            editor.AddAttribute(28, "ValuesExpression", (Expression<Func<IEnumerable<int>>>)(() => ApptModel.ReasonForAppointmentIds));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(30);
                        group.AddAttribute(31, "Caption", "Appt. Type");
                        group.AddAttribute(32, "ColSpanMd", 12);
                        group.AddAttribute(33, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            // Both picking a type and clearing it, which passes null, go through
                            // SetApptType. That refreshes the scheduling instructions and may
                            // recompute the duration.
                            editor.OpenComponent<DxComboBox<AppointmentTypeModel, int?>>(34);
                            editor.AddAttribute(35, "Data", ApptTypes);
                            editor.AddAttribute(36, "ValueFieldName", "AppointmentTypeId");
                            editor.AddAttribute(37, "TextFieldName", "Name");
                            editor.AddAttribute(38, "Value", ApptModel.AppointmentTypeId);
                            editor.AddAttribute(39, "ValueExpression", (Expression<Func<int?>>)(() => ApptModel.AppointmentTypeId));
                            editor.AddAttribute(40, "ValueChanged", EventCallback.Factory.Create<int?>(this, SetApptType));
                            editor.AddAttribute(41, "DropDownTriggerMode", DropDownTriggerMode.Input);
                            editor.AddAttribute(42, "SearchMode", ListSearchMode.AutoSearch);
                            editor.AddAttribute(43, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                            editor.AddAttribute(44, "ReadOnly", readOnly);
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(46);
                        group.AddAttribute(47, "Caption", "Date");
                        group.AddAttribute(48, "ColSpanXl", 6);
                        group.AddAttribute(49, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<CyvirenDateEdit>(50);
                            // Besides the global lock, the date is read-only for a new appointment
                            // that has a recurrence pattern, because RecurrenceChanged copies the
                            // pattern's start date into StartDate.
                            editor.AddAttribute(51, "ReadOnly", readOnly || ApptModel.IsNew && ApptModel.RecurrencePattern != null);
                            editor.AddAttribute(52, "Date", ApptModel.StartDate);
                            // The Date editor and the Start Time editor below both write
                            // StartDate, so they edit one shared value.
                            editor.AddAttribute(53, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => ApptModel.StartDate = value));
                            editor.AddAttribute(54, "DateExpression", (Expression<Func<DateTime?>>)(() => ApptModel.StartDate));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(56);
                        group.AddAttribute(57, "Caption", "Length");
                        group.AddAttribute(58, "ColSpanXl", 6);
                        group.AddAttribute(59, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            // Steps by 5 and cannot go below 0. For example, one step up from 30
                            // gives 35.
                            editor.OpenComponent<DxSpinEdit<int?>>(60);
                            editor.AddAttribute(61, "Increment", (int?)5);
                            editor.AddAttribute(62, "MinValue", (int?)0);
                            editor.AddAttribute(63, "ReadOnly", readOnly);
                            editor.AddAttribute(64, "Value", ApptModel.Length);
                            editor.AddAttribute(65, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => ApptModel.Length = value));
                            editor.AddAttribute(66, "ValueExpression", (Expression<Func<int?>>)(() => ApptModel.Length));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(68);
                        group.AddAttribute(69, "Caption", "Start Time");
                        group.AddAttribute(70, "ColSpanXl", 6);
                        // Starts a new row so that Start Time and End Time sit side by side
                        // beneath Date and Length.
                        group.AddAttribute(71, "BeginRow", true);
                        group.AddAttribute(72, "ChildContent", (RenderFragment<object>)(context => editor =>
                            AddTimeEdit(editor, ApptModel.StartDate, () => ApptModel.StartDate,
                                EventCallback.Factory.Create<DateTime?>(this, value => ApptModel.StartDate = value))));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(81);
                        group.AddAttribute(82, "Caption", "End Time");
                        group.AddAttribute(83, "ColSpanXl", 6);
                        group.AddAttribute(84, "ChildContent", (RenderFragment<object>)(context => editor =>
                            AddTimeEdit(editor, ApptModel.EndDate, () => ApptModel.EndDate,
                                EventCallback.Factory.Create<DateTime?>(this, value => ApptModel.EndDate = value))));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(93);
                        group.AddAttribute(94, "Caption", "Appt. Tag");
                        group.AddAttribute(95, "ColSpanXl", 8);
                        group.AddAttribute(96, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            // Binds tag id, tag name and location id in both directions, so the
                            // tag control can change the appointment's location as well as its
                            // tag.
                            editor.OpenComponent<AppointmentTagListControl>(97);
                            editor.AddAttribute(98, "ReadOnly", readOnly);
                            editor.AddAttribute(99, "ApptTagId", ApptModel.AppointmentTagId);
                            editor.AddAttribute(100, "ApptTagIdChanged", EventCallback.Factory.Create<int?>(this, value => ApptModel.AppointmentTagId = value));
                            editor.AddAttribute(101, "ApptTagName", ApptModel.AppointmentTagName);
                            editor.AddAttribute(102, "ApptTagNameChanged", EventCallback.Factory.Create<string>(this, value => ApptModel.AppointmentTagName = value));
                            editor.AddAttribute(103, "LocationId", ApptModel.LocationId);
                            editor.AddAttribute(104, "LocationIdChanged", EventCallback.Factory.Create<int?>(this, value => ApptModel.LocationId = value));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(106);
                        group.AddAttribute(107, "Caption", "Walk In");
                        group.AddAttribute(108, "ColSpanXl", 4);
                        group.AddAttribute(109, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<CyvirenCheckBox<bool?>>(110);
                            // The value type is bool?, but users cannot click back to the
                            // indeterminate state. An unset value can only become true or false.
                            editor.AddAttribute(111, "AllowIndeterminateStateByClick", false);
                            // The check box is locked through Enabled, unlike the other editors,
                            // which use ReadOnly.
                            editor.AddAttribute(112, "Enabled", !readOnly);
                            editor.AddAttribute(113, "Checked", ApptModel.WalkIn);
                            editor.AddAttribute(114, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => ApptModel.WalkIn = value));
                            editor.AddAttribute(115, "CheckedExpression", (Expression<Func<bool?>>)(() => ApptModel.WalkIn));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // Resources & Recurrence
                    layout.OpenComponent<DxFormLayoutGroup>(117);
                    layout.AddAttribute(118, "Caption", "Resources & Recurrence");
                    layout.AddAttribute(119, "CssClass", "appt-slip-group resource-group");
                    layout.AddAttribute(120, "ColSpanLg", 6);
                    layout.AddAttribute(121, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(122);
                        group.AddAttribute(123, "Caption", "Provider");
                        group.AddAttribute(124, "ColSpanLg", 12);
                        group.AddAttribute(125, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            // The value is the component field selectedDivAccessId, not a model
                            // property. Every change, including a clear, goes through
                            // PrimaryProviderChanged, which rebuilds the Other(s) list, types and
                            // reasons.
                            editor.OpenComponent<DxComboBox<UserResourceDivAccessViewModel, int?>>(126);
                            editor.AddAttribute(127, "Data", Providers);
                            editor.AddAttribute(128, "ValueFieldName", "DivisionAccessId");
                            editor.AddAttribute(129, "TextFieldName", "DisplayNameWithDiv");
                            editor.AddAttribute(130, "Value", selectedDivAccessId);
                            editor.AddAttribute(131, "ValueExpression", (Expression<Func<int?>>)(() => selectedDivAccessId));
                            editor.AddAttribute(132, "ValueChanged", EventCallback.Factory.Create<int?>(this, PrimaryProviderChanged));
                            editor.AddAttribute(133, "DropDownTriggerMode", DropDownTriggerMode.Input);
                            editor.AddAttribute(134, "SearchMode", ListSearchMode.AutoSearch);
                            editor.AddAttribute(135, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                            editor.AddAttribute(136, "ReadOnly", readOnly);
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(138);
                        group.AddAttribute(139, "Caption", "POR");
                        group.AddAttribute(140, "ColSpanLg", 12);
                        group.AddAttribute(141, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            // Lists DisplayedPORs, so an inactive provider of record stays
                            // selectable only while it is the one on the appointment.
                            editor.OpenComponent<DxComboBox<ProviderViewModel, int?>>(142);
                            editor.AddAttribute(143, "Data", DisplayedPORs);
                            editor.AddAttribute(144, "ValueFieldName", "DravivelUserId");
                            editor.AddAttribute(145, "TextFieldName", "DisplayName");
                            editor.AddAttribute(146, "DropDownTriggerMode", DropDownTriggerMode.Input);
                            editor.AddAttribute(147, "SearchMode", ListSearchMode.AutoSearch);
                            editor.AddAttribute(148, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                            editor.AddAttribute(149, "ReadOnly", readOnly);
                            editor.AddAttribute(150, "Value", ApptModel.ProviderOfRecordId);
                            editor.AddAttribute(151, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => ApptModel.ProviderOfRecordId = value));
                            editor.AddAttribute(152, "ValueExpression", (Expression<Func<int?>>)(() => ApptModel.ProviderOfRecordId));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(154);
                        group.AddAttribute(155, "Caption", "Other(s)");
                        group.AddAttribute(156, "ColSpanLg", 12);
                        group.AddAttribute(157, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            // Its data excludes the selected primary, and its values are
                            // ApptModel.DivisionAccessIds with the primary removed by
                            // BuildDivAccessList(true).
                            editor.OpenComponent<DxTagBox<UserResourceDivAccessViewModel, int>>(158);
                            editor.AddAttribute(159, "Data", OtherProviders);
                            editor.AddAttribute(160, "ValueFieldName", "DivisionAccessId");
                            editor.AddAttribute(161, "TextFieldName", "DisplayNameWithDiv");
                            editor.AddAttribute(162, "Values", (IEnumerable<int>)ApptModel.DivisionAccessIds);
                            editor.AddAttribute(163, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<int>>(this, values => OthersChanged(values.ToList())));
                            editor.AddAttribute(164, "ValuesExpression", (Expression<Func<IEnumerable<int>>>)(() => ApptModel.DivisionAccessIds));
                            editor.AddAttribute(165, "SearchMode", ListSearchMode.AutoSearch);
                            editor.AddAttribute(166, "ReadOnly", readOnly);
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(168);
                        group.AddAttribute(169, "Caption", "Recurrence");
                        group.AddAttribute(170, "ColSpanLg", 12);
                        group.AddAttribute(171, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<RecurrencePatternControl>(172);
                            // The recurrence control receives the model as IAppointmentModel. Its
                            // changes come back through RecurrenceChanged, which can also move
                            // StartDate.
                            editor.AddAttribute(173, "ApptModel", (IAppointmentModel)ApptModel);
                            editor.AddAttribute(174, "RecurrenceChanged", EventCallback.Factory.Create<RecurrencePatternModel>(this, RecurrenceChanged));
                            editor.AddAttribute(175, "ReadOnly", readOnly);
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // Other
                    layout.OpenComponent<DxFormLayoutGroup>(177);
                    layout.AddAttribute(178, "Caption", "Other");
                    layout.AddAttribute(179, "CssClass", "other-group");
                    layout.AddAttribute(180, "ColSpanLg", 4);
                    layout.AddAttribute(181, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(182);
                        group.AddAttribute(183, "Caption", "Plan");
                        group.AddAttribute(184, "ColSpanLg", 12);
                        group.AddAttribute(185, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<PatientPlanFinderControl>(186);
                            editor.AddAttribute(187, "PatientId", ApptModel.PatientId);
                            editor.AddAttribute(188, "ReadOnly", readOnly);
                            editor.AddAttribute(189, "PatientPlanId", ApptModel.PatientPlanId);
                            editor.AddAttribute(190, "PatientPlanIdChanged", EventCallback.Factory.Create<int?>(this, value => ApptModel.PatientPlanId = value));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(192);
                        group.AddAttribute(193, "Caption", "Call Back #");
                        group.AddAttribute(194, "ColSpanLg", 12);
                        group.AddAttribute(195, "ChildContent", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<DxMaskedInput<string>>(196);
                            // The regex mask accepts up to 20 digits. The phone-style display
                            // format applies only at exactly 10 digits, so an 11-digit value shows
                            // as typed.
                            editor.AddAttribute(197, "Mask", "[0-9]{0,20}?");
                            editor.AddAttribute(198, "MaskMode", MaskMode.RegEx);
                            editor.AddAttribute(199, "ReadOnly", readOnly);
                            editor.AddAttribute(200, "DisplayFormat", ApptModel.CallBackNumber?.Length == 10 ? "(000) 000-0000" : "");
                            editor.AddAttribute(201, "Value", ApptModel.CallBackNumber);
                            editor.AddAttribute(202, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ApptModel.CallBackNumber = value));
                            editor.AddAttribute(203, "ValueExpression", (Expression<Func<string>>)(() => ApptModel.CallBackNumber));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();

                        // Both lookup-driven items are skipped until OnInitializedAsync has stored
                        // the lookup result.
                        if (lookups != null)
                        {
                            group.OpenComponent<DxFormLayoutItem>(204);
                            group.AddAttribute(205, "Caption", "Cancel Reason");
                            group.AddAttribute(206, "ColSpanLg", 12);
                            group.AddAttribute(207, "ChildContent", (RenderFragment<object>)(context => editor =>
                            {
                                editor.OpenComponent<CyvirenComboLookup>(208);
                                // The cancellation reason list was requested together with the
                                // appointment's current reason id.
                                editor.AddAttribute(209, "Data", lookups[LookupName.CancellationReason]);
                                editor.AddAttribute(210, "ShowClearButton", false);
                                // Editable only while the appointment status is Cancelled. With no
                                // clear button, an existing reason can be changed but not emptied
                                // from here.
                                editor.AddAttribute(211, "ReadOnly", readOnly || ApptModel.ApptStatus != AppointmentStatus.Cancelled);
                                editor.AddAttribute(212, "Value", ApptModel.CancellationReasonId);
                                editor.AddAttribute(213, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => ApptModel.CancellationReasonId = value));
                                editor.AddAttribute(214, "ValueExpression", (Expression<Func<int?>>)(() => ApptModel.CancellationReasonId));
                                editor.CloseComponent();
                            }));
                            group.CloseComponent();

                            group.OpenComponent<DxFormLayoutItem>(216);
                            group.AddAttribute(217, "Caption", apptLookupLabel);
                            group.AddAttribute(218, "CaptionCssClass", "appt-lookup-caption text-elide");
                            group.AddAttribute(219, "ColSpanLg", 12);
                            // Hidden when the preference gives no label. The lookup data is still
                            // loaded either way.
                            group.AddAttribute(220, "Visible", !string.IsNullOrEmpty(apptLookupLabel));
                            group.AddAttribute(221, "ChildContent", (RenderFragment<object>)(context => editor =>
                            {
                                editor.OpenComponent<CyvirenComboLookup>(222);
                                editor.AddAttribute(223, "Data", lookups[LookupName.AppointmentLookup]);
                                editor.AddAttribute(224, "ReadOnly", readOnly);
                                editor.AddAttribute(225, "Value", ApptModel.AppointmentLookupId);
                                editor.AddAttribute(226, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => ApptModel.AppointmentLookupId = value));
                                editor.AddAttribute(227, "ValueExpression", (Expression<Func<int?>>)(() => ApptModel.AppointmentLookupId));
                                editor.CloseComponent();
                            }));
                            group.CloseComponent();
                        }
                    }));
                    layout.CloseComponent();

                    // Note
                    layout.OpenComponent<DxFormLayoutGroup>(229);
                    layout.AddAttribute(230, "Caption", "Note");
                    layout.AddAttribute(231, "ColSpanLg", 4);
                    layout.AddAttribute(232, "CssClass", "cyviren-layout-no-padding appt-slip-group");
                    layout.AddAttribute(233, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(234);
                        group.AddAttribute(235, "ColSpanXs", 12);
                        group.AddAttribute(236, "CssClass", "cyviren-layout-no-padding");
                        group.AddAttribute(237, "Template", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<CyvirenMemo>(238);
                            editor.AddAttribute(239, "Rows", 8);
                            // The note is written to the model when the editor loses focus, not on
                            // every keystroke.
                            editor.AddAttribute(240, "BindValueMode", BindValueMode.OnLostFocus);
                            editor.AddAttribute(241, "ReadOnly", readOnly);
                            editor.AddAttribute(242, "Text", ApptModel.Note);
                            editor.AddAttribute(243, "TextChanged", EventCallback.Factory.Create<string>(this, value => ApptModel.Note = value));
                            editor.AddAttribute(244, "TextExpression", (Expression<Func<string>>)(() => ApptModel.Note));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // Whiteboard Note
                    layout.OpenComponent<DxFormLayoutGroup>(246);
                    layout.AddAttribute(247, "Caption", "Whiteboard Note");
                    layout.AddAttribute(248, "ColSpanLg", 4);
                    layout.AddAttribute(249, "CssClass", "cyviren-layout-no-padding appt-slip-group");
                    layout.AddAttribute(250, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(251);
                        group.AddAttribute(252, "ColSpanXs", 12);
                        group.AddAttribute(253, "CssClass", "cyviren-layout-no-padding");
                        group.AddAttribute(254, "Template", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<CyvirenMemo>(255);
                            editor.AddAttribute(256, "Rows", 8);
                            editor.AddAttribute(257, "BindValueMode", BindValueMode.OnLostFocus);
                            editor.AddAttribute(258, "ReadOnly", readOnly);
                            editor.AddAttribute(259, "Text", ApptModel.WhiteboardNote);
                            editor.AddAttribute(260, "TextChanged", EventCallback.Factory.Create<string>(this, value => ApptModel.WhiteboardNote = value));
                            editor.AddAttribute(261, "TextExpression", (Expression<Func<string>>)(() => ApptModel.WhiteboardNote));
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // Scheduling Instructions
                    layout.OpenComponent<DxFormLayoutGroup>(263);
                    layout.AddAttribute(264, "Caption", "Scheduling Instructions");
                    layout.AddAttribute(265, "ColSpanLg", 6);
                    layout.AddAttribute(266, "CssClass", "cyviren-layout-no-padding");
                    layout.AddAttribute(267, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(268);
                        group.AddAttribute(269, "ColSpanXs", 12);
                        group.AddAttribute(270, "CssClass", "cyviren-layout-no-padding");
                        group.AddAttribute(271, "Template", (RenderFragment<object>)(context => editor =>
                        {
                            editor.OpenComponent<CyvirenMemo>(272);
                            // Shows only the instructions returned by the last SetApptType call.
                            // The editor is always read-only, whatever readOnly says.
                            editor.AddAttribute(273, "Text", schedInstructions);
                            editor.AddAttribute(274, "Rows", 6);
                            editor.AddAttribute(275, "BindValueMode", BindValueMode.OnInput);
                            editor.AddAttribute(276, "ReadOnly", true);
                            editor.CloseComponent();
                        }));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();

                    // Timing Information
                    layout.OpenComponent<DxFormLayoutGroup>(278);
                    layout.AddAttribute(279, "Caption", "Timing Information");
                    layout.AddAttribute(280, "CssClass", "appt-slip-group");
                    layout.AddAttribute(281, "ColSpanLg", 6);
                    layout.AddAttribute(282, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(283);
                        group.AddAttribute(284, "Caption", "Check In");
                        group.AddAttribute(285, "ColSpanXl", 6);
                        group.AddAttribute(286, "ChildContent", (RenderFragment<object>)(context => editor =>
                            AddTimeEdit(editor, ApptModel.CheckIn, () => ApptModel.CheckIn,
                                EventCallback.Factory.Create<DateTime?>(this, value => UpdateTime(value, nameof(ApptModel.CheckIn))))));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(295);
                        group.AddAttribute(296, "Caption", "Check Out");
                        group.AddAttribute(297, "ColSpanXl", 6);
                        group.AddAttribute(298, "ChildContent", (RenderFragment<object>)(context => editor =>
                            AddTimeEdit(editor, ApptModel.CheckOut, () => ApptModel.CheckOut,
                                EventCallback.Factory.Create<DateTime?>(this, value => UpdateTime(value, nameof(ApptModel.CheckOut))))));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(307);
                        group.AddAttribute(308, "Caption", "Exam In");
                        group.AddAttribute(309, "ColSpanXl", 6);
                        group.AddAttribute(310, "ChildContent", (RenderFragment<object>)(context => editor =>
                            AddTimeEdit(editor, ApptModel.ExamIn, () => ApptModel.ExamIn,
                                EventCallback.Factory.Create<DateTime?>(this, value => UpdateTime(value, nameof(ApptModel.ExamIn))))));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(319);
                        group.AddAttribute(320, "Caption", "Exam Out");
                        group.AddAttribute(321, "ColSpanXl", 6);
                        group.AddAttribute(322, "ChildContent", (RenderFragment<object>)(context => editor =>
                            AddTimeEdit(editor, ApptModel.ExamOut, () => ApptModel.ExamOut,
                                EventCallback.Factory.Create<DateTime?>(this, value => UpdateTime(value, nameof(ApptModel.ExamOut))))));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(331);
                        group.AddAttribute(332, "Caption", "Triage In");
                        group.AddAttribute(333, "ColSpanXl", 6);
                        group.AddAttribute(334, "ChildContent", (RenderFragment<object>)(context => editor =>
                            AddTimeEdit(editor, ApptModel.TriageIn, () => ApptModel.TriageIn,
                                EventCallback.Factory.Create<DateTime?>(this, value => UpdateTime(value, nameof(ApptModel.TriageIn))))));
                        group.CloseComponent();

                        group.OpenComponent<DxFormLayoutItem>(343);
                        group.AddAttribute(344, "Caption", "Triage Out");
                        group.AddAttribute(345, "ColSpanXl", 6);
                        group.AddAttribute(346, "ChildContent", (RenderFragment<object>)(context => editor =>
                            AddTimeEdit(editor, ApptModel.TriageOut, () => ApptModel.TriageOut,
                                EventCallback.Factory.Create<DateTime?>(this, value => UpdateTime(value, nameof(ApptModel.TriageOut))))));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();
                }));
                chrome.CloseComponent();
            }));
            // Captures the chrome instance so OkClicked can call Select on it after a successful
            // save.
            builder.AddComponentReferenceCapture(354, value => okCancelChrome = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// Shared by Start Time, End Time and the six timing fields. Each call renders inside its
        /// own ChildContent fragment, so its sequence numbers can start at 0 again. The "hh:mm tt"
        /// format shows 12-hour times with AM/PM, for example 02:30 PM.
        /// </summary>
        private void AddTimeEdit(RenderTreeBuilder editor, DateTime? time, Expression<Func<DateTime?>> timeExpression, EventCallback<DateTime?> timeChanged)
        {
            editor.OpenComponent<CyvirenTimeEdit>(0);
            editor.AddAttribute(1, "Time", time);
            editor.AddAttribute(2, "TimeExpression", timeExpression);
            editor.AddAttribute(3, "TimeChanged", timeChanged);
            editor.AddAttribute(4, "ScrollPickerFormat", "hh:mm tt");
            editor.AddAttribute(5, "Format", "hh:mm tt");
            editor.AddAttribute(6, "ReadOnly", readOnly);
            editor.CloseComponent();
        }

        #endregion

        /// <summary>
        /// Runs every load step inside ProcessingSvc.ShowAndInvoke, in an order the later steps
        /// depend on. The model comes first, then lookups and the handler, then the provider lists
        /// and preferences, then provider setup, then the existing type. The initialized flag is
        /// set only after all of this, so duration logic treats it as a load and not an edit.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // The fetch by id happens only when the parent passed no model.
                if (ApptModel == null && AppointmentId.HasValue)
                {
                    var req = await PatientApptRepo.Get(AppointmentId.Value);
                    ApptModel = req.Result;
                }

                if (ApptModel == null)
                {
                    return; //nothing to show, appt not found.
                }

                // Pairs each lookup name with the value currently on the appointment, fetching
                // both lists in a single call.
                var lrequest = await LookupRepo.GetMany(LookupArg.Make(LookupName.CancellationReason, ApptModel.CancellationReasonId),
                                                       LookupArg.Make(LookupName.AppointmentLookup, ApptModel.AppointmentLookupId));
                lookups = lrequest.Result;

                // The handler is attached before provider and type setup, so changes made during
                // the rest of initialization also reach PatApptSvc.PropertyChanged. Dispose
                // removes it.
                ApptModel.PropertyChanged += PatApptSvc.PropertyChanged;

                // Passing active: null fetches every provider. The filter then keeps the active
                // ones plus the current provider of record, so an inactive provider already on the
                // appointment still appears in the POR combo.
                var porRequest = await ProviderViewRepo.Get(active: null);
                AllPORs = porRequest.Result; //filter to active and inactive current
                DisplayedPORs = AllPORs.FindAll(x => x.Active.Value || x.ProviderOfRecordId == ApptModel?.ProviderOfRecordId);

                var userResRequest = await UserResourceRepo.GetListForCurrentUser(); //filter to active and inactive current
                UserResourceDivs = userResRequest.Result.OrderBy(x => x.DisplayNameWithDiv).ThenBy(x => x.DivisionName).ToList();
                // Shares the same list instance until PrimaryProviderChanged replaces it with a
                // filtered copy.
                OtherProviders = UserResourceDivs; //filter away selected in the next method
                Providers = UserResourceDivs.Where(x => x.IsUser).ToList();

                var prefs = await PrefRepo.GetMany(PrefName.AppointmentEdit, PrefName.AppointmentLookupLabel);
                // A new appointment is always editable. An existing one is editable only when the
                // AppointmentEdit preference is true; for example, IsNew false with the preference
                // false gives readOnly true.
                readOnly = !ApptModel.IsNew && !prefs.Result.GetBoolPref(PrefName.AppointmentEdit);
                apptLookupLabel = prefs.Result.GetStringPref(PrefName.AppointmentLookupLabel);

                // Needs UserResourceDivs, AllPORs and readOnly to be loaded already, because it
                // looks up the primary's access row and rebuilds the dependent lists.
                await InitialProviderSetup();

                // Re-applying the stored type loads its scheduling instructions. Because
                // initialized is still false, SetDuration leaves an existing appointment's end
                // time alone.
                if (ApptModel.AppointmentTypeId.HasValue)
                {
                    await SetApptType(ApptModel.AppointmentTypeId.Value);
                }
            });

            // Runs after the processing wrapper has finished, passing the reasons tag box class
            // and the input element tag.
            await SelectByClassName("reasons-tagbox", "input");

            initialized = true;
        }

        #region Changed Data

        /// <summary>
        /// With provider info already on the appointment, it finds the access row for
        /// PrimaryProviderId and DivisionId and replays it through PrimaryProviderChanged as if it
        /// had been picked. It then removes it from the Others values. If that lookup fails, types
        /// and reasons are not loaded. Without provider info, it loads types for the bare model and
        /// reasons for a null division access.
        /// </summary>
        private async Task InitialProviderSetup()
        {
            if (ApptModel.IsProviderInfoAssigned)
            {
                var divAccessRequest = await UserResourceDivAccessViewRepo.GetForUser(ApptModel.PrimaryProviderId.Value, ApptModel.DivisionId.Value);
                if (divAccessRequest.Success)
                {
                    await PrimaryProviderChanged(divAccessRequest.Result.DivisionAccessId);
                    BuildDivAccessList(true);
                }
            }
            else
            {
                ApptTypes = await PatApptSvc.GetAppointmentTypes(ApptModel);
                await GetApptReasons();
            }
        }

        /// <summary>
        /// Switches DivisionAccessIds between its display form and its save form. For example, with
        /// primary 12 and ids [12, 30], display mode gives [30], and save mode turns [30] back into
        /// [30, 12]. It does nothing when no provider info is assigned or selectedDivAccessId
        /// matches no row.
        /// </summary>
        private void BuildDivAccessList(bool forDisplay) //this is for multiple/single tagbox which has the Primary Provider removed from its values. They still need to be added as a division Access id
        {
            if (!ApptModel.IsProviderInfoAssigned) { return; }
            var item = UserResourceDivs.FirstOrDefault(x => x.DivisionAccessId == selectedDivAccessId);
            if (forDisplay && item != null && ApptModel.DivisionAccessIds.Contains(item.DivisionAccessId))
            {
                ApptModel.DivisionAccessIds.Remove(item.DivisionAccessId);
            }
            if (!forDisplay && item != null && !ApptModel.DivisionAccessIds.Contains(item.DivisionAccessId))
            {
                ApptModel.DivisionAccessIds.Add(item.DivisionAccessId);
            }
        }

        /// <summary>
        /// Compares counts before overwriting, so only a growing list can trigger the auto-type.
        /// For example, going from [] to [7] with no type and a known division looks up the type
        /// for division and reason 7. Removing a reason never changes the type.
        /// </summary>
        private async Task ReasonsChanged(List<int> reasons)
        {
            var reasonAdded = ApptModel.ReasonForAppointmentIds.Count < reasons.Count;
            ApptModel.ReasonForAppointmentIds = reasons;
            if (reasonAdded && ApptModel.ReasonForAppointmentIds.Any() && !ApptModel.AppointmentTypeId.HasValue && ApptModel.DivisionId.HasValue)
            {
                // Uses the last id in the new list and accepts the result only if that type is in
                // the current ApptTypes.
                var req = await ApptTypeRepo.GetApptTypeByDivisionAndReason(ApptModel.DivisionId.Value, reasons.Last());
                if (req.Result != null && ApptTypes.FirstOrDefault(x => x.AppointmentTypeId == req.Result.AppointmentTypeId) != null)
                {
                    await SetApptType(req.Result.AppointmentTypeId);
                }
            }
        }

        /// <summary>
        /// selectedDivAccessId is set first because GetApptReasons reads it. The main resource is
        /// set before types are fetched, so they are fetched for the updated model. A null id
        /// clears the primary and leaves OtherProviders holding every row.
        /// </summary>
        private async Task PrimaryProviderChanged(int? divAccessId)
        {
            selectedDivAccessId = divAccessId;
            var resourceDiv = UserResourceDivs.FirstOrDefault(x => x.DivisionAccessId == divAccessId);
            OtherProviders = UserResourceDivs.Where(x => x.DivisionAccessId != divAccessId).ToList();

            await ProviderSetMainSchedulingResourceChanged(resourceDiv);
            ApptTypes = await PatApptSvc.GetAppointmentTypes(ApptModel);
            await GetApptReasons();
        }

        /// <summary>
        /// While no primary is assigned, the first selected other becomes the main scheduling
        /// resource. It is looked up in OtherProviders, so an id missing there is ignored.
        /// </summary>
        private async Task OthersChanged(List<int> ids)
        {
            ApptModel.DivisionAccessIds = ids;
            if (ids.Any() && !ApptModel.IsProviderInfoAssigned)
            {
                var divAccess = OtherProviders.FirstOrDefault(x => x.DivisionAccessId == ApptModel.DivisionAccessIds.First());
                if (divAccess != null)
                {
                    await ProviderSetMainSchedulingResourceChanged(divAccess);
                }
            }
        }

        private async Task ProviderSetMainSchedulingResourceChanged(UserResourceDivAccessViewModel divAccess)
        {
            // The third argument is false only while an existing appointment is still loading.
            // DisplayedPORs is rebuilt afterwards so that a provider of record assigned by the
            // service stays visible even if inactive.
            await PatApptSvc.SetMainSchedulingResource(ApptModel, divAccess, initialized || ApptModel.IsNew);
            DisplayedPORs = AllPORs.FindAll(x => x.Active.Value || x.ProviderOfRecordId == ApptModel?.ProviderOfRecordId);
            await SetDuration();
        }

        /// <summary>
        /// Returns early when there is no type, or when an existing appointment with an EndDate is
        /// still loading. For example, opening an appointment that ends at 10:30 keeps 10:30, but
        /// later edits recalculate it. A null duration from the service clears the type through
        /// SetApptType, which calls this method again.
        /// </summary>
        private async Task SetDuration()
        {
            if (!ApptModel.AppointmentTypeId.HasValue || (!ApptModel.IsNew && !initialized && ApptModel.EndDate.HasValue))
            {
                return;
            }

            var duration = await PatApptSvc.SetDuration(ApptModel);
            if (!duration.HasValue)
            {
                await SetApptType(null); //in case duration sets to 5 where start and end are the same, that would mean appt type is not valid
            }
        }

        /// <summary>
        /// Called from the type combo, from auto-pick on a reason, from initialization and from
        /// SetDuration. The service sets the type on the model and returns the instructions, and
        /// the duration is then recalculated.
        /// </summary>
        private async Task SetApptType(int? id)
        {
            schedInstructions = await PatApptSvc.SetApptTypeAndReturnSchedInstructions(ApptModel, id);
            await SetDuration();
        }

        /// <summary>
        /// The active list is sorted by description. Reason ids on the model that are missing from
        /// it are then fetched one by one and appended at the end, unsorted. For example, if the
        /// model holds [3, 9] and only 3 is active, 9 is fetched and added last.
        /// </summary>
        private async Task GetApptReasons()
        {
            var apptReasons = await ApptRepo.GetAppointmentReasonsByDivAccessId(selectedDivAccessId);
            ApptReasons = apptReasons.Result.OrderBy(x => x.Description).ToList(); //only active options
            var inactiveIds = new List<int>();
            ApptModel.ReasonForAppointmentIds.ForEach(id =>
            {
                if (ApptReasons.FirstOrDefault(r => r.ReasonForAppointmentId == id) == null)
                {
                    inactiveIds.Add(id);
                }
            });

            foreach (var id in inactiveIds)
            {
                ApptReasons.Add((await LookupRepo.FullModel<ReasonForAppointmentModel>(id)).Result); //add inactive id options if they exist still, to display fully description
            }
        }

        private void RecurrenceChanged(RecurrencePatternModel model)
        {
            // A null pattern clears the recurrence but keeps StartDate. A new pattern copies its
            // start date onto the appointment.
            ApptModel.RecurrencePattern = model;
            if (model != null)
            {
                ApptModel.StartDate = model.StartDate;
            }
        }

        /// <summary>
        /// Each in/out pair rejects an in-time later than its out-time with a warning. A null on
        /// either side compares false, so for example a CheckIn with no CheckOut passes the check.
        /// ApptSvc is then asked before the value is assigned, so it sees the previous value. The
        /// three flags select triage, exam or check, in that order.
        /// </summary>
        private async Task UpdateTime(DateTime? value, string propertyName)
        {
            switch (propertyName)
            {
                case nameof(ApptModel.CheckIn):
                    if (value > ApptModel.CheckOut)
                    {
                        MsgSvc.ShowWarning("Check-In must be earlier than Check-Out.", "Warning");
                    }
                    else if (await ApptSvc.ProceedIfOutTimeAlreadyExists(ApptModel, false, false, true))
                    {
                        ApptModel.CheckIn = value;
                    }
                    break;
                case nameof(ApptModel.CheckOut):
                    if (ApptModel.CheckIn > value)
                    {
                        MsgSvc.ShowWarning("Check-In must be earlier than Check-Out.", "Warning");
                    }
                    else if (await ApptSvc.ProceedIfInTimeAlreadyExists(ApptModel, false, false, true))
                    {
                        ApptModel.CheckOut = value;
                    }
                    break;
                case nameof(ApptModel.ExamIn):
                    if (value > ApptModel.ExamOut)
                    {
                        MsgSvc.ShowWarning("Exam-In must be earlier than Exam-Out.", "Warning");
                    }
                    else if (await ApptSvc.ProceedIfOutTimeAlreadyExists(ApptModel, false, true, false))
                    {
                        ApptModel.ExamIn = value;
                    }
                    break;
                case nameof(ApptModel.ExamOut):
                    if (ApptModel.ExamIn > value)
                    {
                        MsgSvc.ShowWarning("Exam-In must be earlier than Exam-Out.", "Warning");
                    }
                    else if (await ApptSvc.ProceedIfInTimeAlreadyExists(ApptModel, false, true, false))
                    {
                        ApptModel.ExamOut = value;
                    }
                    break;
                case nameof(ApptModel.TriageIn):
                    if (value > ApptModel.TriageOut)
                    {
                        MsgSvc.ShowWarning("Triage-In must be earlier than Triage-Out.", "Warning");
                    }
                    else if (await ApptSvc.ProceedIfOutTimeAlreadyExists(ApptModel, true, false, false))
                    {
                        ApptModel.TriageIn = value;
                    }
                    break;
                case nameof(ApptModel.TriageOut):
                    if (ApptModel.TriageIn > value)
                    {
                        MsgSvc.ShowWarning("Triage-In must be earlier than Triage-Out.", "Warning");
                    }
                    else if (await ApptSvc.ProceedIfInTimeAlreadyExists(ApptModel, true, false, false))
                    {
                        ApptModel.TriageOut = value;
                    }
                    break;
            }
        }

        /// <summary>
        /// Saves in the form DoSave expects: the primary is merged back into DivisionAccessIds, and
        /// a main resource is chosen when none is assigned. On success the result goes to the
        /// chrome. On failure the display list is restored so the primary does not reappear in
        /// Other(s). For example, display [30] with primary 12 is saved as [30, 12] and reverts to
        /// [30] if the save fails.
        /// </summary>
        private async Task OkClicked()
        {
            // Copies the list because BuildDivAccessList and SetMainSchedulingResource change
            // DivisionAccessIds in place.
            var copyOfDivAccessForDisplay = ApptModel.DivisionAccessIds.ToList();
            BuildDivAccessList(false);
            if (!ApptModel.IsProviderInfoAssigned && ApptModel.DivisionAccessIds.Any())
            {
                // Searches UserResourceDivs in its sorted order, not the order of
                // DivisionAccessIds, and prefers a row flagged IsUser. Only when no selected row
                // is a user does it fall back to the first selected id.
                var resourceDiv = UserResourceDivs.FirstOrDefault(x => x.IsUser && ApptModel.DivisionAccessIds.Contains(x.DivisionAccessId));
                if (resourceDiv != null)
                {
                    await PatApptSvc.SetMainSchedulingResource(ApptModel, resourceDiv, true);
                }
                else
                {
                    await PatApptSvc.SetMainSchedulingResource(ApptModel, UserResourceDivs.First(x => x.DivisionAccessId == ApptModel.DivisionAccessIds.First()), true);
                }
            }

            var res = await ApptSvc.DoSave(ApptModel,/*if validation succeeds*/ AppointmentChangeSource.PatientApptSlip, 1);
            // A non-null result means the save went through, so the saved appointment is handed
            // back to the chrome.
            if (res != null) //not a null model means validation succeeded and entries were updated, thus refresh the scheduler
            {
                await okCancelChrome?.Select<IAppointmentModel>(res);
            }
            else
            {
                ApptModel.DivisionAccessIds = copyOfDivAccessForDisplay;
            }
        }

        /// <summary>
        /// The null check covers the case where the appointment was never found, in which the
        /// handler was never attached.
        /// </summary>
        public void Dispose()
        {
            if (ApptModel != null)
            {
                ApptModel.PropertyChanged -= PatApptSvc.PropertyChanged;
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
