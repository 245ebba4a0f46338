/*
 * Wraps a time picker bound to a nullable DateTime. Each picked value is marked Utc and keeps the
 * current Time's calendar day, taking only hour, minute and second from the picker. TimeChanged
 * fires only when the result differs.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Controls.Editors;

public partial class PhsTimeEdit
{
    [Parameter] public DateTime? Time { get; set; }
    [Parameter] public EventCallback<DateTime?> TimeChanged { get; set; }
    [Parameter] public Expression<Func<DateTime?>> TimeExpression { get; set; }

    [Parameter] public string ScrollPickerFormat { get; set; }
    [Parameter] public string Format { get; set; }
    [Parameter] public bool ReadOnly { get; set; }

    [CascadingParameter] private EditContext CurrentEditContext { get; set; }

    [Parameter] public string TextColor { get; set; }

    private string inputClass;

    [Parameter]
    public string InputCssClass { get; set; }

    protected override void OnInitialized()
    {
        // Gives each instance a CSS class built from its hash code, such as "time-input-12345678".
        inputClass = "time-input-" + GetHashCode();
    }

    private async Task InternalDateChanged(DateTime? date)
    {
        date = date?.ToUtcKind();
        if (date != null && Time != null)
            date = new DateTime(Time.Value.Year, Time.Value.Month, Time.Value.Day, date.Value.Hour, date.Value.Minute, date.Value.Second, DateTimeKind.Utc);

        if (Time != date)
        {
            Time = date;
            await TimeChanged.InvokeAsync(date);
        }
    }
}
