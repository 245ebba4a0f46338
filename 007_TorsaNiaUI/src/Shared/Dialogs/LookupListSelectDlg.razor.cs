/*
 * Lets the user pick one item of a lookup list shown in a DevExpress grid inside SelectChrome,
 * where each row is a clickable link. The items come from the Data parameter, or are loaded from
 * ICachedLookupRepo whenever a different LookupName arrives. Clicking a row passes that item to
 * the captured SelectChrome's Select, and Cancel passes null through the same path, so
 * SelectChrome receives every outcome.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Util;
using System;
using System.Linq;
using System.Threading.Tasks;


namespace TorsaNia.UI.Shared.Dialogs
{
    public class LookupListSelectDlg : CyvirenComponentBase
    {
        [Parameter]
        public LookupName? LookupName { get; set; }

        [Parameter]
        public LookupResult Data { get; set; }

        [Inject] 
        private ICachedLookupRepo LookupRepo { get; set; }

        /// <summary>
        /// This is assigned by the component reference capture at the end of BuildRenderTree.
        /// </summary>
        SelectChrome selectChrome;

        /// <summary>
        /// The incoming parameters are inspected before base.SetParametersAsync applies them. After
        /// that call the old LookupName would already be overwritten, so no change could be
        /// detected.
        /// </summary>
        public override async Task SetParametersAsync(ParameterView parameters)
        {
            bool loadData = false;
            foreach (var parameterInfo in parameters)
            {
                if (parameterInfo.Name == "LookupName")
                {
                    LookupName newValue = (LookupName)parameterInfo.Value;
                    // Example: the current value is null and X arrives, so they differ and a load
                    // is scheduled. If X arrives again on a later parent render, nothing is
                    // reloaded.
                    if (newValue != LookupName)
                    {
                        LookupName = (LookupName?)parameterInfo.Value;
                        loadData = true;
                    }
                }
            }

            // The base call assigns every parameter, including Data. A load below then replaces
            // Data, so when the name changes the loaded list wins over any Data passed in.
            await base.SetParametersAsync(parameters);

            if (loadData)
            {
                // loadData is only set after a LookupName value arrived, so .Value has a value
                // here. The trailing .Result is read from the awaited repository response.
                Data = (await LookupRepo.Get(LookupArg.Make(LookupName.Value))).Result;
            }

            // This re-renders after the possible asynchronous load so the grid shows the new Data.
            StateHasChanged();
        }

        async Task Select(LookupItemModel item)
        {
            await selectChrome?.Select(item);
        }
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<SelectChrome>(0);
            // Cancel is routed through Select with null, the same path used when a row is chosen.
            __builder.AddAttribute(1, "CancelClicked", EventCallback.Factory.Create(this, () => Select(null)));
            __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
                __builder2.OpenElement(3, "div");
                __builder2.AddAttribute(4, "class", "mt-1");
                __builder2.OpenComponent<DevExpress.Blazor.DxFormLayout>(5);
                __builder2.AddAttribute(6, "ChildContent", (RenderFragment)((__builder3) => {
                __builder3.OpenComponent<DevExpress.Blazor.DxFormLayoutItem>(7);
                __builder3.AddAttribute(8, "ColSpanMd", 12);
                __builder3.AddAttribute(9, "Template", (RenderFragment<object>)((context) => (__builder4) => {
                    // Until Data is non-null the form item renders empty and no grid is created.
                    if (Data != null)
                    {
                    __builder4.OpenComponent<DevExpress.Blazor.DxGrid>(23);
                    __builder4.AddAttribute(24, "Data", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>( Data ));
                    __builder4.AddAttribute(25, "KeyFieldName", "Id");
                    __builder4.AddAttribute(26, "AllowSort", false);
                    __builder4.AddAttribute(27, "Columns", (RenderFragment)((__builder5) => {
                        __builder5.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(28);
                        // The column caption is the enum's description, or "Name" when no
                        // LookupName is set.
                        __builder5.AddAttribute(29, "Caption", LookupName.HasValue? LookupName.Value.GetEnumDescription(): "Name");
                        __builder5.AddAttribute(30, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)((c) => (__builder6) => {
                            // A row whose item is not a LookupItemModel renders an empty cell with
                            // no link.
                            var item = c.DataItem as LookupItemModel;
                            if (item != null)
                            {
                        __builder6.OpenComponent<TorsaNia.UI.Code.Controls.CyvirenNavLink>(31);
                        __builder6.AddAttribute(32, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Select(item)));
                        __builder6.AddAttribute(33, "ChildContent", (RenderFragment)((__builder7) => {
                            __builder7.AddContent(34, item.Description);
                        }
                        ));
                        __builder6.CloseComponent();
                            }
                    }
                    ));
                    __builder5.CloseComponent();
                }
                ))
                ;
                __builder4.CloseComponent();
                    }
            }
            ));
                __builder3.CloseComponent();
            }
            ));
                __builder2.CloseComponent();
                __builder2.CloseElement();
            }
            ));
            __builder.AddComponentReferenceCapture(36, (__value) => {
                selectChrome = (SelectChrome)__value;
            }
            );
            __builder.CloseComponent();
        }
    }
}
