/*
 * Code-behind for a Blazor editor of a nullable date and time, with separate handlers for date and
 * time changes. Each handler rebuilds the value as a UTC-kinded DateTime and raises
 * DateTimeChanged so two-way binding sees it. The shared timeSet flag decides whether a date
 * change keeps the incoming time of day or takes the current clock time.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Controls.Editors
{
    public partial class PhsDateTimeEdit
    {
        /// <summary>
        /// Written only by OnTimeChanged: true after a time is entered, false again once the time
        /// is cleared.
        /// </summary>
        private bool timeSet = false;

        [Parameter]
        public DateTime? DateTime { get; set; }

        [Parameter]
        public EventCallback<DateTime?> DateTimeChanged { get; set; }

        [Parameter]
        public Expression<Func<DateTime?>>? DateTimeExpression { get; set; }

        [Parameter]
        public bool DisplaySeconds { get; set; } = false;

        [Parameter]
        public bool ReadOnly { get; set; } = false;

        [Parameter]
        public bool EnableTimeEdit { get; set; }

        [Parameter]
        public string InputCssClass { get; set; }

        [CascadingParameter]
        private EditContext? CurrentEditContext { get; set; }


        private async Task OnDateChanged (DateTime? dt)
        {
            // Resetting first lets a null input flow through unchanged and clear the bound value.
            DateTime = null;

            if (dt.HasValue)
            {
                // Until a time has been entered, the hour through millisecond come from
                // System.DateTime.Now, each read by a separate call.
                DateTime = new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day,
                    timeSet ? dt.Value.Hour : System.DateTime.Now.Hour,
                    timeSet ? dt.Value.Minute : System.DateTime.Now.Minute,
                    timeSet ? dt.Value.Second : System.DateTime.Now.Second,
                    timeSet ? dt.Value.Millisecond : System.DateTime.Now.Millisecond,
                    DateTimeKind.Utc);
            }

            await DateTimeChanged.InvokeAsync(DateTime);
        }


        private async Task OnTimeChanged(DateTime? dt)
        {
            // Clearing the time resets the flag, so the next date pick falls back to the current
            // clock time.
            timeSet = dt.HasValue;

            DateTime = null;

            if (dt.HasValue)
            {
                DateTime = new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day,
                    dt.Value.Hour,
                    dt.Value.Minute,
                    dt.Value.Second,
                    dt.Value.Millisecond,
                    DateTimeKind.Utc);
            }

            await DateTimeChanged.InvokeAsync(DateTime);
        }
    }
}
