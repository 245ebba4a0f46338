/*
 * Shows a tab strip over a monograph result. Tab 0 puts the patient monograph URL in an iframe.
 * Tab 1 offers a combo to pick one of the drug monographs and puts the picked one's URL in an
 * iframe. A third tab appears only when MedId has a value, and it renders no content of its own:
 * choosing it runs the ActiveTabIndex setter, which asks the medication repo for an info URL and
 * opens it in a new browser window through JS interop. OnParametersSet sets the picked monograph
 * to the first in the list whenever parameters arrive.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication.Monograph;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Medication.Monograph
{
    public partial class MonographViewer : PhsComponentBase
    {
        [Parameter, EditorRequired] public MonographResultModel MonographResult { get; set; }
        /// <summary>
        /// Controls whether the third tab exists, and FetchInfoUrl reads MedId.Value. That tab is
        /// only built when MedId has a value, which keeps that read from being reached while MedId
        /// is null.
        /// </summary>
        [Parameter, EditorRequired] public int? MedId { get; set; }
        [Parameter, EditorRequired] public int? PatientId { get; set; }

        [Inject] private IMessageSvc msgSvc {  get; set; }
        [Inject] private IMedicationRepo medRepo { get; set; }

        /// <summary>
        /// The monograph currently picked on the provider tab. It is null when DrugMonographs is
        /// null or empty, and tab 1 then shows an alert instead of the combo and iframe.
        /// </summary>
        private DrugMonographModel CurrentDrugMonograph { get; set; }

        private int activeTabIndex;

        /// <summary>
        /// Tab changes from DxTabs come through this setter. Setting index 2 calls FetchInfoUrl;
        /// the returned Task is not awaited, so the setter returns while the fetch continues.
        /// </summary>
        private int ActiveTabIndex
        {
            get
            {
                return activeTabIndex;
            }
            set
            {
                activeTabIndex = value;

                if (activeTabIndex == 2) //MedInfo
                {
                    FetchInfoUrl();
                }
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "monograph-viewer");
            if (MonographResult != null)
            {
                builder.OpenComponent<DxTabs>(2);
                builder.AddAttribute(3, "ActiveTabIndex", ActiveTabIndex);
                // The callback assigns through the property rather than the field, so the setter's
                // Infobutton check runs on each tab change.
                builder.AddAttribute(4, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, value => ActiveTabIndex = value));
                builder.AddAttribute(5, "ChildContent", (RenderFragment)(tabs =>
                {
                    tabs.OpenComponent<DxTab>(6);
                    tabs.AddAttribute(7, "Text", "Patient Instructions");
                    tabs.CloseComponent();
                    tabs.OpenComponent<DxTab>(8);
                    tabs.AddAttribute(9, "Text", "Provider Reference");
                    tabs.CloseComponent();
                    if (MedId.HasValue)
                    {
                        tabs.OpenComponent<DxTab>(10);
                        tabs.AddAttribute(11, "Text", "Infobutton");
                        tabs.CloseComponent();
                    }
                }));
                builder.CloseComponent();

                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "mt-1");
                // Only indexes 0 and 1 have a case. For index 2 the content div stays empty, and
                // the info page opens in a separate window instead.
                switch (ActiveTabIndex)
                {
                    case 0:
                        builder.OpenElement(14, "iframe");
                        builder.AddAttribute(15, "class", "monograph-patient-content");
                        builder.AddAttribute(16, "src", MonographResult.PatientMonographUrl);
                        builder.CloseElement();
                        break;
                    case 1:
                        if (CurrentDrugMonograph != null)
                        {
                            builder.OpenElement(17, "div");
                            builder.AddAttribute(18, "class", "mt-3");
                            builder.OpenComponent<DxFormLayout>(19);
                            builder.AddAttribute(20, "ChildContent", (RenderFragment)(layout =>
                            {
                                layout.OpenComponent<DxFormLayoutItem>(21);
                                layout.AddAttribute(22, "Caption", CaptionFor(() => CurrentDrugMonograph.Title));
                                layout.AddAttribute(23, "ColSpanMd", DefColMdSpan);
                                layout.AddAttribute(24, "CssClass", "mt-1");
                                layout.AddAttribute(25, "Template", (RenderFragment<object>)(context => item =>
                                {
                                    item.OpenComponent<PhsCombo<DrugMonographModel>>(26);
                                    item.AddAttribute(27, "TextFieldName", "Title");
                                    // The combo lists every monograph in the result and uses Title
                                    // as the display text.
                                    item.AddAttribute(28, "Data", MonographResult.DrugMonographs);
                                    item.AddAttribute(30, "Value", CurrentDrugMonograph);
                                    // Picking a new monograph re-renders the component, so the
                                    // provider iframe below switches to that monograph's Url.
                                    item.AddAttribute(31, "ValueChanged", EventCallback.Factory.Create<DrugMonographModel>(this, value => CurrentDrugMonograph = value));
                                    item.AddAttribute(32, "ValueExpression", (Expression<Func<DrugMonographModel>>)(() => CurrentDrugMonograph));
                                    item.CloseComponent();
                                }));
                                layout.CloseComponent();
                            }));
                            builder.CloseComponent();
                            builder.CloseElement();

                            builder.OpenElement(33, "iframe");
                            builder.AddAttribute(34, "class", "monograph-provider-content");
                            // Reaching this line requires CurrentDrugMonograph to be non-null,
                            // which the surrounding check guarantees.
                            builder.AddAttribute(35, "src", CurrentDrugMonograph.Url);
                            builder.CloseElement();
                        }
                        else
                        {
                            builder.OpenComponent<PhsAlert>(36);
                            builder.AddAttribute(37, "Message", "No Drug Monograph.");
                            builder.CloseComponent();
                        }
                        break;
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private async Task FetchInfoUrl()
        {
            // The repository call and the window opening both run inside the delegate handed to
            // ProcessingSvc.ShowAndInvoke.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                RepoServiceResult<TorsaNia.Shared.Models.Common.SingleValueResponse<string>> res = await medRepo.Info(MedId.Value, PatientId);
                if(res.Success)
                {
                    // On success the response Value is a URL. Calling "open" with "_blank" asks
                    // the browser's window.open to load it in a new tab.
                    await JSRuntime.InvokeVoidAsync("open", res.Result.Value, "_blank");
                }
                else
                {
                    // On failure the same Value field is shown as the error text, so that field
                    // carries either a URL or a message depending on Success.
                    msgSvc.ShowError(res.Result.Value, "Error");
                }
            });
        }

        protected override void OnParametersSet()
        {
            // This runs again each time the parent passes parameters, so any earlier pick is
            // replaced by the first monograph. For example, with monographs [A, B], if the user
            // picks B and the parent then re-renders, the pick returns to A.
            CurrentDrugMonograph = MonographResult?.DrugMonographs?.FirstOrDefault();
        }
    }
}
