/*
 * Renders the property panel for one layout item of the additional demographics form. Each editor
 * writes straight into the LayoutItem instance it was given and then raises LayoutItemChanged with
 * that same instance, so the parent sees the change on the object it already holds. Label, column
 * span, display and new-row settings appear for every item. Header, rows and height settings are
 * added only when the item is a container, memo or image item, respectively. On initialization the
 * panel calls SelectByClassName with the CSS class assigned to the label text box.
 */
namespace TorsaNia.UI.Pages.Patient.Demographics
{
    using DevExpress.Blazor;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using TorsaNia.UI.Code.BaseComponent;
    using TorsaNia.UI.Code.Controls.Editors;
    using TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;
    using System;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    public class AddlDemoConfigProperties : PhsComponentBase
    {
        public AddlDemoConfigProperties()
        {
        }

        [Parameter]
        public LayoutItemBase LayoutItem { get; set; }

        [Parameter]
        public EventCallback<LayoutItemBase> LayoutItemChanged { get; set; }

        /// <summary>
        /// Every editor except the label calls this after its lambda has mutated LayoutItem, to
        /// pass the same object back to the parent.
        /// </summary>
        private void UpdateBinding()
        {
            LayoutItemChanged.InvokeAsync(LayoutItem);
        }

        /// <summary>
        /// Runs once when the panel is created. The class name used by FocusCaption must match the
        /// InputCssClass given to the label text box below, because that text box is the only
        /// element here that carries it.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await FocusCaption();
        }

        public async Task FocusCaption()
        {
            await SelectByClassName("addl-demo-props-caption", null);
        }
        /// <summary>
        /// Caption edits come through this method rather than an inline lambda. It sets the caption
        /// before raising LayoutItemChanged, so the parent receives the new text.
        /// </summary>
        private void UpdateLabel(string text)
        {
            LayoutItem.Caption = text;
            LayoutItemChanged.InvokeAsync(LayoutItem);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "Caption", "Label");
            builder.AddComponentParameter(2, "ColSpanXs", 12);
            // The layout context argument is unused. Each ChildContent fragment renders exactly
            // one bound Phs editor.
            builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(context => content =>
            {
                content.OpenComponent<PhsTextBox>(4);
                content.AddComponentParameter(5, "Text", LayoutItem.Caption);
                content.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => LayoutItem.Caption));
                content.AddComponentParameter(7, "TextChanged", EventCallback.Factory.Create<string>(this, UpdateLabel));
                // OnDelayedInput commits the caption after the user pauses typing, so the parent
                // is notified once per pause rather than on every keystroke.
                content.AddComponentParameter(8, "BindValueMode", BindValueMode.OnDelayedInput);
                content.AddComponentParameter(9, "InputCssClass", "addl-demo-props-caption");
                content.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(10, "\r\n");

            builder.OpenComponent<DxFormLayoutItem>(11);
            builder.AddComponentParameter(12, "Caption", "Column Span");
            builder.AddComponentParameter(13, "ColSpanXs", 12);
            builder.AddAttribute(14, "ChildContent", (RenderFragment<object>)(context => content =>
            {
                content.OpenComponent<PhsSpinEdit<int>>(15);
                // The span is limited to 1 through 12, matching a 12-column grid. The value feeds
                // the ColSpanXL parameter of the DxFormLayoutItem that AdditionalDemographicsItem
                // renders, and OnInput pushes each step at once.
                content.AddComponentParameter(16, "MinValue", 1);
                content.AddComponentParameter(17, "MaxValue", 12);
                content.AddComponentParameter(18, "BindValueMode", BindValueMode.OnInput);
                content.AddComponentParameter(19, "Value", LayoutItem.ColSpanXL);
                content.AddComponentParameter(20, "ValueChanged", EventCallback.Factory.Create<int>(this, value =>
                {
                    LayoutItem.ColSpanXL = value;
                    UpdateBinding();
                }));
                content.AddComponentParameter(21, "ValueExpression", (Expression<Func<int>>)(() => LayoutItem.ColSpanXL));
                content.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(22, "\r\n");

            builder.OpenComponent<DxFormLayoutItem>(23);
            builder.AddComponentParameter(24, "Caption", "Display Field");
            builder.AddComponentParameter(25, "ColSpanXs", 12);
            builder.AddAttribute(26, "ChildContent", (RenderFragment<object>)(context => content =>
            {
                content.OpenComponent<PhsCheckBox<bool>>(27);
                content.AddComponentParameter(28, "AllowIndeterminateState", false);
                // Display drives the Visible parameter of the rendered field in
                // AdditionalDemographicsItem. The indeterminate state is turned off because the
                // property is a plain bool.
                content.AddComponentParameter(29, "Checked", LayoutItem.Display);
                content.AddComponentParameter(30, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value =>
                {
                    LayoutItem.Display = value;
                    UpdateBinding();
                }));
                content.AddComponentParameter(31, "CheckedExpression", (Expression<Func<bool>>)(() => LayoutItem.Display));
                content.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(32, "\r\n");

            builder.OpenComponent<DxFormLayoutItem>(33);
            builder.AddComponentParameter(34, "Caption", "Begin New Row");
            builder.AddComponentParameter(35, "ColSpanXs", 12);
            builder.AddAttribute(36, "ChildContent", (RenderFragment<object>)(context => content =>
            {
                content.OpenComponent<PhsCheckBox<bool>>(37);
                content.AddComponentParameter(38, "AllowIndeterminateState", false);
                // BeginRow is passed through to the BeginRow parameter of the rendered
                // DxFormLayoutItem, so the field starts a new row.
                content.AddComponentParameter(39, "Checked", LayoutItem.BeginRow);
                content.AddComponentParameter(40, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value =>
                {
                    LayoutItem.BeginRow = value;
                    UpdateBinding();
                }));
                content.AddComponentParameter(41, "CheckedExpression", (Expression<Func<bool>>)(() => LayoutItem.BeginRow));
                content.CloseComponent();
            }));
            builder.CloseComponent();

            // Unlike the exact type checks in AdditionalDemographicsItem, these is patterns also
            // match subclasses. The captured variable is the same object as LayoutItem, so edits
            // land on it. Each optional block keeps its own sequence-number range (42 to 50, 51 to
            // 60, 61 to 69), so the render diff can tell the blocks apart whichever of them
            // appear.
            if (LayoutItem is LayoutContainer container)
            {
                builder.OpenComponent<DxFormLayoutItem>(42);
                builder.AddComponentParameter(43, "Caption", "Show Header");
                builder.AddComponentParameter(44, "ColSpanXs", 12);
                builder.AddAttribute(45, "ChildContent", (RenderFragment<object>)(context => content =>
                {
                    content.OpenComponent<PhsCheckBox<bool>>(46);
                    content.AddComponentParameter(47, "AllowIndeterminateState", false);
                    content.AddComponentParameter(48, "Checked", container.DisplayAsGroup);
                    content.AddComponentParameter(49, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value =>
                    {
                        container.DisplayAsGroup = value;
                        UpdateBinding();
                    }));
                    content.AddComponentParameter(50, "CheckedExpression", (Expression<Func<bool>>)(() => container.DisplayAsGroup));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            if (LayoutItem is MemoLayoutItem memo)
            {
                builder.OpenComponent<DxFormLayoutItem>(51);
                builder.AddComponentParameter(52, "Caption", "Rows");
                builder.AddComponentParameter(53, "ColSpanXs", 12);
                builder.AddAttribute(54, "ChildContent", (RenderFragment<object>)(context => content =>
                {
                    content.OpenComponent<PhsSpinEdit<int>>(55);
                    // Rows has a floor of 1 but no upper limit.
                    content.AddComponentParameter(56, "MinValue", 1);
                    content.AddComponentParameter(57, "BindValueMode", BindValueMode.OnInput);
                    content.AddComponentParameter(58, "Value", memo.Rows);
                    content.AddComponentParameter(59, "ValueChanged", EventCallback.Factory.Create<int>(this, value =>
                    {
                        memo.Rows = value;
                        UpdateBinding();
                    }));
                    content.AddComponentParameter(60, "ValueExpression", (Expression<Func<int>>)(() => memo.Rows));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            if (LayoutItem is ImageLayoutItem image)
            {
                builder.OpenComponent<DxFormLayoutItem>(61);
                builder.AddComponentParameter(62, "Caption", "Height");
                builder.AddComponentParameter(63, "ColSpanXs", 12);
                builder.AddAttribute(64, "ChildContent", (RenderFragment<object>)(context => content =>
                {
                    content.OpenComponent<PhsTextBox>(65);
                    // Height is free text, committed only when the box loses focus. The string is
                    // used unchanged as the img height attribute, so a value such as 120 or 120px
                    // passes through exactly as typed.
                    content.AddComponentParameter(66, "BindValueMode", BindValueMode.OnLostFocus);
                    content.AddComponentParameter(67, "Text", image.Height);
                    content.AddComponentParameter(68, "TextChanged", EventCallback.Factory.Create<string>(this, value =>
                    {
                        image.Height = value;
                        UpdateBinding();
                    }));
                    content.AddComponentParameter(69, "TextExpression", (Expression<Func<string>>)(() => image.Height));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }
        }
    }
}
