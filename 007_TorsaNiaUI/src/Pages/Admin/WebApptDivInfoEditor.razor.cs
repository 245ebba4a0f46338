/*
 * Edits a web appointment's division, appointment type and message inside an OK/Cancel dialog. On
 * initialization it loads the division and appointment-type lookups behind a loading panel, marks
 * the model as unchanged and focuses the division combo. Rendering waits until both the model and
 * the lookups exist. Each editor is bound two-way to the model, and the model's Dirty flag drives
 * both the OK button and the cancel confirmation. OK saves the model through the repo and, on
 * success, passes the save result to the chrome instance captured at render time.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Admin;

public class WebApptDivInfoEditor : DialogComponentBase
{
    /// <summary>
    /// Null until OnInitializedAsync assigns it, and that null is what keeps BuildRenderTree from
    /// rendering anything.
    /// </summary>
    private LookupsResult lookups;
    /// <summary>
    /// Assigned by the reference capture when the chrome renders, so it stays null until the first
    /// render that passes the null checks.
    /// </summary>
    private OkCancelChrome okCancelChrome;


    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Both checks are needed because the lookup indexers below would throw on a null lookups,
        // and every editor reads Model.
        if (Model is not null && lookups is not null)
        {
            __builder.OpenComponent<OkCancelChrome>(0);
            __builder.AddComponentParameter(1, "OkClicked", Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new Func<Task>(OkClicked)));
            // EnableOkButton and ConfirmCancel both take Model.Dirty, so enabling OK and
            // confirming cancel always switch together.
            __builder.AddComponentParameter(2, "EnableOkButton", Model.Dirty);
            __builder.AddComponentParameter(3, "ConfirmCancel", Model.Dirty);
            __builder.AddAttribute(4, "ChildContent", (RenderFragment)((__builder2) =>
            {
                __builder2.OpenComponent<DxFormLayout>(5);
                __builder2.AddAttribute(6, "ChildContent", (RenderFragment)((__builder3) =>
                {

                    __builder3.OpenComponent<DxFormLayoutItem>(7);
                    __builder3.AddComponentParameter(8, "Caption", "Division");
                    __builder3.AddComponentParameter(9, "ColSpanMd", 12);
                    __builder3.AddAttribute(10, "ChildContent", (RenderFragment<object>)((context) => __builder5 =>
                    {
                        __builder5.OpenComponent<PhsComboLookup>(11);
                        __builder5.AddComponentParameter(12, "Data", (TorsaNia.UI.Code.Data.Lookup.LookupResult)(lookups[LookupName.Division]));
                        // OnInitializedAsync passes this class name to FocusByClassName to put
                        // focus in this combo.
                        __builder5.AddComponentParameter(13, "InputCssClass", "div-lookup");
                        __builder5.AddComponentParameter(14, "Value", (int?)(Model.DivisionId));
                        // Value, ValueChanged and ValueExpression together make a two-way binding:
                        // each selection is written straight into Model.DivisionId, and the
                        // expression identifies the bound property to the editor.
                        __builder5.AddComponentParameter(15, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int?>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback((object)this, __value => Model.DivisionId = __value, Model.DivisionId)));
                        __builder5.AddComponentParameter(16, "ValueExpression", (System.Linq.Expressions.Expression<Func<int?>>)(() => Model.DivisionId));
                        __builder5.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(17, "\r\n            ");
                    __builder3.OpenComponent<DxFormLayoutItem>(18);
                    __builder3.AddComponentParameter(19, "Caption", "Appt Type");
                    __builder3.AddComponentParameter(20, "ColSpanMd", 12);
                    __builder3.AddAttribute(21, "ChildContent", (RenderFragment<object>)((context) => __builder5 =>
                    {
                        __builder5.OpenComponent<PhsComboLookup>(22);
                        // Uses the same binding pattern as the division combo, against the
                        // appointment-type lookup.
                        __builder5.AddComponentParameter(23, "Data", (TorsaNia.UI.Code.Data.Lookup.LookupResult)(lookups[LookupName.AppointmentType]));
                        __builder5.AddComponentParameter(24, "Value", (int?)(Model.AppointmentTypeId));
                        __builder5.AddComponentParameter(25, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int?>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback((object)this, __value => Model.AppointmentTypeId = __value, Model.AppointmentTypeId)));
                        __builder5.AddComponentParameter(26, "ValueExpression", (System.Linq.Expressions.Expression<Func<int?>>)(() => Model.AppointmentTypeId));
                        __builder5.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(27, "\r\n            ");
                    __builder3.OpenComponent<DxFormLayoutGroup>(28);
                    __builder3.AddComponentParameter(29, "Caption", "Appointment Message");
                    __builder3.AddComponentParameter(30, "CssClass", "phs-layout-no-padding");
                    __builder3.AddAttribute(31, "ChildContent", (RenderFragment)((__builder4) =>
                    {
                        __builder4.OpenComponent<DxFormLayoutItem>(32);
                        __builder4.AddComponentParameter(33, "CssClass", "phs-layout-no-padding");
                        __builder4.AddComponentParameter(34, "ColSpanMd", 12);
                        __builder4.AddAttribute(35, "ChildContent", (RenderFragment<object>)((context) => __builder6 =>
                        {

                            __builder6.OpenComponent<PhsMemo>(36);
                            // OnInput writes each change into Model.AppointmentMessage while the
                            // user types rather than when focus leaves, so Dirty can change
                            // without the memo losing focus.
                            __builder6.AddComponentParameter(37, "BindValueMode", BindValueMode.OnInput);
                            __builder6.AddComponentParameter(38, "Text", Model.AppointmentMessage);
                            __builder6.AddComponentParameter(39, "TextChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback((object)this, __value => Model.AppointmentMessage = __value, Model.AppointmentMessage)));
                            __builder6.AddComponentParameter(40, "TextExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => Model.AppointmentMessage));
                            __builder6.CloseComponent();


                        }));
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
            }));
            // OkClicked uses this captured instance to hand back the save result.
            __builder.AddComponentReferenceCapture(41, (__value) => okCancelChrome = (TorsaNia.UI.Shared.Dialogs.OkCancelChrome)__value);
            __builder.CloseComponent();
        }
    }

    /// <summary>
    /// Supplied by the caller. OnInitializedAsync dereferences it with no null check, so it must be
    /// set before the dialog initializes.
    /// </summary>
    [Parameter]
    public WebAppointmentDivInfoModel Model { get; set; }

    [Inject]
    private IWebApptDivInfoRepo WebApptDivInfoRepo { get; set; }

    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }


    protected override async Task OnInitializedAsync()
    {
        // initial retrieval is async and shows a loading panel
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Each lookup name is paired with the model's current id for that field.
            var args = new[]
            {
                LookupArg.Make(LookupName.Division, Model.DivisionId),
                LookupArg.Make(LookupName.AppointmentType, Model.AppointmentTypeId)
            };
            // Setting lookups here is what lets the render path get past its null check.
            lookups = (await LookupRepo.GetMany(args)).Result;
        });

        // Runs after the lookups have loaded and outside the loading-panel callback, so the
        // model's current values become the unchanged baseline before the user can edit anything.
        Model.AcceptChanges();
        // Uses the class name set on the division combo.
        await FocusByClassName("div-lookup");
    }

    private async Task OkClicked()
    {
        // The save result is used both to test for success and as the value handed to the chrome.
        var r = await WebApptDivInfoRepo.Save(Model);
        // Only a successful save reaches Select. A failed save does nothing further here and
        // leaves the model's edits in place. The null-conditional skips the call when no chrome
        // was captured.
        if (r.Success) await okCancelChrome?.Select(r);
    }
}
