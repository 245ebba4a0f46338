// Stand-in for DevExpress.Blazor: DxFormLayout lays out its groups and items on the Bootstrap 12-column grid.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public interface IFormLayoutGroupInfo
    {
        string Caption { get; }
        bool Expanded { get; }
    }

    public abstract class FormLayoutItemBase : DxComponentBase
    {
        [CascadingParameter] protected DxFormLayout Layout { get; set; }

        [Parameter] public string Caption { get; set; }
        [Parameter] public int ColSpanXs { get; set; }
        [Parameter] public int ColSpanSm { get; set; }
        [Parameter] public int ColSpanMd { get; set; }
        [Parameter] public int ColSpanLg { get; set; }
        [Parameter] public int ColSpanXl { get; set; }
        [Parameter] public bool BeginRow { get; set; }
        [Parameter] public bool Visible { get; set; } = true;

        protected string ColumnClasses()
        {
            var css = new List<string> { ColSpanXs > 0 ? "col-" + ColSpanXs : "col-12" };
            if (ColSpanSm > 0) css.Add("col-sm-" + ColSpanSm);
            if (ColSpanMd > 0) css.Add("col-md-" + ColSpanMd);
            if (ColSpanLg > 0) css.Add("col-lg-" + ColSpanLg);
            if (ColSpanXl > 0) css.Add("col-xl-" + ColSpanXl);
            return string.Join(" ", css);
        }

        protected void RenderRowBreak(RenderTreeBuilder builder)
        {
            if (BeginRow) builder.AddMarkupContent(0, "<div class=\"w-100\"></div>");
        }
    }

    public class DxFormLayout : DxComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public object Data { get; set; }
        [Parameter] public ItemCaptionAlignment ItemCaptionAlignment { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-fl row g-2", CssClass));
            AddAttributes(builder, 2);
            builder.OpenComponent<CascadingValue<DxFormLayout>>(3);
            builder.AddComponentParameter(4, "Value", this);
            builder.AddComponentParameter(5, "IsFixed", true);
            builder.AddComponentParameter(6, "ChildContent", ChildContent);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    public class DxFormLayoutGroup : FormLayoutItemBase, IFormLayoutGroupInfo
    {
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public RenderFragment Items { get; set; }
        [Parameter] public RenderFragment<IFormLayoutGroupInfo> HeaderTemplate { get; set; }
        [Parameter] public RenderFragment<IFormLayoutGroupInfo> HeaderContentTemplate { get; set; }
        [Parameter] public FormLayoutGroupDecoration Decoration { get; set; }
        [Parameter] public GroupExpandButtonDisplayMode ExpandButtonDisplayMode { get; set; }
        /// <summary>
        /// AnimationType is accepted but never read here, so the group's body appears or disappears
        /// at once; in DevExpress this parameter chooses the animation played when a group expands
        /// or collapses.
        /// </summary>
        [Parameter] public LayoutAnimationType AnimationType { get; set; }
        [Parameter] public bool Expanded { get; set; } = true;
        [Parameter] public EventCallback<bool> ExpandedChanged { get; set; }

        private async Task Toggle()
        {
            Expanded = !Expanded;
            await ExpandedChanged.InvokeAsync(Expanded);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible) return;
            RenderRowBreak(builder);
            var boxed = Decoration != FormLayoutGroupDecoration.None;
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", Css(ColumnClasses(), "dxbl-fl-group", CssClass));
            AddAttributes(builder, 3);
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", boxed ? "card h-100" : "h-100");
            if (HeaderTemplate != null)
            {
                builder.AddContent(6, HeaderTemplate(this));
            }
            else if (HeaderContentTemplate != null || !string.IsNullOrEmpty(Caption) || ExpandButtonDisplayMode == GroupExpandButtonDisplayMode.Start)
            {
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", Css("dxbl-group-header d-flex align-items-center", boxed ? "card-header" : null));
                if (ExpandButtonDisplayMode == GroupExpandButtonDisplayMode.Start || ExpandButtonDisplayMode == GroupExpandButtonDisplayMode.Auto && ExpandedChanged.HasDelegate)
                {
                    builder.OpenElement(9, "button");
                    builder.AddAttribute(10, "type", "button");
                    builder.AddAttribute(11, "class", "btn btn-link btn-sm p-0 me-1");
                    builder.AddAttribute(12, "aria-expanded", Expanded.ToString().ToLowerInvariant());
                    builder.AddAttribute(13, "onclick", EventCallback.Factory.Create(this, Toggle));
                    builder.AddContent(14, Expanded ? "▾" : "▸");
                    builder.CloseElement();
                }
                if (HeaderContentTemplate != null) builder.AddContent(15, HeaderContentTemplate(this));
                else builder.AddContent(16, Caption);
                builder.CloseElement();
            }
            if (Expanded)
            {
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", boxed ? "card-body row g-2" : "row g-2");
                builder.AddContent(19, Items ?? ChildContent);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class DxFormLayoutItem : FormLayoutItemBase
    {
        [Parameter] public string CaptionCssClass { get; set; }
        [Parameter] public bool ReadOnly { get; set; }
        [Parameter] public RenderFragment<object> ChildContent { get; set; }
        [Parameter] public RenderFragment<object> Template { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible) return;
            RenderRowBreak(builder);
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", Css(ColumnClasses(), "dxbl-fl-item", CssClass));
            AddAttributes(builder, 3);
            if (!string.IsNullOrEmpty(Caption))
            {
                builder.OpenElement(4, "label");
                builder.AddAttribute(5, "class", Css("form-label dxbl-fl-cpt mb-0", CaptionCssClass));
                builder.AddContent(6, Caption);
                builder.CloseElement();
            }
            var content = Template ?? ChildContent;
            if (content != null)
            {
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "dxbl-fl-ctrl");
                if (ReadOnly) builder.AddAttribute(9, "inert", true);
                builder.AddContent(10, content(new ValueEditContext { Value = Layout?.Data }));
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
