/*
 * Shows a modal dialog for editing one radiology order. It builds its UI in C# render-tree code
 * instead of Razor markup. An OkCancelChrome wraps two tabs: an order form whose fields write
 * straight back into the Radiology model, and a list of results for that order. OnInitializedAsync
 * sets the model's unchanged baseline, works out whether editing is allowed, loads the user
 * lookups for the two user combos and derives IsFemale from the patient record. OkClicked
 * validates the form, sends an add or update request depending on whether the order already has an
 * id, and on success hands the repository result to the chrome's Select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using DevExpress.Blazor;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Radiology
{
    public class RadiologyEditorDlg : DialogComponentBase
    {
        [Parameter] public RadiologyModel Radiology { get; set; }
        [Parameter] public EncounterModel Encounter { get; set; }
        /// <summary>
        /// When true, the PatientRadiologyEdit preference is never fetched and every field is
        /// editable.
        /// </summary>
        [Parameter] public bool IgnoreEditPref { get; set; }
        /// <summary>
        /// The caller's value is only a starting point. OnInitializedAsync overwrites it whenever
        /// the encounter has a patient id, and it decides whether the Pregnancy Status item is
        /// rendered.
        /// </summary>
        [Parameter] public bool IsFemale { get; set; }
        /// <summary>
        /// Copied unchanged into the save request in OkClicked.
        /// </summary>
        [Parameter] public string ActionGuid { get; set; }
        [Inject] MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
        [Inject] ICurrentUserRepo CurrentUser { get; set; }
        [Inject] IPatientRepo PatientRepo { get; set; }
        [Inject] IRadiologyRepo RadiologyRepo { get; set; }
        [Inject] ICachedPrefRepo PrefRepo { get; set; }
        [Inject] ICachedLookupRepo LookupRepo { get; set; }

        /// <summary>
        /// Set by the reference capture in BuildRenderTree. OkClicked uses it to pass the save
        /// result back through the chrome.
        /// </summary>
        private OkCancelChrome dlgRef;
        private EditForm form;
        /// <summary>
        /// Stays false until OnInitializedAsync resolves it, so the first render shows every field
        /// read-only and the OK button disabled.
        /// </summary>
        private bool canEditRadiology;
        private LookupResult orderingProviders;
        private LookupResult orderingUsers;

        /// <summary>
        /// Holds the row selected in the results list so the selection survives re-renders of this
        /// dialog.
        /// </summary>
        private RadiologyResultModel radResult;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Without a model nothing is rendered, not even the chrome.
            if (Radiology == null)
            {
                return;
            }

            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, "Description", Description);
            builder.AddComponentParameter(2, "EnableOkButton", canEditRadiology);
            // AcceptChanges runs at initialization, so only edits made in this dialog make the
            // chrome ask before cancelling.
            builder.AddComponentParameter(3, "ConfirmCancel", Radiology.Dirty);
            builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            // Each nested RenderFragment gets its own builder, so sequence numbers restart at 0
            // inside every lambda.
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(tabs =>
            {
                tabs.OpenComponent<DxTabs>(0);
                tabs.AddAttribute(1, "ChildContent", (RenderFragment)(pages =>
                {
                    pages.OpenComponent<DxTabPage>(0);
                    pages.AddComponentParameter(1, "Text", "Order");
                    pages.AddAttribute(2, "ChildContent", (RenderFragment)BuildOrderTab);
                    pages.CloseComponent();

                    pages.OpenComponent<DxTabPage>(3);
                    pages.AddComponentParameter(4, "Text", "Results");
                    pages.AddAttribute(5, "ChildContent", (RenderFragment)BuildResultsTab);
                    pages.CloseComponent();
                }));
                tabs.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(6, r => dlgRef = (OkCancelChrome)r);
            builder.CloseComponent();
        }

        private void BuildOrderTab(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(0);
            builder.AddComponentParameter(1, "Model", Radiology);
            // The EditContext argument is ignored. OkClicked validates through the captured form
            // reference instead.
            builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(_ => content =>
            {
                // Needed so that Validate in OkClicked checks the model's data annotations;
                // without it validation has no rules to apply.
                content.OpenComponent<DataAnnotationsValidator>(0);
                content.CloseComponent();

                content.OpenComponent<DxFormLayout>(1);
                content.AddComponentParameter(2, "Data", Radiology);
                // Adds a row-margin class only on iPad devices.
                content.AddComponentParameter(3, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-1");
                content.AddAttribute(4, "ChildContent", (RenderFragment)BuildOrderItems);
                content.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(3, r => form = (EditForm)r);
            builder.CloseComponent();
        }

        /// <summary>
        /// Each item is given its own region number from 0 to 12. Number 2 is used only for female
        /// patients, and the regions keep the other items' diffing stable when that item appears or
        /// disappears.
        /// </summary>
        private void BuildOrderItems(RenderTreeBuilder builder)
        {
            AddFormItem(builder, 0, "Request Status", 6, b =>
            {
                b.OpenComponent<CyvirenComboEnum<RadRequestStatus>>(0);
                b.AddComponentParameter(1, "ReadOnly", !canEditRadiology);
                // This class is the one SelectByClassName looks for at the end of
                // OnInitializedAsync.
                b.AddComponentParameter(2, "InputCssClass", "request-combo");
                b.AddComponentParameter(3, "Value", Radiology.ReqStatus);
                b.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<RadRequestStatus>(this, v => Radiology.ReqStatus = v));
                b.AddComponentParameter(5, "ValueExpression", (Expression<Func<RadRequestStatus>>)(() => Radiology.ReqStatus));
                b.CloseComponent();
            });

            AddFormItem(builder, 1, "Test Date", 6, b =>
            {
                b.OpenComponent<CyvirenDateEdit>(0);
                b.AddComponentParameter(1, "ReadOnly", !canEditRadiology);
                b.AddComponentParameter(2, "Date", Radiology.TestDate);
                b.AddComponentParameter(3, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, v => Radiology.TestDate = v));
                b.AddComponentParameter(4, "DateExpression", (Expression<Func<DateTime?>>)(() => Radiology.TestDate));
                b.CloseComponent();
            });

            if (IsFemale)
            {
                AddFormItem(builder, 2, "Pregnancy Status", 12, b =>
                {
                    b.OpenComponent<PregnancyStatusDropdown>(0);
                    b.AddComponentParameter(1, "ReadOnly", !canEditRadiology);
                    b.AddComponentParameter(2, "PregnancyStatus", Radiology.PregnancyStatus);
                    b.AddComponentParameter(3, "PregnancyStatusChanged", EventCallback.Factory.Create<PregnancyStatus?>(this, v => Radiology.PregnancyStatus = v));
                    b.AddComponentParameter(4, "PregnancyStatusDesc", Radiology.PregnancyStatusDesc);
                    b.AddComponentParameter(5, "PregnancyStatusDescChanged", EventCallback.Factory.Create<string>(this, v => Radiology.PregnancyStatusDesc = v));
                    b.CloseComponent();
                });
            }

            AddFormItem(builder, 3, "Ordering Provider", 6, b =>
            {
                b.OpenComponent<CyvirenComboLookup>(0);
                b.AddComponentParameter(1, "Data", orderingProviders);
                b.AddComponentParameter(2, "ReadOnly", !canEditRadiology);
                b.AddComponentParameter(3, "Value", Radiology.OrderingProviderId);
                b.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Radiology.OrderingProviderId = v));
                b.AddComponentParameter(5, "ValueExpression", (Expression<Func<int?>>)(() => Radiology.OrderingProviderId));
                b.CloseComponent();
            });

            AddFormItem(builder, 4, "Outside Provider", 6, b =>
            {
                b.OpenComponent<OutsideProviderFinderControl>(0);
                b.AddComponentParameter(1, "ReadOnly", !canEditRadiology);
                b.AddComponentParameter(2, "OutsideProviderId", Radiology.OutsideProviderId);
                b.AddComponentParameter(3, "OutsideProviderIdChanged", EventCallback.Factory.Create<int?>(this, v => Radiology.OutsideProviderId = v));
                b.CloseComponent();
            });

            AddFormItem(builder, 5, "Ordered By", 6, b =>
            {
                b.OpenComponent<CyvirenComboLookup>(0);
                b.AddComponentParameter(1, "Data", orderingUsers);
                // Always read-only whatever the edit permission, so the ordering user is only
                // displayed here.
                b.AddComponentParameter(2, "ReadOnly", true);
                b.AddComponentParameter(3, "Value", Radiology.OrderingUserId);
                b.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Radiology.OrderingUserId = v));
                b.AddComponentParameter(5, "ValueExpression", (Expression<Func<int?>>)(() => Radiology.OrderingUserId));
                b.CloseComponent();
            });

            AddFormItem(builder, 6, "Date Completed", 6, b =>
            {
                b.OpenComponent<CyvirenDateTimeEdit>(0);
                b.AddComponentParameter(1, "DateTime", Radiology.CompletedDate);
                // Goes through CompletedDateChanged instead of a direct assignment so that
                // Completed By is filled in or cleared along with the date.
                b.AddComponentParameter(2, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, new Func<DateTime?, Task>(CompletedDateChanged)));
                b.AddComponentParameter(3, "DateTimeExpression", (Expression<Func<DateTime?>>)(() => Radiology.CompletedDate));
                b.AddComponentParameter(4, "ReadOnly", !canEditRadiology);
                b.CloseComponent();
            });

            AddFormItem(builder, 7, "Completed By", 6, b =>
            {
                b.OpenComponent<CyvirenComboLookup>(0);
                b.AddComponentParameter(1, "Data", orderingUsers);
                // Binds the combo to the CompletedBy text instead of a user id, because that field
                // stores the user's description string.
                b.AddComponentParameter(2, "BindToText", true);
                b.AddComponentParameter(3, "ReadOnly", true);
                b.AddComponentParameter(4, "Text", Radiology.CompletedBy);
                b.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, v => Radiology.CompletedBy = v));
                b.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => Radiology.CompletedBy));
                b.CloseComponent();
            });

            AddFormItem(builder, 8, "Billable", 6, b =>
            {
                b.OpenComponent<DxCheckBox<BillStatus?>>(0);
                // Maps the two checkbox states onto BillStatus: unchecked means NotBillable and
                // checked means ToBeBilled. Indeterminate is turned off, so a click always gives
                // one of these two values.
                b.AddComponentParameter(1, "ValueUnchecked", (BillStatus?)BillStatus.NotBillable);
                b.AddComponentParameter(2, "ValueChecked", (BillStatus?)BillStatus.ToBeBilled);
                b.AddComponentParameter(3, "AllowIndeterminateState", false);
                b.AddComponentParameter(4, "Enabled", canEditRadiology);
                b.AddComponentParameter(5, "CssClass", "checkbox");
                b.AddComponentParameter(6, "Checked", Radiology.BillStatus);
                b.AddComponentParameter(7, "CheckedChanged", EventCallback.Factory.Create<BillStatus?>(this, v => Radiology.BillStatus = v));
                b.AddComponentParameter(8, "CheckedExpression", (Expression<Func<BillStatus?>>)(() => Radiology.BillStatus));
                b.CloseComponent();
            }, 3);

            AddFormItem(builder, 9, "Show On Statement", 6, b =>
            {
                b.OpenComponent<DxCheckBox<bool?>>(0);
                b.AddComponentParameter(1, "AllowIndeterminateState", false);
                b.AddComponentParameter(2, "CssClass", "checkbox");
                b.AddComponentParameter(3, "Enabled", canEditRadiology);
                b.AddComponentParameter(4, "Checked", Radiology.ShowOnStatement);
                b.AddComponentParameter(5, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => Radiology.ShowOnStatement = v));
                b.AddComponentParameter(6, "CheckedExpression", (Expression<Func<bool?>>)(() => Radiology.ShowOnStatement));
                b.CloseComponent();
            }, 3);

            AddFormItem(builder, 10, "Radiologist", 12, b =>
            {
                b.OpenComponent<OutsideProviderFinderControl>(0);
                b.AddComponentParameter(1, "ReadOnly", !canEditRadiology);
                // Binds the finder's text instead of an id, unlike Outside Provider above, so the
                // radiologist is stored as free text.
                b.AddComponentParameter(2, "OutsideProviderText", Radiology.Radiologist);
                b.AddComponentParameter(3, "OutsideProviderTextChanged", EventCallback.Factory.Create<string>(this, v => Radiology.Radiologist = v));
                b.CloseComponent();
            });

            AddFormItem(builder, 11, "Modifiers", 12, b =>
            {
                b.OpenComponent<ModifiersTagBox>(0);
                b.AddComponentParameter(1, "ReadOnly", !canEditRadiology);
                b.AddComponentParameter(2, "Modifiers", Radiology.Modifiers);
                b.AddComponentParameter(3, "ModifiersChanged", EventCallback.Factory.Create<List<CodeModifierModel>>(this, v => Radiology.Modifiers = v));
                b.CloseComponent();
            });

            AddFormItem(builder, 12, "Note", 12, b =>
            {
                b.OpenComponent<CyvirenMemo>(0);
                b.AddComponentParameter(1, "Rows", 4);
                b.AddComponentParameter(2, "ReadOnly", !canEditRadiology);
                b.AddComponentParameter(3, "Text", Radiology.Note);
                b.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, v => Radiology.Note = v));
                b.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => Radiology.Note));
                b.CloseComponent();
            });
        }

        /// <summary>
        /// Wraps one caption and editor in a DxFormLayoutItem inside its own region, so the
        /// editor's internal sequence numbers cannot clash with those of the other items. ColSpanMd
        /// is set only when a value is passed; otherwise the layout's default applies. For example,
        /// the Billable item gets ColSpanSm 6 and ColSpanMd 3.
        /// </summary>
        private static void AddFormItem(RenderTreeBuilder builder, int sequence, string caption, int colSpanSm, RenderFragment content, int? colSpanMd = null)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "ColSpanSm", colSpanSm);
            if (colSpanMd != null)
            {
                builder.AddComponentParameter(2, "ColSpanMd", colSpanMd.Value);
            }
            builder.AddComponentParameter(3, "Caption", caption);
            // The layout item's ChildContent takes a context argument, which is discarded; the
            // same content fragment is returned for it.
            builder.AddAttribute(4, "ChildContent", (RenderFragment<object>)(_ => content));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private void BuildResultsTab(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mt-1");
            builder.AddAttribute(2, "style", "min-height: 15em");
            builder.OpenComponent<RadiologyResultList>(3);
            // The list loads results by this id. For an order that has not been saved yet, the id
            // is null.
            builder.AddComponentParameter(4, "RadiologyId", Radiology.RadiologyId);
            builder.AddComponentParameter(5, "SelectedItem", radResult);
            builder.AddComponentParameter(6, "SelectedItemChanged", EventCallback.Factory.Create<RadiologyResultModel>(this, r => radResult = r));
            builder.CloseComponent();
            builder.CloseElement();
        }

        protected override async Task OnInitializedAsync()
        {
            // Done first so the loaded values count as the clean baseline that ConfirmCancel
            // compares against.
            Radiology.AcceptChanges();

            // The || short-circuits, so the preference lookup runs only when IgnoreEditPref is
            // false.
            canEditRadiology = IgnoreEditPref || (await PrefRepo.Get(PrefName.PatientRadiologyEdit, null)).Result.GetAccessPref(PrefName.PatientRadiologyEdit);
            // Each lookup is built with the model's current id for that field. The provider combo
            // and the Ordered By/Completed By combos use separate lookup results.
            orderingProviders = (await LookupRepo.Get(LookupArg.Make(LookupName.User, Radiology?.OrderingProviderId))).Result;
            orderingUsers = (await LookupRepo.Get(LookupArg.Make(LookupName.User, Radiology?.OrderingUserId))).Result;

            // With no patient id, IsFemale keeps the value the caller passed in.
            if (Encounter.PatientId != null)
            {
                var patientRes = await PatientRepo.Get(Encounter.PatientId.Value);
                // A missing gender becomes the enum's default through GetValueOrDefault, so only
                // an explicit Female turns the pregnancy item on.
                IsFemale = patientRes.Result.Gender.GetValueOrDefault() == Gender.Female;
            }

            // Targets the Request Status combo, whose input carries this class.
            await SelectByClassName("request-combo");
        }

        /// <summary>
        /// Reads the old CompletedDate before assigning the new one, so the order of the steps
        /// matters. Old null, new date: CompletedBy becomes the current user's description. Old
        /// null, new null: it is set and then cleared. Old date, new date: CompletedBy is kept. Any
        /// date cleared to null: CompletedBy becomes null.
        /// </summary>
        private async Task CompletedDateChanged(DateTime? dt)
        {
            if (Radiology.CompletedDate == null)
            {
                Radiology.CompletedBy = (await CurrentUser.Get()).Result.Description;
            }

            if (dt == null)
            {
                Radiology.CompletedBy = null;
            }
            
            Radiology.CompletedDate = dt;
        }

        private async void OkClicked()
        {
            // If the form reference has not been captured, the comparison is null == false, which
            // is false, so saving goes ahead without validation.
            if (form?.EditContext?.Validate() == false)
            {
                return;
            }
            // The request starts from the model's values and then gets the encounter note id and
            // row version taken from the Encounter parameter.
            var model = new AddUpdateRadiologyModel(Radiology);
            model.EncounterNoteId = Encounter.EncounterNoteId;
            model.EncounterNoteRowVersion = Encounter.EncounterNoteRowVersion;
            model.ActionGuid = ActionGuid;

            // Declared outside the lambda so the value assigned inside ShowAndInvoke is kept in
            // this method's scope.
            RepoServiceResult<EncounterModel> updateRes = null;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // A null RadiologyId means the order is new and is added; any existing id sends an
                // update.
                updateRes = Radiology.RadiologyId == null ? await RadiologyRepo.AddRadiology(model) : await RadiologyRepo.UpdateRadiology(model);

                // If the call fails, the chrome's Select is not called and this method does
                // nothing else with the result.
                if (updateRes?.Success == true)
                {
                    await dlgRef?.Select(updateRes);
                }
            });
        }
    }
}
