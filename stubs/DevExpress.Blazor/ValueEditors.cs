// Stand-in for DevExpress.Blazor: the value editors (DxSpinEdit, DxDateEdit, DxTimeEdit, DxMaskedInput, DxCheckBox, DxCalendar) bound through Value/ValueChanged.
using System.Globalization;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DevExpress.Blazor
{
    public class DxSpinEdit<T> : DxEditorBase
    {
        [Parameter] public T Value { get; set; }
        [Parameter] public EventCallback<T> ValueChanged { get; set; }
        [Parameter] public Expression<Func<T>> ValueExpression { get; set; }
        [Parameter] public T MinValue { get; set; }
        [Parameter] public T MaxValue { get; set; }
        [Parameter] public T Increment { get; set; }
        /// <summary>
        /// DisplayFormat is never read in this stub, so the number shows unformatted, unlike
        /// DevExpress, which formats the displayed value with it.
        /// </summary>
        [Parameter] public string DisplayFormat { get; set; }
        /// <summary>
        /// ShowSpinButtons is never read in this stub, unlike DevExpress, which hides the spin
        /// buttons when it is false.
        /// </summary>
        [Parameter] public bool ShowSpinButtons { get; set; } = true;

        private async Task SetText(string text)
        {
            if (!DataAccess.TryParse(text, out T value)) return;
            Value = value;
            await ValueChanged.InvokeAsync(value);
            NotifyFieldChanged(ValueExpression);
        }

        private static string Invariant(T value) => value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value?.ToString();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-spin-edit", CssClass));
            builder.OpenElement(2, "input");
            if (MinValue != null && !MinValue.Equals(default(T))) builder.AddAttribute(3, "min", Invariant(MinValue));
            if (MaxValue != null && !MaxValue.Equals(default(T))) builder.AddAttribute(4, "max", Invariant(MaxValue));
            builder.AddAttribute(5, "step", Increment != null && !Increment.Equals(default(T)) ? Invariant(Increment) : "any");
            AddInputAttributes(builder, "number", Invariant(Value));
            builder.AddAttribute(6, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetText(e.Value?.ToString())));
            builder.AddElementReferenceCapture(7, r => Input = r);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class DxDateEdit<T> : DxEditorBase
    {
        [Parameter] public T Date { get; set; }
        [Parameter] public EventCallback<T> DateChanged { get; set; }
        [Parameter] public Expression<Func<T>> DateExpression { get; set; }
        /// <summary>
        /// DisplayFormat is never read in this stub, so the browser's date input decides how the
        /// date looks, unlike DevExpress, which formats the shown date with it.
        /// </summary>
        [Parameter] public string DisplayFormat { get; set; }

        private async Task SetDate(T value)
        {
            Date = value;
            await DateChanged.InvokeAsync(value);
            NotifyFieldChanged(DateExpression);
        }

        private Task SetText(string text)
        {
            if (string.IsNullOrEmpty(text)) return SetDate(default);
            var date = DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            // The time of day the bound value had is kept.
            if (Date is DateTime old) date = date.Add(old.TimeOfDay);
            return SetDate((T)(object)date);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-date-edit input-group", CssClass));
            builder.OpenElement(2, "input");
            AddInputAttributes(builder, "date", Date is DateTime d ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : null);
            builder.AddAttribute(3, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetText(e.Value?.ToString())));
            builder.AddElementReferenceCapture(4, r => Input = r);
            builder.CloseElement();
            RenderClearButton(builder, Date is DateTime, () => SetDate(default));
            builder.CloseElement();
        }
    }

    public class DxTimeEdit<T> : DxEditorBase
    {
        [Parameter] public T Time { get; set; }
        [Parameter] public EventCallback<T> TimeChanged { get; set; }
        [Parameter] public Expression<Func<T>> TimeExpression { get; set; }
        [Parameter] public string DisplayFormat { get; set; }
        [Parameter] public string EditFormat { get; set; }
        [Parameter] public string Format { get; set; }
        /// <summary>
        /// ScrollPickerFormat is never read in this stub, which offers the browser's time input
        /// instead of the DevExpress scroll picker that this format lays out.
        /// </summary>
        [Parameter] public string ScrollPickerFormat { get; set; }

        // Seconds are edited when any of the formats shows them.
        private bool ShowSeconds => new[] { DisplayFormat, EditFormat, Format }.Any(f => f?.Contains('s') == true);

        private async Task SetTime(T value)
        {
            Time = value;
            await TimeChanged.InvokeAsync(value);
            NotifyFieldChanged(TimeExpression);
        }

        private Task SetText(string text)
        {
            if (string.IsNullOrEmpty(text)) return SetTime(default);
            var time = TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            object value = typeof(T) == typeof(TimeSpan) || typeof(T) == typeof(TimeSpan?)
                ? time
                : (Time is DateTime old ? old.Date : DateTime.Today).Add(time);
            return SetTime((T)value);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var format = ShowSeconds ? @"hh\:mm\:ss" : @"hh\:mm";
            string text = Time switch
            {
                DateTime d => d.TimeOfDay.ToString(format, CultureInfo.InvariantCulture),
                TimeSpan t => t.ToString(format, CultureInfo.InvariantCulture),
                _ => null
            };
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-time-edit input-group", CssClass));
            builder.OpenElement(2, "input");
            if (ShowSeconds) builder.AddAttribute(3, "step", 1);
            AddInputAttributes(builder, "time", text);
            builder.AddAttribute(4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetText(e.Value?.ToString())));
            builder.AddElementReferenceCapture(5, r => Input = r);
            builder.CloseElement();
            RenderClearButton(builder, text != null, () => SetTime(default));
            builder.CloseElement();
        }
    }

    public class DxMaskedInput<T> : DxEditorBase
    {
        [Parameter] public T Value { get; set; }
        [Parameter] public EventCallback<T> ValueChanged { get; set; }
        [Parameter] public Expression<Func<T>> ValueExpression { get; set; }
        [Parameter] public string Mask { get; set; }
        /// <summary>
        /// Only MaskMode.RegEx has an effect in this stub, and other mask modes accept any text,
        /// unlike DevExpress, which also applies numeric, date-time and text masks.
        /// </summary>
        [Parameter] public MaskMode MaskMode { get; set; }
        [Parameter] public string DisplayFormat { get; set; }

        private async Task SetText(string text)
        {
            // A regular-expression mask accepts only text that matches it whole.
            if (MaskMode == MaskMode.RegEx && !string.IsNullOrEmpty(Mask) && !Regex.IsMatch(text ?? "", "^(?:" + Mask + ")$"))
            {
                StateHasChanged();
                return;
            }
            if (!DataAccess.TryParse(text, out T value)) return;
            Value = value;
            await ValueChanged.InvokeAsync(value);
            NotifyFieldChanged(ValueExpression);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-masked-input", CssClass));
            builder.OpenElement(2, "input");
            if (MaskMode == MaskMode.RegEx && !string.IsNullOrEmpty(Mask)) builder.AddAttribute(3, "pattern", Mask);
            AddInputAttributes(builder, "text", Value?.ToString());
            builder.AddAttribute(4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetText(e.Value?.ToString())));
            builder.AddElementReferenceCapture(5, r => Input = r);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class DxCheckBox<TChecked> : DxComponentBase
    {
        [CascadingParameter] private Microsoft.AspNetCore.Components.Forms.EditContext EditContext { get; set; }

        [Parameter] public TChecked Checked { get; set; }
        [Parameter] public EventCallback<TChecked> CheckedChanged { get; set; }
        [Parameter] public Expression<Func<TChecked>> CheckedExpression { get; set; }
        [Parameter] public TChecked ValueChecked { get; set; } = Default(true);
        [Parameter] public TChecked ValueUnchecked { get; set; } = Default(false);
        /// <summary>
        /// AllowIndeterminateState is never read in this stub, unlike DevExpress, which uses it to
        /// enable the indeterminate state.
        /// </summary>
        [Parameter] public bool AllowIndeterminateState { get; set; }
        [Parameter] public bool AllowIndeterminateStateByClick { get; set; }
        [Parameter] public CheckType CheckType { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool ReadOnly { get; set; }
        [Parameter] public LabelPosition LabelPosition { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        private static TChecked Default(bool value) => typeof(TChecked) == typeof(bool) || typeof(TChecked) == typeof(bool?) ? (TChecked)(object)value : default;

        private bool IsChecked => Equals(Checked, ValueChecked);
        private bool IsUnchecked => Equals(Checked, ValueUnchecked);

        private async Task Toggle()
        {
            if (ReadOnly || !Enabled) return;
            // Checked goes to undetermined (when clicks may set it) or unchecked, undetermined to unchecked, unchecked to checked.
            TChecked next = IsChecked ? (AllowIndeterminateStateByClick ? default : ValueUnchecked)
                : IsUnchecked ? ValueChecked : ValueUnchecked;
            Checked = next;
            await CheckedChanged.InvokeAsync(next);
            if (EditContext != null && CheckedExpression != null)
                EditContext.NotifyFieldChanged(Microsoft.AspNetCore.Components.Forms.FieldIdentifier.Create(CheckedExpression));
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "label");
            // A label on the left puts the box after it, at the end of the row.
            builder.AddAttribute(1, "class", Css("form-check dxbl-checkbox", CheckType == CheckType.Switch ? "form-switch" : null,
                LabelPosition == LabelPosition.Left ? "form-check-reverse d-inline-block" : null, CssClass));
            AddAttributes(builder, 2);
            builder.OpenElement(3, "input");
            builder.AddAttribute(4, "type", "checkbox");
            builder.AddAttribute(5, "class", "form-check-input");
            builder.AddAttribute(6, "checked", IsChecked);
            if (!IsChecked && !IsUnchecked) builder.AddAttribute(7, "aria-checked", "mixed");
            builder.AddAttribute(8, "disabled", !Enabled || ReadOnly);
            builder.AddAttribute(9, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, _ => Toggle()));
            builder.CloseElement();
            if (ChildContent != null)
            {
                builder.OpenElement(10, "span");
                builder.AddAttribute(11, "class", "form-check-label");
                builder.AddContent(12, ChildContent);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class DxCalendar<T> : DxComponentBase
    {
        [Parameter] public T SelectedDate { get; set; }
        [Parameter] public EventCallback<T> SelectedDateChanged { get; set; }
        [Parameter] public IEnumerable<T> SelectedDates { get; set; }
        /// <summary>
        /// EnableMultiSelect is never read in this stub, and a click only replaces SelectedDate
        /// while SelectedDates stays as given, unlike DevExpress, which lets several dates be
        /// selected when it is true.
        /// </summary>
        [Parameter] public bool EnableMultiSelect { get; set; }
        [Parameter] public bool ReadOnly { get; set; }
        [Parameter] public T VisibleDate { get; set; }

        private DateTime month;

        protected override void OnParametersSet()
        {
            var shown = VisibleDate is DateTime v ? v : SelectedDate is DateTime s ? s : DateTime.Today;
            month = new DateTime(shown.Year, shown.Month, 1);
        }

        private bool IsSelected(DateTime day) =>
            SelectedDate is DateTime s && s.Date == day ||
            SelectedDates?.Any(d => d is DateTime x && x.Date == day) == true;

        private async Task Select(DateTime day)
        {
            if (ReadOnly) return;
            SelectedDate = (T)(object)day;
            await SelectedDateChanged.InvokeAsync(SelectedDate);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Css("dxbl-calendar d-inline-block", CssClass));
            AddAttributes(builder, 2);
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "d-flex justify-content-between align-items-center");
            if (!ReadOnly)
            {
                builder.OpenElement(5, "button");
                builder.AddAttribute(6, "type", "button");
                builder.AddAttribute(7, "class", "btn btn-link btn-sm");
                builder.AddAttribute(8, "onclick", EventCallback.Factory.Create(this, () => month = month.AddMonths(-1)));
                builder.AddContent(9, "‹");
                builder.CloseElement();
            }
            builder.OpenElement(10, "span");
            builder.AddContent(11, month.ToString("MMMM yyyy", CultureInfo.CurrentCulture));
            builder.CloseElement();
            if (!ReadOnly)
            {
                builder.OpenElement(12, "button");
                builder.AddAttribute(13, "type", "button");
                builder.AddAttribute(14, "class", "btn btn-link btn-sm");
                builder.AddAttribute(15, "onclick", EventCallback.Factory.Create(this, () => month = month.AddMonths(1)));
                builder.AddContent(16, "›");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.OpenElement(17, "table");
            builder.AddAttribute(18, "class", "table table-sm text-center mb-0");
            builder.OpenElement(19, "thead");
            builder.OpenElement(20, "tr");
            var names = CultureInfo.CurrentCulture.DateTimeFormat.ShortestDayNames;
            for (var i = 0; i < 7; i++)
            {
                builder.OpenElement(21, "th");
                builder.AddContent(22, names[i]);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(23, "tbody");
            var day = month.AddDays(-(int)month.DayOfWeek);
            while (day < month.AddMonths(1))
            {
                builder.OpenElement(24, "tr");
                for (var i = 0; i < 7; i++, day = day.AddDays(1))
                {
                    var current = day;
                    builder.OpenElement(25, "td");
                    if (current.Month == month.Month)
                    {
                        builder.OpenElement(26, "button");
                        builder.AddAttribute(27, "type", "button");
                        builder.AddAttribute(28, "class", IsSelected(current) ? "btn btn-sm btn-primary" : "btn btn-sm btn-light");
                        builder.AddAttribute(29, "disabled", ReadOnly);
                        builder.AddAttribute(30, "onclick", EventCallback.Factory.Create(this, () => Select(current)));
                        builder.AddContent(31, current.Day);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
