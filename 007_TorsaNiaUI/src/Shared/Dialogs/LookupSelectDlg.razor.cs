/*
 * Shows a modal for picking one or several entries of a lookup list and hands the choice back
 * through the surrounding OkCancelChrome. On initialization it loads the list from the cached
 * lookup repository when a Lookup name is given; otherwise it uses the Values passed in. The
 * render tree shows a tag box when AllowMultiSelect is set and a combo otherwise. Each editor
 * writes back into Selected or SelectedItems, which decides whether Ok is enabled. Ok turns the
 * chosen ids into LookupItemModel instances taken from Values and passes them to the chrome's
 * Select, which closes the modal.
 */
#nullable enable
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using System.Linq.Expressions;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class LookupSelectDlg : PhsComponentBase
    {
        [Inject]
        private ICachedLookupRepo repo { get; set; }

        /// <summary>
        /// When set, OnInitializedAsync replaces Values with the repository result for this lookup;
        /// a failed fetch leaves Values as it was passed in.
        /// </summary>
        [Parameter]
        public LookupName? Lookup { get; set; }

        [Parameter]
        public LookupResult? Values { get; set; }

        [Parameter]
        public bool AllowMultiSelect { get; set; }

        /// <summary>
        /// Single-select choice bound to the combo; SelectedItems plays the same role for the tag
        /// box.
        /// </summary>
        public int? Selected { get; set; }
        public List<int?>? SelectedItems { get; set; }
        /// <summary>
        /// Filled by the reference capture after the first render; Ok needs it to close the dialog.
        /// </summary>
        private OkCancelChrome okCancelChrome = default!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            // Ok is enabled once a single value is chosen or the multi-select list holds at least
            // one id; a null list gives false because null == true is false.
            builder.AddComponentParameter(1, nameof(OkCancelChrome.EnableOkButton), Selected.HasValue || SelectedItems?.Any() == true);
            builder.AddComponentParameter(2, nameof(OkCancelChrome.OkClicked), EventCallback.Factory.Create(this, Ok));
            builder.AddAttribute(3, nameof(OkCancelChrome.ChildContent), (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayout>(4);
                layout.AddComponentParameter(5, "CssClass", "row-margin-0 mb-1");
                layout.AddAttribute(6, "ChildContent", (RenderFragment)(items =>
                {
                    items.OpenComponent<DxFormLayoutItem>(7);
                    items.AddComponentParameter(8, "ColSpanMd", 12);
                    items.AddAttribute(9, "Template", (RenderFragment<object>)(context => editor =>
                    {
                        if (AllowMultiSelect)
                        {
                            // Items are matched by their int? Id and shown by Description; the
                            // CssClass set here is the class OnInitializedAsync passes to
                            // SelectByClassName.
                            editor.OpenComponent<DxTagBox<LookupItemModel, int?>>(10);
                            editor.AddComponentParameter(11, "Data", Values);
                            editor.AddComponentParameter(12, "CssClass", "lookup-dlg-tagbox");
                            editor.AddComponentParameter(13, "TextFieldName", "Description");
                            editor.AddComponentParameter(14, "ValueFieldName", "Id");
                            editor.AddComponentParameter(15, "SearchMode", ListSearchMode.AutoSearch);
                            editor.AddComponentParameter(16, "SearchFilterCondition", ListSearchFilterCondition.Contains);
                            editor.AddComponentParameter(17, "NullText", "Select Items(s)");
                            editor.AddComponentParameter(18, "Values", SelectedItems);
                            // ToList copies the editor's selection into a new list, so
                            // SelectedItems does not share the collection the tag box hands over.
                            editor.AddComponentParameter(19, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<int?>>(this, values => SelectedItems = values.ToList()));
                            // The expression names the bound property for Blazor's form and
                            // validation plumbing.
                            editor.AddComponentParameter(20, "ValuesExpression", (Expression<Func<IEnumerable<int?>?>>)(() => SelectedItems));
                            editor.CloseComponent();
                            return;
                        }

                        editor.OpenComponent<PhsComboLookup>(21);
                        editor.AddComponentParameter(22, "InputCssClass", "lookup-dlg-combo");
                        editor.AddComponentParameter(23, "Data", Values);
                        editor.AddComponentParameter(24, "ShowClearButton", false);
                        editor.AddComponentParameter(25, "Value", Selected);
                        editor.AddComponentParameter(26, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => Selected = value));
                        editor.AddComponentParameter(27, "ValueExpression", (Expression<Func<int?>>)(() => Selected));
                        editor.CloseComponent();
                    }));
                    items.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(28, value => okCancelChrome = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            if (Lookup.HasValue)
            {
                await this.ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var result = await(repo.Get(LookupArg.Make(Lookup.Value)));
                    if (result.Success)
                    {
                        Values = result.Result;
                    }
                });
            }
            
            // The class name matches the CssClass or InputCssClass given to whichever editor
            // BuildRenderTree renders, so the call targets the visible editor.
            await SelectByClassName(AllowMultiSelect ? "lookup-dlg-tagbox" : "lookup-dlg-combo");
        }

        private async Task Ok()
        {
            if (AllowMultiSelect)
            {
                if (SelectedItems?.Any() == true)
                {
                    // Maps the chosen ids back to full models by filtering Values on Id; for ids 3
                    // and 7 the list holds the Values entries with Id 3 or 7, in Values order.
                    await okCancelChrome?.Select(Values!.FindAll(x => SelectedItems.Contains(x.Id)));
                }
                await okCancelChrome?.Select((List<LookupItemModel>?)null);
            }
            else
            {
                if (Selected != null)
                {
                    // First throws when no entry in Values has the Selected id, so Selected must
                    // come from the current Values.
                    await okCancelChrome?.Select(Values!.First(x => x.Id == Selected));
                }

                await okCancelChrome?.Select((LookupItemModel?)null);
            }
        }
    }
}
