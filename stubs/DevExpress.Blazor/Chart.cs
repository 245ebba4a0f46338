// Stand-in for DevExpress.Blazor: DxChart draws its line series as an SVG chart (points, value labels, constant lines, argument labels, tooltip).
using System.Collections;
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public class ChartElementFormat
    {
        internal string Format { get; private init; }

        // LDML date patterns such as "MM/dd/yy" read the same as .NET custom formats.
        public static ChartElementFormat FromLdmlString(string format) => new() { Format = format };
    }

    public class ChartSeriesPoint
    {
        public object Argument { get; init; }
        public object Value { get; init; }
        public IEnumerable<object> DataItems { get; init; }

        public RenderFragment Render(Func<ChartSeriesPoint, RenderFragment> template) => template(this);
    }

    public class ChartTooltipData
    {
        public ChartSeriesPoint Point { get; init; }
    }

    public class ChartPointAppearance
    {
        public System.Drawing.Color Color { get; set; }
    }

    public class ChartSeriesPointCustomizationSettings
    {
        public ChartSeriesPoint Point { get; init; }
        public ChartPointAppearance PointAppearance { get; } = new();
    }

    internal interface IChartSeries
    {
        string Name { get; }
        List<ChartSeriesPoint> Points(IEnumerable data);
        bool LabelsVisible { get; set; }
        RenderFragment<ChartTooltipData> Tooltip { get; set; }
    }

    public class DxChart : DxComponentBase
    {
        [Parameter] public IEnumerable Data { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Width { get; set; }
        /// <summary>
        /// LabelOverlap is accepted but never read, so every value label is drawn even where labels
        /// overlap. In DevExpress the chart can hide or stack overlapping labels.
        /// </summary>
        [Parameter] public ChartLabelOverlap LabelOverlap { get; set; }
        [Parameter] public Action<ChartSeriesPointCustomizationSettings> CustomizeSeriesPoint { get; set; }

        private readonly List<IChartSeries> series = new();
        private readonly List<DxChartConstantLine> lines = new();
        internal string ArgumentFormat;
        private ChartSeriesPoint hovered;
        private IChartSeries hoveredSeries;

        internal void Add(IChartSeries s) { if (!series.Contains(s)) { series.Add(s); StateHasChanged(); } }
        internal void Add(DxChartConstantLine l) { if (!lines.Contains(l)) { lines.Add(l); StateHasChanged(); } }
        internal void Remove(DxChartConstantLine l) { if (lines.Remove(l)) StateHasChanged(); }
        internal void Changed() => StateHasChanged();

        private static double? Number(object v) => v switch
        {
            null => null,
            DateTime d => d.Ticks,
            IConvertible c => Convert.ToDouble(c, CultureInfo.InvariantCulture),
            _ => null
        };

        private string ArgumentText(object a) => a is IFormattable f ? f.ToString(ArgumentFormat, CultureInfo.CurrentCulture) : a?.ToString();

        /// <summary>
        /// The stub draws the whole chart as a fixed 600 by 300 SVG. Arguments and values are
        /// mapped onto linear scales, with DateTime mapped by ticks. The only axis labels are the
        /// argument text under each point. The DevExpress chart draws its own axis ticks at regular
        /// intervals instead.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            const double w = 600, h = 300, pad = 40;
            var all = series.Select(s => (Series: s, Points: s.Points(Data ?? Array.Empty<object>()))).ToList();
            var points = all.SelectMany(s => s.Points).Where(p => Number(p.Value).HasValue && Number(p.Argument).HasValue).ToList();
            var values = points.Select(p => Number(p.Value).Value).Concat(lines.Where(l => l.Value.HasValue).Select(l => l.Value.Value)).ToList();
            var args = points.Select(p => Number(p.Argument).Value).ToList();
            double minV = values.DefaultIfEmpty(0).Min(), maxV = values.DefaultIfEmpty(1).Max();
            double minA = args.DefaultIfEmpty(0).Min(), maxA = args.DefaultIfEmpty(1).Max();
            if (maxV == minV) { maxV += 1; minV -= 1; }
            if (maxA == minA) { maxA += 1; minA -= 1; }
            double X(double a) => pad + (a - minA) / (maxA - minA) * (w - 2 * pad);
            double Y(double v) => h - pad - (v - minV) / (maxV - minV) * (h - 2 * pad);
            string F(double d) => d.ToString("0.##", CultureInfo.InvariantCulture);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-chart position-relative", CssClass));
            builder.AddAttribute(2, "style", string.IsNullOrEmpty(Width) ? null : $"width:{Width}");
            AddAttributes(builder, 3);
            builder.OpenComponent<CascadingValue<DxChart>>(4);
            builder.AddComponentParameter(5, "Value", this);
            builder.AddComponentParameter(6, "IsFixed", true);
            builder.AddComponentParameter(7, "ChildContent", ChildContent);
            builder.CloseComponent();
            builder.OpenElement(8, "svg");
            builder.AddAttribute(9, "viewBox", $"0 0 {w} {h}");
            builder.AddAttribute(10, "width", "100%");
            builder.AddAttribute(11, "role", "img");
            builder.AddMarkupContent(12, $"<line x1=\"{pad}\" y1=\"{h - pad}\" x2=\"{w - pad}\" y2=\"{h - pad}\" stroke=\"#888\" />");
            foreach (var line in lines.Where(l => l.Value.HasValue))
            {
                var y = F(Y(line.Value.Value));
                builder.AddMarkupContent(13, $"<line x1=\"{pad}\" x2=\"{w - pad}\" y1=\"{y}\" y2=\"{y}\" stroke=\"{System.Net.WebUtility.HtmlEncode(line.Color ?? "#c00")}\" stroke-width=\"{line.Width}\" />");
                if (line.LabelText != null)
                    builder.AddMarkupContent(14, $"<text x=\"{pad}\" y=\"{F(Y(line.Value.Value) + (line.LabelAlignment == VerticalAlignment.Bottom ? 12 : -3))}\" font-size=\"10\">{System.Net.WebUtility.HtmlEncode(line.LabelText)}</text>");
            }
            foreach (var (s, pts) in all)
            {
                var ordered = pts.Where(p => Number(p.Value).HasValue && Number(p.Argument).HasValue).OrderBy(p => Number(p.Argument)).ToList();
                // Points are joined by straight segments in one fixed colour. A spline series is
                // therefore not smoothed, and every series looks alike, unlike DevExpress, which
                // curves spline series and gives each series its own palette colour.
                builder.AddMarkupContent(15, $"<polyline fill=\"none\" stroke=\"#0d6efd\" stroke-width=\"2\" points=\"{string.Join(" ", ordered.Select(p => F(X(Number(p.Argument).Value)) + "," + F(Y(Number(p.Value).Value))))}\" />");
                foreach (var p in ordered)
                {
                    var point = p;
                    var settings = new ChartSeriesPointCustomizationSettings { Point = p };
                    settings.PointAppearance.Color = System.Drawing.Color.FromArgb(13, 110, 253);
                    CustomizeSeriesPoint?.Invoke(settings);
                    var c = settings.PointAppearance.Color;
                    double x = X(Number(p.Argument).Value), y = Y(Number(p.Value).Value);
                    builder.OpenElement(16, "circle");
                    builder.AddAttribute(17, "cx", F(x));
                    builder.AddAttribute(18, "cy", F(y));
                    builder.AddAttribute(19, "r", "4");
                    builder.AddAttribute(20, "fill", $"#{c.R:x2}{c.G:x2}{c.B:x2}");
                    builder.AddAttribute(21, "onmouseover", EventCallback.Factory.Create(this, () => { hovered = point; hoveredSeries = s; }));
                    builder.AddAttribute(22, "onmouseout", EventCallback.Factory.Create(this, () => hovered = null));
                    builder.CloseElement();
                    if (s.LabelsVisible)
                        builder.AddMarkupContent(23, $"<text x=\"{F(x)}\" y=\"{F(y - 8)}\" font-size=\"10\" text-anchor=\"middle\">{System.Net.WebUtility.HtmlEncode(Convert.ToString(p.Value, CultureInfo.CurrentCulture))}</text>");
                    builder.AddMarkupContent(24, $"<text x=\"{F(x)}\" y=\"{h - pad + 14}\" font-size=\"10\" text-anchor=\"middle\">{System.Net.WebUtility.HtmlEncode(ArgumentText(p.Argument))}</text>");
                }
            }
            builder.CloseElement();
            // The tooltip is placed in the chart's top-right corner. DevExpress shows it beside
            // the hovered point.
            if (hovered != null && hoveredSeries?.Tooltip != null)
            {
                builder.OpenElement(25, "div");
                builder.AddAttribute(26, "class", "dxbl-chart-tooltip card position-absolute top-0 end-0");
                builder.AddContent(27, hoveredSeries.Tooltip(new ChartTooltipData { Point = hovered }));
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class DxChartSplineSeries<T, TArgument, TValue> : ComponentBase, IChartSeries
    {
        [CascadingParameter] private DxChart Chart { get; set; }

        [Parameter] public string Name { get; set; }
        [Parameter] public Func<T, TArgument> ArgumentField { get; set; }
        [Parameter] public Func<T, TValue> ValueField { get; set; }
        /// <summary>
        /// HoverMode is accepted but not read, so hovering a point never highlights the series as
        /// DevExpress can.
        /// </summary>
        [Parameter] public ChartContinuousSeriesHoverMode HoverMode { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        public bool LabelsVisible { get; set; }
        public RenderFragment<ChartTooltipData> Tooltip { get; set; }

        /// <summary>
        /// A series adds itself here and is never removed, so it stays drawn after it leaves the
        /// markup. In DevExpress the series disappears with its component.
        /// </summary>
        protected override void OnInitialized() => Chart?.Add(this);

        public List<ChartSeriesPoint> Points(IEnumerable data) => data.OfType<T>()
            .GroupBy(i => ArgumentField(i))
            .Select(g => new ChartSeriesPoint { Argument = g.Key, Value = ValueField(g.First()), DataItems = g.Cast<object>().ToList() })
            .ToList();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<IChartSeries>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "IsFixed", true);
            builder.AddComponentParameter(3, "ChildContent", ChildContent);
            builder.CloseComponent();
        }
    }

    public class DxChartSeriesLabel : ComponentBase
    {
        [CascadingParameter] private IChartSeries Series { get; set; }
        [CascadingParameter] private DxChart Chart { get; set; }

        [Parameter] public bool Visible { get; set; }
        /// <summary>
        /// Position is not read: labels are always drawn just above their point. In DevExpress,
        /// Position can place labels inside or outside the point.
        /// </summary>
        [Parameter] public RelativePosition Position { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void OnParametersSet()
        {
            if (Series == null || Series.LabelsVisible == Visible) return;
            Series.LabelsVisible = Visible;
            Chart?.Changed();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) => builder.AddContent(0, ChildContent);
    }

    /// <summary>
    /// This component renders nothing and its parameters are never read. In DevExpress a visible
    /// connector draws a line from each label to its point.
    /// </summary>
    public class DxChartSeriesLabelConnector : ComponentBase
    {
        [Parameter] public bool Visible { get; set; }
        [Parameter] public int Width { get; set; }
    }

    public class DxChartTooltip : ComponentBase
    {
        [CascadingParameter] private IChartSeries Series { get; set; }

        [Parameter] public bool Enabled { get; set; }
        [Parameter] public RenderFragment<ChartTooltipData> ChildContent { get; set; }

        protected override void OnParametersSet()
        {
            if (Series != null) Series.Tooltip = Enabled ? ChildContent : null;
        }
    }

    public class DxChartValueAxis : ComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) => builder.AddContent(0, ChildContent);
    }

    public class DxChartArgumentAxis : ComponentBase
    {
        /// <summary>
        /// ArgumentType is not read. The stub's number mapping alone decides how arguments are
        /// placed, whereas DevExpress uses ArgumentType to set the axis data type.
        /// </summary>
        [Parameter] public ChartAxisDataType ArgumentType { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) => builder.AddContent(0, ChildContent);
    }

    public class DxChartAxisLabel : ComponentBase
    {
        [CascadingParameter] private DxChart Chart { get; set; }

        [Parameter] public ChartElementFormat Format { get; set; }

        protected override void OnParametersSet()
        {
            // Any DxChartAxisLabel sets the chart-wide argument format, even one placed inside
            // DxChartValueAxis, and value labels never get a format. In DevExpress an axis label
            // formats only the axis it belongs to.
            if (Chart == null || Chart.ArgumentFormat == Format?.Format) return;
            Chart.ArgumentFormat = Format?.Format;
            Chart.Changed();
        }
    }

    public class DxChartConstantLine : ComponentBase, IDisposable
    {
        [CascadingParameter] private DxChart Chart { get; set; }

        [Parameter] public double? Value { get; set; }
        [Parameter] public int Width { get; set; } = 1;
        [Parameter] public string Color { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        internal string LabelText;
        internal VerticalAlignment LabelAlignment;

        protected override void OnParametersSet() => Chart?.Add(this);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<DxChartConstantLine>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "IsFixed", true);
            builder.AddComponentParameter(3, "ChildContent", ChildContent);
            builder.CloseComponent();
        }

        public void Dispose() => Chart?.Remove(this);
    }

    public class DxChartConstantLineLabel : ComponentBase
    {
        [CascadingParameter] private DxChartConstantLine Line { get; set; }
        [CascadingParameter] private DxChart Chart { get; set; }

        [Parameter] public string Text { get; set; }
        [Parameter] public VerticalAlignment VerticalAlignment { get; set; }
        /// <summary>
        /// Position is not read here: the label is always drawn at the left end of the line.
        /// DevExpress uses Position to place it inside or outside the chart area.
        /// </summary>
        [Parameter] public RelativePosition Position { get; set; }

        protected override void OnParametersSet()
        {
            if (Line == null || Line.LabelText == Text && Line.LabelAlignment == VerticalAlignment) return;
            Line.LabelText = Text;
            Line.LabelAlignment = VerticalAlignment;
            Chart?.Changed();
        }
    }
}
