/*
 * Renders and runs a modal editor for a single lab record that the caller passes in as Lab.
 * BuildRenderTree builds an OK/Cancel chrome around an EditForm and a DevExpress form layout, and
 * each input writes its value straight back into a Lab property through its change callback.
 * OnInitializedAsync loads the edit permission, the lookup lists and the current user's name, and
 * canEditLab gates every input and the OK button. The three dated steps (collected, performed,
 * certified) and the standing-order checkbox go through handlers that also keep their dependent
 * fields consistent. OkClicked sends the record to the lab repository as an add or an update and
 * passes a successful result to the chrome.
 */
using DevExpress.Blazor;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using TorsaNia.UI.Shared.Dialogs;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors
{
    /// <summary>
    /// Lab, Encounter, IgnoreEditPref and ActionGuid are supplied as parameters by whoever opens
    /// the dialog. Description and ProcessingSvc come from DialogComponentBase. The markup is
    /// written by hand in BuildRenderTree instead of in a Razor template, so a layout change means
    /// editing the builder calls directly.
    /// </summary>
    public class LabEditorDlg : DialogComponentBase
    {
        /// <summary>
        /// Filled by the reference capture on the chrome at the end of BuildRenderTree. OkClicked
        /// passes the saved result to it, so it has to be set before OK can complete.
        /// </summary>
        OkCancelChrome? dlgRef;
        /// <summary>
        /// Filled by the reference capture on the EditForm. Nothing else in this class reads it.
        /// </summary>
        EditForm? form;

        /// <summary>
        /// Only IsIPad is read, and only to pick the layout's CSS class. The injected services are
        /// dereferenced without null checks, so the container must provide them.
        /// </summary>
        [Inject]
        MobileDeviceDetectionSvc? DeviceDetectionSvc { get; set; }

        [Inject]
        ICurrentUserRepo? CurrentUserRepo { get; set; }

        /// <summary>
        /// Saves the record in OkClicked. AddLab or UpdateLab is chosen by whether Lab.LabId is
        /// set.
        /// </summary>
        [Inject]
        ILabRepo? LabRepo { get; set; }

        /// <summary>
        /// Read once in OnInitializedAsync, for the LabEdit preference only.
        /// </summary>
        [Inject]
        ICachedPrefRepo? PrefRepo { get; set; }

        /// <summary>
        /// Starts false and is set only in OnInitializedAsync. Until that load finishes, the first
        /// render shows every input read-only or disabled and the OK button disabled. Every input
        /// in the layout is tied to this flag through ReadOnly or Enabled, except Ordered By, which
        /// is always read-only.
        /// </summary>
        bool canEditLab;

        /// <summary>
        /// Supplies both the multi-list Lookups result and the five per-person User lookups.
        /// </summary>
        [Inject]
        ICachedLookupRepo? LookupRepo { get; set; }

        /// <summary>
        /// Holds the specimen type, body site, container, storage and collected location lists,
        /// indexed by LookupName in BuildRenderTree. It starts as an empty instance, so the render
        /// before loading finishes reads from an object instead of null.
        /// </summary>
        LookupsResult Lookups { get; set; } = new();
        /// <summary>
        /// These five User lookups each come from a separate request seeded with the matching Lab
        /// value. Ordering Provider and Ordered By bind by integer id. Collected, Performed and
        /// Certified By bind by text.
        /// </summary>
        LookupResult OrderingProviderLookup { get; set; } = new();
        LookupResult OrderingUserLookup { get; set; } = new();
        LookupResult CollectedByUserLookup { get; set; } = new();
        LookupResult CertifiedByUserLookup { get; set; } = new();
        LookupResult PerformedByUserLookup { get; set; } = new();

        /// <summary>
        /// The record being edited. Inputs mutate this instance in place; nothing is copied.
        /// BuildRenderTree renders nothing while it is null, but OnInitializedAsync and all the
        /// handlers dereference it without a check, so callers must always supply it.
        /// </summary>
        [Parameter]
        [EditorRequired]
        public LabModel? Lab { get; set; }

        /// <summary>
        /// Not shown or edited here. It is only passed into AddUpdateLabModel together with Lab
        /// when saving.
        /// </summary>
        [Parameter]
        public EncounterModel? Encounter { get; set; }

        /// <summary>
        /// When true, canEditLab becomes true whatever the LabEdit preference holds. When false,
        /// the preference alone decides.
        /// </summary>
        [Parameter]
        public bool IgnoreEditPref { get; set; } = false;

        /// <summary>
        /// Copied onto the save model in OkClicked. It is not read anywhere else in this class.
        /// </summary>
        [Parameter]
        public string? ActionGuid { get; set; }

        /// <summary>
        /// Holds the Description of the signed-in user, loaded in OnInitializedAsync. The date
        /// handlers write it into CollectedBy, PerformedBy or CertifiedBy when a first date is
        /// entered.
        /// </summary>
        string? CurrentUser { get; set; }

        /// <summary>
        /// The integer passed with each builder call is a render-tree sequence number that Blazor's
        /// diff uses to match frames between renders. Each number must stay unique and fixed within
        /// this method. When adding a field, give it unused numbers rather than reusing or
        /// shuffling the existing ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Without a Lab the dialog renders no chrome at all, not even the OK/Cancel buttons.
            if (Lab != null)
            {
                builder.OpenComponent<OkCancelChrome>(0);
                builder.AddComponentParameter(1, "Description", Description);
                // The OK button follows the same permission flag as the inputs, so a user without
                // LabEdit access can view the record but cannot save it.
                builder.AddComponentParameter(2, "EnableOkButton", canEditLab);
                // Lab.Dirty is reread on every render, so once any bound field changes, cancelling
                // asks for confirmation. OnInitializedAsync calls AcceptChanges first, so that
                // flag reflects only edits made in this dialog.
                builder.AddComponentParameter(3, "ConfirmCancel", Lab.Dirty);
                builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
                builder.AddAttribute(5, "ChildContent", (RenderFragment)(formBuilder =>
                {
                    formBuilder.OpenComponent<EditForm>(6);
                    // Lab is the EditForm model, so the DataAnnotationsValidator below checks
                    // Lab's own attributes against the same object the inputs mutate.
                    formBuilder.AddComponentParameter(7, "Model", Lab);
                    formBuilder.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(editContext => contentBuilder =>
                    {
                        // Adds data-annotation validation to the EditForm's edit context. Each
                        // input also receives an expression for its bound property, which is how
                        // it reports its value to that context.
                        contentBuilder.OpenComponent<DataAnnotationsValidator>(9);
                        contentBuilder.CloseComponent();

                        contentBuilder.OpenComponent<DxFormLayout>(11);
                        contentBuilder.AddComponentParameter(12, "Data", Lab);
                        // On an iPad the layout gets an extra row-margin-0 class. All other
                        // devices get only mt-1.
                        contentBuilder.AddComponentParameter(13, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-1");
                        contentBuilder.AddAttribute(14, "ChildContent", (RenderFragment)(layoutBuilder =>
                        {
                            layoutBuilder.OpenComponent<DxFormLayoutItem>(15);
                            layoutBuilder.AddComponentParameter(16, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(17, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(18, "Caption", "Request Status");
                            layoutBuilder.AddAttribute(19, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                // Request Status is the only field using PhsComboEnum. Its value
                                // is a nullable LabRequestStatus, so clearing it stores null.
                                itemBuilder.OpenComponent<PhsComboEnum<LabRequestStatus?>>(20);
                                itemBuilder.AddComponentParameter(21, "ReadOnly", !canEditLab);
                                // OnInitializedAsync passes the request-combo class to
                                // SelectByClassName after loading, so this class name and that
                                // call must change together.
                                itemBuilder.AddComponentParameter(22, "InputCssClass", "request-combo");
                                itemBuilder.AddComponentParameter(23, "Value", Lab.RequestStatus);
                                itemBuilder.AddComponentParameter(24, "ValueChanged", EventCallback.Factory.Create<LabRequestStatus?>(this, value => Lab.RequestStatus = value));
                                itemBuilder.AddComponentParameter(25, "ValueExpression", (Expression<Func<LabRequestStatus?>>)(() => Lab.RequestStatus));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(27);
                            layoutBuilder.AddComponentParameter(28, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(29, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(30, "Caption", "Fasting");
                            layoutBuilder.AddAttribute(31, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsCheckBox<bool?>>(32);
                                // AllowIndeterminateState is false, so the checkbox offers only
                                // checked and unchecked. A null Fasting value from the record can
                                // still be bound to it.
                                itemBuilder.AddComponentParameter(33, "AllowIndeterminateState", false);
                                itemBuilder.AddComponentParameter(34, "CssClass", "checkbox");
                                itemBuilder.AddComponentParameter(35, "Enabled", canEditLab);
                                itemBuilder.AddComponentParameter(36, "Checked", Lab.Fasting);
                                itemBuilder.AddComponentParameter(37, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => Lab.Fasting = value));
                                itemBuilder.AddComponentParameter(38, "CheckedExpression", (Expression<Func<bool?>>)(() => Lab.Fasting));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(40);
                            layoutBuilder.AddComponentParameter(41, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(42, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(43, "Caption", "Sample Volume");
                            layoutBuilder.AddAttribute(44, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<DxSpinEdit<decimal?>>(45);
                                // The spin editor will not go below zero. There is no upper bound,
                                // and an empty editor stores null.
                                itemBuilder.AddComponentParameter(46, "MinValue", (decimal?)0m);
                                itemBuilder.AddComponentParameter(47, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(48, "Value", Lab.SampleVolume);
                                itemBuilder.AddComponentParameter(49, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => Lab.SampleVolume = value));
                                itemBuilder.AddComponentParameter(50, "ValueExpression", (Expression<Func<decimal?>>)(() => Lab.SampleVolume));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(52);
                            layoutBuilder.AddComponentParameter(53, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(54, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(55, "Caption", "Test Date");
                            layoutBuilder.AddAttribute(56, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsDateEdit>(57);
                                itemBuilder.AddComponentParameter(58, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(59, "Date", Lab.TestDate);
                                itemBuilder.AddComponentParameter(60, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => Lab.TestDate = value));
                                itemBuilder.AddComponentParameter(61, "DateExpression", (Expression<Func<DateTime?>>)(() => Lab.TestDate));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(63);
                            layoutBuilder.AddComponentParameter(64, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(65, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(66, "Caption", "Specimen Type");
                            layoutBuilder.AddAttribute(67, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                // Specimen Type caps typed text at 40 characters, as Collected
                                // Location does. The other lookup combos set no MaxLength.
                                itemBuilder.OpenComponent<PhsComboLookup>(68);
                                itemBuilder.AddComponentParameter(69, "MaxLength", 40);
                                itemBuilder.AddComponentParameter(70, "Data", Lookups[LookupName.LabSpecimenType]);
                                // BindToText stores the chosen item's text in Lab.SpecimenType
                                // instead of an id. The lookup was seeded with the current text in
                                // OnInitializedAsync.
                                itemBuilder.AddComponentParameter(71, "BindToText", true);
                                itemBuilder.AddComponentParameter(72, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(73, "Text", Lab.SpecimenType);
                                itemBuilder.AddComponentParameter(74, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.SpecimenType = value));
                                itemBuilder.AddComponentParameter(75, "TextExpression", (Expression<Func<string>>)(() => Lab.SpecimenType));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(77);
                            layoutBuilder.AddComponentParameter(78, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(79, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(80, "Caption", "Body Site");
                            layoutBuilder.AddAttribute(81, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(82);
                                itemBuilder.AddComponentParameter(83, "Data", Lookups[LookupName.LabBodySite]);
                                itemBuilder.AddComponentParameter(84, "BindToText", true);
                                itemBuilder.AddComponentParameter(85, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(86, "Text", Lab.BodySite);
                                itemBuilder.AddComponentParameter(87, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.BodySite = value));
                                itemBuilder.AddComponentParameter(88, "TextExpression", (Expression<Func<string>>)(() => Lab.BodySite));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(90);
                            layoutBuilder.AddComponentParameter(91, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(92, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(93, "Caption", "Container");
                            layoutBuilder.AddAttribute(94, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(95);
                                itemBuilder.AddComponentParameter(96, "Data", Lookups[LookupName.LabContainer]);
                                itemBuilder.AddComponentParameter(97, "BindToText", true);
                                itemBuilder.AddComponentParameter(98, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(99, "Text", Lab.Container);
                                itemBuilder.AddComponentParameter(100, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.Container = value));
                                itemBuilder.AddComponentParameter(101, "TextExpression", (Expression<Func<string>>)(() => Lab.Container));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(103);
                            layoutBuilder.AddComponentParameter(104, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(105, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(106, "Caption", "Storage");
                            layoutBuilder.AddAttribute(107, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(108);
                                itemBuilder.AddComponentParameter(109, "Data", Lookups[LookupName.LabStorage]);
                                itemBuilder.AddComponentParameter(110, "BindToText", true);
                                // Storage and Collected Location set AllowUserInput, so they
                                // accept text that is not in the list. Specimen Type, Body Site
                                // and Container leave that setting at the combo's default.
                                itemBuilder.AddComponentParameter(111, "AllowUserInput", true);
                                itemBuilder.AddComponentParameter(112, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(113, "Text", Lab.Storage);
                                itemBuilder.AddComponentParameter(114, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.Storage = value));
                                itemBuilder.AddComponentParameter(115, "TextExpression", (Expression<Func<string>>)(() => Lab.Storage));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(117);
                            layoutBuilder.AddComponentParameter(118, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(119, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(120, "Caption", "Collected Location");
                            layoutBuilder.AddAttribute(121, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(122);
                                itemBuilder.AddComponentParameter(123, "MaxLength", 40);
                                itemBuilder.AddComponentParameter(124, "Data", Lookups[LookupName.CollectedLocation]);
                                itemBuilder.AddComponentParameter(125, "BindToText", true);
                                itemBuilder.AddComponentParameter(126, "AllowUserInput", true);
                                itemBuilder.AddComponentParameter(127, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(128, "Text", Lab.CollectedLocation);
                                itemBuilder.AddComponentParameter(129, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.CollectedLocation = value));
                                itemBuilder.AddComponentParameter(130, "TextExpression", (Expression<Func<string>>)(() => Lab.CollectedLocation));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(132);
                            layoutBuilder.AddComponentParameter(133, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(134, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(135, "Caption", "Ordering Provider");
                            layoutBuilder.AddAttribute(136, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(137);
                                // Unlike the text-bound combos, Ordering Provider binds the
                                // integer id through Value and ValueChanged. Its lookup was loaded
                                // as a User list seeded with that same id.
                                itemBuilder.AddComponentParameter(138, "Data", OrderingProviderLookup);
                                itemBuilder.AddComponentParameter(139, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(140, "Value", Lab.OrderingProviderId);
                                itemBuilder.AddComponentParameter(141, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => Lab.OrderingProviderId = value));
                                itemBuilder.AddComponentParameter(142, "ValueExpression", (Expression<Func<int?>>)(() => Lab.OrderingProviderId));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(144);
                            layoutBuilder.AddComponentParameter(145, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(146, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(147, "Caption", "Outside Provider");
                            layoutBuilder.AddAttribute(148, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                // The outside provider control exposes only the id and a change
                                // callback, with no expression. Because of that, this field does
                                // not report to the edit context the way the other inputs do.
                                itemBuilder.OpenComponent<OutsideProviderFinderControl>(149);
                                itemBuilder.AddComponentParameter(150, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(151, "OutsideProviderId", Lab.OutsideProviderId);
                                itemBuilder.AddComponentParameter(152, "OutsideProviderIdChanged", EventCallback.Factory.Create<int?>(this, value => Lab.OutsideProviderId = value));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(154);
                            layoutBuilder.AddComponentParameter(155, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(156, "ColSpanLg", 4);
                            layoutBuilder.AddComponentParameter(157, "Caption", "Ordered By");
                            layoutBuilder.AddAttribute(158, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(159);
                                itemBuilder.AddComponentParameter(160, "Data", OrderingUserLookup);
                                // Ordered By is hard-wired read-only whatever canEditLab says, so
                                // this dialog only displays the ordering user. The ValueChanged
                                // callback is still wired but the user has no way to fire it.
                                itemBuilder.AddComponentParameter(161, "ReadOnly", true);
                                itemBuilder.AddComponentParameter(162, "Value", Lab.OrderingUserId);
                                itemBuilder.AddComponentParameter(163, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => Lab.OrderingUserId = value));
                                itemBuilder.AddComponentParameter(164, "ValueExpression", (Expression<Func<int?>>)(() => Lab.OrderingUserId));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(166);
                            layoutBuilder.AddComponentParameter(167, "ColSpanSm", 6);
                            // The collected, performed and certified rows use ColSpanXl 4 where
                            // the earlier fields use ColSpanLg 4. These three rows therefore
                            // switch to three columns only at the XL breakpoint.
                            layoutBuilder.AddComponentParameter(168, "ColSpanXl", 4);
                            layoutBuilder.AddComponentParameter(169, "Caption", "Date Collected");
                            layoutBuilder.AddAttribute(170, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsDateTimeEdit>(171);
                                itemBuilder.AddComponentParameter(172, "DateTime", Lab.CollectDate);
                                // Date Collected goes through CollectDateChanged instead of a
                                // plain assignment, so picking or clearing the date also updates
                                // CollectedBy.
                                itemBuilder.AddComponentParameter(173, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, CollectDateChanged));
                                itemBuilder.AddComponentParameter(174, "DateTimeExpression", (Expression<Func<DateTime?>>)(() => Lab.CollectDate));
                                itemBuilder.AddComponentParameter(175, "ReadOnly", !canEditLab);
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(177);
                            layoutBuilder.AddComponentParameter(178, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(179, "ColSpanXl", 4);
                            layoutBuilder.AddComponentParameter(180, "Caption", "Collected By");
                            layoutBuilder.AddAttribute(181, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(182);
                                itemBuilder.AddComponentParameter(183, "Data", CollectedByUserLookup);
                                itemBuilder.AddComponentParameter(184, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(185, "BindToText", true);
                                itemBuilder.AddComponentParameter(186, "Text", Lab.CollectedBy);
                                itemBuilder.AddComponentParameter(187, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.CollectedBy = value));
                                itemBuilder.AddComponentParameter(188, "TextExpression", (Expression<Func<string>>)(() => Lab.CollectedBy));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            // This captionless filler spans 4 columns at XL. The date and person
                            // items also span 4 each, so together they fill 4 + 4 + 4 = 12 columns
                            // and each date/person pair starts its own row. At the small
                            // breakpoint its span is 0, while the pair uses 6 + 6.
                            layoutBuilder.OpenComponent<DxFormLayoutItem>(190);
                            layoutBuilder.AddComponentParameter(191, "ColSpanSm", 0);
                            layoutBuilder.AddComponentParameter(192, "ColSpanXl", 4);
                            layoutBuilder.AddAttribute(193, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.AddMarkupContent(194, "<div b-01wuc5q6z1></div>");
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(196);
                            layoutBuilder.AddComponentParameter(197, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(198, "ColSpanXl", 4);
                            layoutBuilder.AddComponentParameter(199, "Caption", "Date Performed");
                            layoutBuilder.AddAttribute(200, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsDateTimeEdit>(201);
                                itemBuilder.AddComponentParameter(202, "DateTime", Lab.PerformedDate);
                                // Date Performed uses PerformedDateChanged, the same pattern as
                                // Date Collected, to keep PerformedBy in step.
                                itemBuilder.AddComponentParameter(203, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, PerformedDateChanged));
                                itemBuilder.AddComponentParameter(204, "DateTimeExpression", (Expression<Func<DateTime?>>)(() => Lab.PerformedDate));
                                itemBuilder.AddComponentParameter(205, "ReadOnly", !canEditLab);
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(207);
                            layoutBuilder.AddComponentParameter(208, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(209, "ColSpanXl", 4);
                            layoutBuilder.AddComponentParameter(210, "Caption", "Performed By");
                            layoutBuilder.AddAttribute(211, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(212);
                                itemBuilder.AddComponentParameter(213, "Data", PerformedByUserLookup);
                                itemBuilder.AddComponentParameter(214, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(215, "BindToText", true);
                                itemBuilder.AddComponentParameter(216, "Text", Lab.PerformedBy);
                                itemBuilder.AddComponentParameter(217, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.PerformedBy = value));
                                itemBuilder.AddComponentParameter(218, "TextExpression", (Expression<Func<string>>)(() => Lab.PerformedBy));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(220);
                            layoutBuilder.AddComponentParameter(221, "ColSpanSm", 0);
                            layoutBuilder.AddComponentParameter(222, "ColSpanXl", 4);
                            layoutBuilder.AddAttribute(223, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.AddMarkupContent(224, "<div b-01wuc5q6z1></div>");
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(226);
                            layoutBuilder.AddComponentParameter(227, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(228, "ColSpanXl", 4);
                            layoutBuilder.AddComponentParameter(229, "Caption", "Date Certified");
                            layoutBuilder.AddAttribute(230, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsDateTimeEdit>(231);
                                itemBuilder.AddComponentParameter(232, "DateTime", Lab.CertifiedDate);
                                // Date Certified uses CertifiedDateChanged to keep CertifiedBy in
                                // step.
                                itemBuilder.AddComponentParameter(233, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, CertifiedDateChanged));
                                itemBuilder.AddComponentParameter(234, "DateTimeExpression", (Expression<Func<DateTime?>>)(() => Lab.CertifiedDate));
                                itemBuilder.AddComponentParameter(235, "ReadOnly", !canEditLab);
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(237);
                            layoutBuilder.AddComponentParameter(238, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(239, "ColSpanXl", 4);
                            layoutBuilder.AddComponentParameter(240, "Caption", "Certified By");
                            layoutBuilder.AddAttribute(241, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsComboLookup>(242);
                                itemBuilder.AddComponentParameter(243, "Data", CertifiedByUserLookup);
                                itemBuilder.AddComponentParameter(244, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(245, "BindToText", true);
                                itemBuilder.AddComponentParameter(246, "Text", Lab.CertifiedBy);
                                itemBuilder.AddComponentParameter(247, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.CertifiedBy = value));
                                itemBuilder.AddComponentParameter(248, "TextExpression", (Expression<Func<string>>)(() => Lab.CertifiedBy));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(250);
                            layoutBuilder.AddComponentParameter(251, "ColSpanSm", 0);
                            layoutBuilder.AddComponentParameter(252, "ColSpanXl", 4);
                            layoutBuilder.AddAttribute(253, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.AddMarkupContent(254, "<div b-01wuc5q6z1></div>");
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(256);
                            layoutBuilder.AddComponentParameter(257, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(258, "ColSpanMd", 2);
                            layoutBuilder.AddComponentParameter(259, "Caption", "Billable");
                            layoutBuilder.AddAttribute(260, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                // Billable maps a two-state checkbox onto BillStatus. Ticking it
                                // stores ToBeBilled and unticking stores NotBillable, so only
                                // those two values are ever written from here.
                                itemBuilder.OpenComponent<DxCheckBox<BillStatus?>>(261);
                                itemBuilder.AddComponentParameter(262, "ValueUnchecked", (BillStatus?)BillStatus.NotBillable);
                                itemBuilder.AddComponentParameter(263, "ValueChecked", (BillStatus?)BillStatus.ToBeBilled);
                                itemBuilder.AddComponentParameter(264, "AllowIndeterminateState", false);
                                itemBuilder.AddComponentParameter(265, "Enabled", canEditLab);
                                itemBuilder.AddComponentParameter(266, "CssClass", "checkbox");
                                itemBuilder.AddComponentParameter(267, "Checked", Lab.BillStatus);
                                itemBuilder.AddComponentParameter(268, "CheckedChanged", EventCallback.Factory.Create<BillStatus?>(this, value => Lab.BillStatus = value));
                                itemBuilder.AddComponentParameter(269, "CheckedExpression", (Expression<Func<BillStatus?>>)(() => Lab.BillStatus));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(271);
                            layoutBuilder.AddComponentParameter(272, "ColSpanSm", 6);
                            layoutBuilder.AddComponentParameter(273, "ColSpanMd", 4);
                            layoutBuilder.AddComponentParameter(274, "Caption", "Show On Statement");
                            layoutBuilder.AddAttribute(275, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<DxCheckBox<bool?>>(276);
                                itemBuilder.AddComponentParameter(277, "AllowIndeterminateState", false);
                                itemBuilder.AddComponentParameter(278, "CssClass", "checkbox");
                                itemBuilder.AddComponentParameter(279, "Enabled", canEditLab);
                                itemBuilder.AddComponentParameter(280, "Checked", Lab.ShowOnStatement);
                                itemBuilder.AddComponentParameter(281, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => Lab.ShowOnStatement = value));
                                itemBuilder.AddComponentParameter(282, "CheckedExpression", (Expression<Func<bool?>>)(() => Lab.ShowOnStatement));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(284);
                            layoutBuilder.AddComponentParameter(285, "ColSpanMd", 6);
                            // BeginRow forces Modifiers onto a new row. Together with Note, both
                            // at ColSpanMd 6, they fill one 12-column row at medium width and
                            // above.
                            layoutBuilder.AddComponentParameter(286, "BeginRow", true);
                            layoutBuilder.AddComponentParameter(287, "Caption", "Modifiers");
                            layoutBuilder.AddAttribute(288, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                // The tag box hands back a whole List of CodeModifierModel, which
                                // replaces Lab.Modifiers by assignment instead of being merged
                                // into it.
                                itemBuilder.OpenComponent<ModifiersTagBox>(289);
                                itemBuilder.AddComponentParameter(290, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(291, "Modifiers", Lab.Modifiers);
                                itemBuilder.AddComponentParameter(292, "ModifiersChanged", EventCallback.Factory.Create<List<CodeModifierModel>>(this, value => Lab.Modifiers = value));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            layoutBuilder.OpenComponent<DxFormLayoutItem>(294);
                            layoutBuilder.AddComponentParameter(295, "ColSpanMd", 6);
                            layoutBuilder.AddComponentParameter(296, "Caption", "Note");
                            layoutBuilder.AddAttribute(297, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                            {
                                itemBuilder.OpenComponent<PhsMemo>(298);
                                itemBuilder.AddComponentParameter(299, "Rows", 4);
                                itemBuilder.AddComponentParameter(300, "ReadOnly", !canEditLab);
                                itemBuilder.AddComponentParameter(301, "Text", Lab.Note);
                                itemBuilder.AddComponentParameter(302, "TextChanged", EventCallback.Factory.Create<string>(this, value => Lab.Note = value));
                                itemBuilder.AddComponentParameter(303, "TextExpression", (Expression<Func<string>>)(() => Lab.Note));
                                itemBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();

                            // The standing-order group spans all 12 small-breakpoint columns. Its
                            // header holds the Standing Order checkbox, and its items are the
                            // start date, stop date and frequency.
                            layoutBuilder.OpenComponent<DxFormLayoutGroup>(305);
                            layoutBuilder.AddComponentParameter(306, "ColSpanSm", 12);
                            layoutBuilder.AddAttribute(307, "HeaderContentTemplate", (RenderFragment<IFormLayoutGroupInfo>)(groupInfo => headerBuilder =>
                            {
                                headerBuilder.OpenElement(308, "div");
                                headerBuilder.AddAttribute(309, "b-01wuc5q6z1");
                                headerBuilder.OpenComponent<PhsCheckBox<bool?>>(310);
                                headerBuilder.AddComponentParameter(311, "Checked", Lab.StandingOrder);
                                // The header checkbox goes through StandingOrderChanged. Turning
                                // the order off there also clears the three schedule fields below.
                                headerBuilder.AddComponentParameter(312, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, StandingOrderChanged));
                                headerBuilder.AddComponentParameter(313, "CheckedExpression", (Expression<Func<bool?>>)(() => Lab.StandingOrder));
                                headerBuilder.AddComponentParameter(314, "AllowIndeterminateState", false);
                                headerBuilder.AddComponentParameter(315, "CssClass", "checkbox");
                                headerBuilder.AddComponentParameter(316, "Enabled", canEditLab);
                                headerBuilder.AddAttribute(317, "ChildContent", (RenderFragment)(labelBuilder =>
                                {
                                    labelBuilder.AddContent(318, "Standing Order");
                                }));
                                headerBuilder.CloseComponent();
                                headerBuilder.CloseElement();
                            }));
                            layoutBuilder.AddAttribute(319, "Items", (RenderFragment)(groupBuilder =>
                            {
                                groupBuilder.OpenComponent<DxFormLayoutItem>(320);
                                groupBuilder.AddComponentParameter(321, "ColSpanSm", 6);
                                groupBuilder.AddComponentParameter(322, "ColSpanLg", 4);
                                groupBuilder.AddComponentParameter(323, "Caption", "Start Date");
                                groupBuilder.AddAttribute(324, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                                {
                                    itemBuilder.OpenComponent<PhsDateEdit>(325);
                                    // These schedule fields are editable only when canEditLab is
                                    // true and StandingOrder is exactly true. A null or false
                                    // StandingOrder makes them read-only, the same condition under
                                    // which StandingOrderChanged clears them.
                                    itemBuilder.AddComponentParameter(326, "ReadOnly", !canEditLab || Lab?.StandingOrder != true);
                                    itemBuilder.AddComponentParameter(327, "Date", Lab.StartDate);
                                    itemBuilder.AddComponentParameter(328, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => Lab.StartDate = value));
                                    itemBuilder.AddComponentParameter(329, "DateExpression", (Expression<Func<DateTime?>>)(() => Lab.StartDate));
                                    itemBuilder.CloseComponent();
                                }));
                                groupBuilder.CloseComponent();

                                groupBuilder.OpenComponent<DxFormLayoutItem>(331);
                                groupBuilder.AddComponentParameter(332, "ColSpanSm", 6);
                                groupBuilder.AddComponentParameter(333, "ColSpanLg", 4);
                                groupBuilder.AddComponentParameter(334, "Caption", "Stop Date");
                                groupBuilder.AddAttribute(335, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                                {
                                    itemBuilder.OpenComponent<PhsDateEdit>(336);
                                    itemBuilder.AddComponentParameter(337, "ReadOnly", !canEditLab || Lab?.StandingOrder != true);
                                    itemBuilder.AddComponentParameter(338, "Date", Lab.StopDate);
                                    itemBuilder.AddComponentParameter(339, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => Lab.StopDate = value));
                                    itemBuilder.AddComponentParameter(340, "DateExpression", (Expression<Func<DateTime?>>)(() => Lab.StopDate));
                                    itemBuilder.CloseComponent();
                                }));
                                groupBuilder.CloseComponent();

                                groupBuilder.OpenComponent<DxFormLayoutItem>(342);
                                groupBuilder.AddComponentParameter(343, "ColSpanSm", 6);
                                groupBuilder.AddComponentParameter(344, "ColSpanLg", 4);
                                groupBuilder.AddComponentParameter(345, "Caption", "Frequency");
                                groupBuilder.AddAttribute(346, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                                {
                                    itemBuilder.OpenComponent<DxSpinEdit<int?>>(347);
                                    // Frequency cannot go below zero. Like the other schedule
                                    // fields, it is locked unless StandingOrder is true.
                                    itemBuilder.AddComponentParameter(348, "MinValue", (int?)0);
                                    itemBuilder.AddComponentParameter(349, "ReadOnly", !canEditLab || Lab?.StandingOrder != true);
                                    itemBuilder.AddComponentParameter(350, "Value", Lab.Frequency);
                                    itemBuilder.AddComponentParameter(351, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => Lab.Frequency = value));
                                    itemBuilder.AddComponentParameter(352, "ValueExpression", (Expression<Func<int?>>)(() => Lab.Frequency));
                                    itemBuilder.CloseComponent();
                                }));
                                groupBuilder.CloseComponent();
                            }));
                            layoutBuilder.CloseComponent();
                        }));
                        contentBuilder.CloseComponent();
                    }));
                    // Stores the rendered EditForm instance in the form field once Blazor creates
                    // it.
                    formBuilder.AddComponentReferenceCapture(353, value => form = (EditForm)value);
                    formBuilder.CloseComponent();
                }));
                // Stores the chrome instance in dlgRef, which OkClicked uses to pass back the
                // saved encounter.
                builder.AddComponentReferenceCapture(354, value => dlgRef = (OkCancelChrome)value);
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Blazor renders once as soon as this method first awaits an unfinished task. That render
        /// happens before the permission and lookups arrive, so the dialog briefly appears
        /// read-only with empty lists, and it renders again when this method completes.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Runs before any load or edit, so the Dirty flag bound to ConfirmCancel counts only
            // changes made after the dialog opened.
            Lab.AcceptChanges();

            // The permission, lookup and current-user loads run one after another inside this
            // single ShowAndInvoke call.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Only the Result of the repository reply is used. The access check reads the
                // LabEdit entry from the returned dictionary.
                var prefDict = (await PrefRepo.Get(PrefName.LabEdit)).Result;
                // Example: with IgnoreEditPref false and LabEdit access absent, canEditLab is
                // false. With IgnoreEditPref true it is true whatever the preference says.
                canEditLab = IgnoreEditPref || prefDict.GetAccessPref(PrefName.LabEdit);

                // Fetches the five text-bound lists in one GetMany call. Each list is paired with
                // the Lab's current value for that field, and the combined result is what
                // BuildRenderTree indexes by LookupName.
                Lookups = (await LookupRepo.GetMany(
                    LookupArg.Make(LookupName.LabBodySite, Lab.BodySite),
                    LookupArg.Make(LookupName.LabContainer, Lab.Container),
                    LookupArg.Make(LookupName.LabSpecimenType, Lab.SpecimenType),
                    LookupArg.Make(LookupName.LabStorage, Lab.Storage),
                    LookupArg.Make(LookupName.CollectedLocation, Lab.CollectedLocation))).Result;
                // Each person field gets its own User lookup, seeded with that field's current
                // value. The ids Ordering Provider and Ordered By and the names Collected,
                // Certified and Performed By each produce a separate list.
                OrderingProviderLookup = (await LookupRepo.Get(LookupArg.Make(LookupName.User, Lab.OrderingProviderId))).Result;
                OrderingUserLookup = (await LookupRepo.Get(LookupArg.Make(LookupName.User, Lab.OrderingUserId))).Result;
                CollectedByUserLookup = (await LookupRepo.Get(LookupArg.Make(LookupName.User, Lab.CollectedBy))).Result;
                CertifiedByUserLookup = (await LookupRepo.Get(LookupArg.Make(LookupName.User, Lab.CertifiedBy))).Result;
                PerformedByUserLookup = (await LookupRepo.Get(LookupArg.Make(LookupName.User, Lab.PerformedBy))).Result;

                // Only the Description of the current user is kept. It becomes the value stamped
                // into the by-name fields when a date is first filled in.
                CurrentUser = (await CurrentUserRepo.Get()).Result.Description;
            });

            // Runs after the load so the Request Status combo, which carries the request-combo
            // input class, exists before SelectByClassName looks it up.
            await SelectByClassName("request-combo");
        }

        /// <summary>
        /// The by-name field is stamped only on the first date. Example: CertifiedDate null,
        /// CertifiedBy blank, user picks a date gives CertifiedBy = CurrentUser. Changing an
        /// existing date leaves CertifiedBy alone. Clearing the date sets CertifiedBy to null
        /// whatever it held.
        /// </summary>
        void CertifiedDateChanged(DateTime? dt)
        {
            // This check reads the old CertifiedDate, so it must run before the assignment at the
            // end. A name that is already present, even with no date, is kept.
            if (!Lab.CertifiedDate.HasValue && string.IsNullOrWhiteSpace(Lab.CertifiedBy))
            {
                Lab.CertifiedBy = CurrentUser;
            }
            // A cleared date always wipes the name, even one just stamped above. For example,
            // clearing an already-empty date with a blank name stamps the name and then nulls it
            // again.
            if (!dt.HasValue)
            {
                Lab.CertifiedBy = null;
            }
            Lab.CertifiedDate = dt;
        }
        /// <summary>
        /// Same rules as CertifiedDateChanged, applied to CollectDate and CollectedBy. A first date
        /// stamps CurrentUser, a later change keeps the existing name, and clearing the date clears
        /// the name.
        /// </summary>
        void CollectDateChanged(DateTime? dt)
        {
            if (!Lab.CollectDate.HasValue && string.IsNullOrWhiteSpace(Lab.CollectedBy))
            {
                Lab.CollectedBy = CurrentUser;
            }

            if (!dt.HasValue)
            {
                Lab.CollectedBy = null;
            }
            Lab.CollectDate = dt;
        }
        /// <summary>
        /// Same rules again, for PerformedDate and PerformedBy. The old-date check must stay ahead
        /// of the assignment at the end, or a first date would never stamp the name.
        /// </summary>
        void PerformedDateChanged(DateTime? dt)
        {
            if (!Lab.PerformedDate.HasValue && string.IsNullOrWhiteSpace(Lab.PerformedBy))
            {
                Lab.PerformedBy = CurrentUser;
            }

            if (!dt.HasValue)
            {
                Lab.PerformedBy = null;
            }
            Lab.PerformedDate = dt;
        }

        /// <summary>
        /// Stores the new flag first, then clears the schedule when the order is switched off.
        /// </summary>
        void StandingOrderChanged(bool? val)
        {
            Lab.StandingOrder = val;

            // A null value is treated like false. In either case StartDate, StopDate and Frequency
            // are set to null, so a non-standing order is never saved with leftover schedule
            // values.
            if (val.HasValue == false || val.Value == false)
            {
                Lab.StartDate = null;
                Lab.StopDate = null;
                Lab.Frequency = null;
            }
        }

        /// <summary>
        /// Handles the chrome's OK callback. The button is enabled only when canEditLab is true.
        /// </summary>
        async void OkClicked()
        {
            // The save model wraps the same Lab instance edited in the form, together with the
            // Encounter parameter. ActionGuid is added separately.
            var model = new AddUpdateLabModel(Lab, Encounter);
            model.ActionGuid = ActionGuid;
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<EncounterModel>? returnData;

                // A Lab with an id is updated and one without is added, so a new Lab must arrive
                // with LabId null.
                if (Lab.LabId.HasValue == true)
                {
                    returnData = await LabRepo.UpdateLab(model);
                }
                else
                {
                    returnData = await LabRepo.AddLab(model);
                }

                // Only an explicit Success of true closes the path. A null reply or a failed one
                // leaves the dialog open with the user's edits still in Lab.
                if (returnData?.Success == true)
                {
                    // The returned RepoServiceResult of EncounterModel is passed to the chrome's
                    // Select, which receives the encounter as saved by the repository.
                    await dlgRef?.Select(returnData);
                }
            });
        }
    }
}
