/*
 * Edits a recurrence pattern model in a dialog whose render tree is built in code rather than
 * markup. The dialog has three form groups: the recurrence type with its daily, weekly and monthly
 * settings, the start and end range, and read-only calendars that preview the dates the pattern
 * yields. Editors write straight into the bound RecurrencePattern, either directly or through the
 * bool properties that map onto its enums. The model's PropertyChanged event recomputes
 * selectedDates, so the preview follows each edit on the next render. OK runs the model's own
 * validation, then the dialog's start-date and short-month checks, and only then returns the
 * pattern through the captured OkCancelChrome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;
using Dx = DevExpress.Blazor;

namespace TorsaNia.UI.Pages.Appointment
{
    /// <summary>
    /// Implements IDisposable so that the PropertyChanged subscription made on the caller's model
    /// is removed when the dialog is torn down. Without this, the model would keep a reference to
    /// the dialog and keep recomputing its dates.
    /// </summary>
    public class RecurrencePatternDlg : DialogComponentBase, IDisposable
    {
        /// <summary>
        /// When true, OK is enabled before any edit. Otherwise it turns on only once the model
        /// reports Dirty, which OnInitialized resets with AcceptChanges.
        /// </summary>
        [Parameter]
        public bool EnableOkByDefault { get; set; } = false;

        /// <summary>
        /// Must be set before initialization because OnInitialized dereferences it without a check.
        /// Edits land on this object as they are made, not only when OK is pressed.
        /// </summary>
        [Parameter]
        public RecurrencePatternModel RecurrencePattern { get; set; }

        /// <summary>
        /// Optional lower bound for the start date, compared by date part only in
        /// DoEditorValidations. When it is null, that check is skipped.
        /// </summary>
        [Parameter]
        public DateTime? MinimumStartDate { get; set; }

        /// <summary>
        /// Assigned by the reference capture in BuildRenderTree, so it is null until the first
        /// render. OkClick uses it to hand back the result.
        /// </summary>
        OkCancelChrome dlgRef;

        /// <summary>
        /// Dates produced by the pattern, recomputed after each model property change. It feeds
        /// both the month list and the SelectedDates of every preview calendar.
        /// </summary>
        IList<DateTime> selectedDates;

        [Inject]
        MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }

        [Inject]
        IDialogSvc DlgSvc { get; set; }

        [Inject]
        IMessageSvc MsgSvc { get; set; }

        /// <summary>
        /// Caps each option row at 1.5rem on non-mobile devices. On mobile the style is empty,
        /// leaving the height free.
        /// </summary>
        string RecDayStyle =>
            (!DeviceDetectionSvc.IsMobile) ? "max-height: 1.5rem;" : "";

        /// <summary>
        /// Sequence numbers are fixed literals per call site, as Blazor diffing expects.
        /// EnableOkButton is re-evaluated on every render, so it flips on as soon as an edit marks
        /// the model dirty.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddAttribute(1, "Description", Description);
            builder.AddAttribute(2, "EnableOkButton", EnableOkByDefault || RecurrencePattern.Dirty);
            builder.AddAttribute(3, "OkClicked", EventCallback.Factory.Create(this, OkClick));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<Dx.DxFormLayout>(0);
                layout.AddAttribute(1, "ChildContent", (RenderFragment)(groups =>
                {
                    // Each group gets its own outer sequence number, and AddGroup opens a region
                    // for it, so the inner numbering of every group can restart at 0 without
                    // clashing.
                    AddGroup(groups, 0, "Repeats", RenderRepeats);
                    AddGroup(groups, 1, "Range of Recurrence", RenderRange);
                    AddGroup(groups, 2, "Dates Selected by Recurrence Pattern", RenderSelectedDates);
                }));
                layout.CloseComponent();
            }));
            // Re-captures the chrome instance after rendering so that OkClick can call Select on
            // it.
            builder.AddComponentReferenceCapture(5, reference => dlgRef = (OkCancelChrome)reference);
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps one captioned DxFormLayoutGroup in a region keyed by the caller's sequence.
        /// Inside, the literals 0 to 3 repeat safely across groups.
        /// </summary>
        private void AddGroup(RenderTreeBuilder builder, int sequence, string caption, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<Dx.DxFormLayoutGroup>(0);
            builder.AddAttribute(1, "Caption", caption);
            builder.AddAttribute(2, "ExpandButtonDisplayMode", default(Dx.GroupExpandButtonDisplayMode));
            builder.AddAttribute(3, "ChildContent", content);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// The tab strip's index is the RecurrenceType value itself, read and written through
        /// ActiveTabIndex. The three items that follow are all rendered, but only the one whose
        /// index matches ActiveTabIndex is visible.
        /// </summary>
        private void RenderRepeats(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Dx.DxFormLayoutItem>(0);
            builder.AddAttribute(1, "ColSpanXs", 12);
            builder.AddAttribute(2, "ChildContent", (RenderFragment<object>)(context => tabs =>
            {
                tabs.OpenComponent<Dx.DxTabs>(0);
                tabs.AddAttribute(1, "ActiveTabIndex", ActiveTabIndex);
                tabs.AddAttribute(2, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, value => ActiveTabIndex = value));
                tabs.AddAttribute(3, "ChildContent", (RenderFragment)(tab =>
                {
                    // One tab is added per entry from EnumHelper, in that order. ActiveTabIndex
                    // casts the tab position straight to the enum, so the third tab selects the
                    // value 2; the data order must match the numeric enum order.
                    foreach (EnumData recurrenceType in EnumHelper.GetData<RecurrenceType>())
                    {
                        tab.OpenComponent<Dx.DxTab>(0);
                        tab.AddAttribute(1, "Text", recurrenceType.Description);
                        tab.CloseComponent();
                    }
                }));
                tabs.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<Dx.DxFormLayoutItem>(3);
            builder.AddAttribute(4, "ColSpanXs", 12);
            builder.AddAttribute(5, "Visible", ActiveTabIndex == 0);
            builder.AddAttribute(6, "ChildContent", (RenderFragment<object>)(context => daily =>
            {
                daily.OpenElement(0, "div");
                daily.AddAttribute(1, "class", "rec-day");
                daily.AddAttribute(2, "style", RecDayStyle);
                // The "Every" and "Every Weekday" switches are two views of DayRecurrencePattern.
                // Turning either one on or off sets the enum, and the day-count spin edit is
                // read-only unless Days is chosen.
                AddOptionCheckBox(daily, 3, DayRecurrenceDay, value => DayRecurrenceDay = value, () => DayRecurrenceDay, "Every");
                AddSpinEdit(daily, 4, "every-days", !DayRecurrenceDay, RecurrencePattern.RecurrenceFrequencyDays,
                    value => RecurrencePattern.RecurrenceFrequencyDays = value, () => RecurrencePattern.RecurrenceFrequencyDays);
                AddLabel(daily, 5, "Day(s)");
                daily.CloseElement();
                AddOptionCheckBox(daily, 6, DayRecurrenceWeekday, value => DayRecurrenceWeekday = value, () => DayRecurrenceWeekday, "Every Weekday");
            }));
            builder.CloseComponent();

            builder.OpenComponent<Dx.DxFormLayoutItem>(7);
            builder.AddAttribute(8, "ColSpanXs", 12);
            builder.AddAttribute(9, "Visible", ActiveTabIndex == 1);
            builder.AddAttribute(10, "ChildContent", (RenderFragment<object>)(context => weekly =>
            {
                weekly.OpenElement(0, "div");
                weekly.AddAttribute(1, "class", "d-flex rec-day");
                weekly.AddMarkupContent(2, "<div class=\"d-flex flex-column justify-content-center\">Recur every</div>");
                // In weekly mode the week frequency is never read-only, because there is no
                // alternative option to switch between.
                AddSpinEdit(weekly, 3, "every-days mb-2", false, RecurrencePattern.RecurrenceFrequencyWeeks,
                    value => RecurrencePattern.RecurrenceFrequencyWeeks = value, () => RecurrencePattern.RecurrenceFrequencyWeeks);
                AddLabel(weekly, 4, "week(s) on:");
                weekly.CloseElement();
                weekly.OpenElement(5, "div");
                weekly.AddAttribute(6, "class", "d-flex flex-wrap");
                // Each weekday writes its own nullable flag on the model. Clicking cannot produce
                // the indeterminate state, but a null already in the model is still shown as such.
                AddWeekdayCheckBox(weekly, 7, RecurrencePattern.SundayChosenForWeekly,
                    value => RecurrencePattern.SundayChosenForWeekly = value, () => RecurrencePattern.SundayChosenForWeekly, "Sunday");
                AddWeekdayCheckBox(weekly, 8, RecurrencePattern.MondayChosenForWeekly,
                    value => RecurrencePattern.MondayChosenForWeekly = value, () => RecurrencePattern.MondayChosenForWeekly, "Monday");
                AddWeekdayCheckBox(weekly, 9, RecurrencePattern.TuesdayChosenForWeekly,
                    value => RecurrencePattern.TuesdayChosenForWeekly = value, () => RecurrencePattern.TuesdayChosenForWeekly, "Tuesday");
                AddWeekdayCheckBox(weekly, 10, RecurrencePattern.WednesdayChosenForWeekly,
                    value => RecurrencePattern.WednesdayChosenForWeekly = value, () => RecurrencePattern.WednesdayChosenForWeekly, "Wednesday");
                AddWeekdayCheckBox(weekly, 11, RecurrencePattern.ThursdayChosenForWeekly,
                    value => RecurrencePattern.ThursdayChosenForWeekly = value, () => RecurrencePattern.ThursdayChosenForWeekly, "Thursday");
                AddWeekdayCheckBox(weekly, 12, RecurrencePattern.FridayChosenForWeekly,
                    value => RecurrencePattern.FridayChosenForWeekly = value, () => RecurrencePattern.FridayChosenForWeekly, "Friday");
                AddWeekdayCheckBox(weekly, 13, RecurrencePattern.SaturdayChosenForWeekly,
                    value => RecurrencePattern.SaturdayChosenForWeekly = value, () => RecurrencePattern.SaturdayChosenForWeekly, "Saturday");
                weekly.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<Dx.DxFormLayoutItem>(11);
            builder.AddAttribute(12, "ColSpanXs", 12);
            builder.AddAttribute(13, "Visible", ActiveTabIndex == 2);
            builder.AddAttribute(14, "ChildContent", (RenderFragment<object>)(context => monthly =>
            {
                monthly.OpenElement(0, "div");
                monthly.AddAttribute(1, "class", "d-flex rec-day mb-2");
                // The two monthly options are "day X of every Y months" and "the Nth weekday of
                // every Y months". The inactive option's editors become read-only but keep their
                // values, and each option has its own month interval field.
                AddOptionCheckBox(monthly, 2, MonthlyRecurrenceDay, value => MonthlyRecurrenceDay = value, () => MonthlyRecurrenceDay, "Day");
                AddSpinEdit(monthly, 3, "every-days", !MonthlyRecurrenceDay, RecurrencePattern.DayMonthly,
                    value => RecurrencePattern.DayMonthly = value, () => RecurrencePattern.DayMonthly);
                AddLabel(monthly, 4, "of every");
                AddSpinEdit(monthly, 5, "every-days", !MonthlyRecurrenceDay, RecurrencePattern.EveryXMonths,
                    value => RecurrencePattern.EveryXMonths = value, () => RecurrencePattern.EveryXMonths);
                AddLabel(monthly, 6, "month(s)");
                monthly.CloseElement();

                monthly.OpenElement(7, "div");
                monthly.AddAttribute(8, "class", "d-flex rec-day");
                AddOptionCheckBox(monthly, 9, MonthlyRecurrenceWeekday, value => MonthlyRecurrenceWeekday = value, () => MonthlyRecurrenceWeekday, "The");
                monthly.OpenElement(10, "div");
                monthly.AddAttribute(11, "class", "d-flex flex-nowrap dropdowns");
                // The first combo picks DayForWeekdayByMonthly and the second the weekday. The
                // second passes a null CSS class, which AddComboEnum omits entirely.
                AddComboEnum(monthly, 12, "me-2", !MonthlyRecurrenceWeekday, RecurrencePattern.DayForWeekdayByMonthly,
                    value => RecurrencePattern.DayForWeekdayByMonthly = value, () => RecurrencePattern.DayForWeekdayByMonthly);
                AddComboEnum(monthly, 13, null, !MonthlyRecurrenceWeekday, RecurrencePattern.WeekdayMonthly,
                    value => RecurrencePattern.WeekdayMonthly = value, () => RecurrencePattern.WeekdayMonthly);
                monthly.CloseElement();
                AddLabel(monthly, 14, "of every");
                AddSpinEdit(monthly, 15, "every-days", !MonthlyRecurrenceWeekday, RecurrencePattern.EveryXMonthsByWeekday,
                    value => RecurrencePattern.EveryXMonthsByWeekday = value, () => RecurrencePattern.EveryXMonthsByWeekday);
                AddLabel(monthly, 16, "month(s)");
                monthly.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// The start date is always editable. The end is chosen by the End After / End By switch
        /// pair, which maps onto the model's EndType.
        /// </summary>
        private void RenderRange(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Dx.DxFormLayoutItem>(0);
            builder.AddAttribute(1, "Caption", "Starts");
            builder.AddAttribute(2, "ColSpanXs", 12);
            builder.AddAttribute(3, "ColSpanMd", 6);
            builder.AddAttribute(4, "ColSpanXl", 5);
            builder.AddAttribute(5, "ChildContent", (RenderFragment<object>)(context => start =>
            {
                start.OpenComponent<CyvirenDateEdit>(0);
                start.AddAttribute(1, "Date", RecurrencePattern.StartDate);
                // Writing StartDate raises the model's change event, which refreshes the preview
                // dates and is also what DoEditorValidations later checks against
                // MinimumStartDate.
                start.AddAttribute(2, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => RecurrencePattern.StartDate = value));
                start.AddAttribute(3, "DateExpression", (Expression<Func<DateTime?>>)(() => RecurrencePattern.StartDate));
                start.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<Dx.DxFormLayoutItem>(6);
            builder.AddAttribute(7, "ColSpanSm", 12);
            builder.AddAttribute(8, "ChildContent", (RenderFragment<object>)(context => endAfter =>
            {
                endAfter.OpenElement(0, "div");
                endAfter.AddAttribute(1, "class", "d-flex rec-day");
                AddOptionCheckBox(endAfter, 2, EndAfterOccurrences, value => EndAfterOccurrences = value, () => EndAfterOccurrences, "End After");
                // The occurrence count is limited to the range 1 to 1000, the lower bound coming
                // from AddSpinEdit's MinValue. It is read-only unless EndType is Occurrences.
                AddSpinEdit(endAfter, 3, "occurences", !EndAfterOccurrences, RecurrencePattern.Occurrences,
                    value => RecurrencePattern.Occurrences = value, () => RecurrencePattern.Occurrences, 1000);
                AddLabel(endAfter, 4, "Occurrences");
                endAfter.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<Dx.DxFormLayoutItem>(9);
            builder.AddAttribute(10, "ColSpanXs", 12);
            builder.AddAttribute(11, "ChildContent", (RenderFragment<object>)(context => endBy =>
            {
                endBy.OpenElement(0, "div");
                endBy.AddAttribute(1, "class", "d-flex rec-day");
                AddOptionCheckBox(endBy, 2, EndBy, value => EndBy = value, () => EndBy, "End By");
                endBy.OpenElement(3, "div");
                // The end-by date is read-only while occurrences are counted, but its value is
                // kept in the model.
                endBy.OpenComponent<Dx.DxDateEdit<DateTime?>>(4);
                endBy.AddAttribute(5, "ReadOnly", !EndBy);
                endBy.AddAttribute(6, "Date", RecurrencePattern.EndByDate);
                endBy.AddAttribute(7, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => RecurrencePattern.EndByDate = value));
                endBy.AddAttribute(8, "DateExpression", (Expression<Func<DateTime?>>)(() => RecurrencePattern.EndByDate));
                endBy.CloseComponent();
                endBy.CloseElement();
                endBy.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders one read-only multi-select calendar per distinct month in selectedDates. Every
        /// calendar receives the full date list but opens at its own month. For example, two dates
        /// in one month and one in the next give two calendars.
        /// </summary>
        private void RenderSelectedDates(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Dx.DxFormLayoutItem>(0);
            builder.AddAttribute(1, "ColSpanXs", 12);
            builder.AddAttribute(2, "ChildContent", (RenderFragment<object>)(context => calendars =>
            {
                if (RecurrencePattern != null)
                {
                    calendars.OpenElement(0, "div");
                    calendars.AddAttribute(1, "class", "d-flex justify-content-center flex-wrap gap-2 calendars");
                    foreach (DateTime month in GetMonthsForDates(selectedDates))
                    {
                        // The loop reuses sequence 2 for each calendar, so Blazor matches the
                        // repeated frames by position within the div.
                        calendars.OpenComponent<Dx.DxCalendar<DateTime>>(2);
                        calendars.AddAttribute(3, "ReadOnly", true);
                        calendars.AddAttribute(4, "SelectedDates", selectedDates);
                        calendars.AddAttribute(5, "EnableMultiSelect", true);
                        calendars.AddAttribute(6, "VisibleDate", month);
                        calendars.CloseComponent();
                    }
                    calendars.CloseElement();
                }
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders a switch-style checkbox bound to one of the derived bool properties. The
        /// expression identifies the bound member for the editor, and the region lets each call
        /// reuse inner numbers 0 to 6.
        /// </summary>
        private void AddOptionCheckBox(RenderTreeBuilder builder, int sequence, bool value, Action<bool> setter,
            Expression<Func<bool>> expression, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.OpenComponent<CyvirenCheckBox<bool>>(1);
            builder.AddAttribute(2, "CheckType", Dx.CheckType.Switch);
            builder.AddAttribute(3, "Checked", value);
            builder.AddAttribute(4, "CheckedChanged", EventCallback.Factory.Create(this, setter));
            builder.AddAttribute(5, "CheckedExpression", expression);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Uses a nullable bool so the model's weekday flags bind directly. The "me-2" class spaces
        /// the boxes within the wrapping row.
        /// </summary>
        private void AddWeekdayCheckBox(RenderTreeBuilder builder, int sequence, bool? value, Action<bool?> setter,
            Expression<Func<bool?>> expression, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<CyvirenCheckBox<bool?>>(0);
            builder.AddAttribute(1, "CssClass", "me-2");
            builder.AddAttribute(2, "AllowIndeterminateStateByClick", false);
            builder.AddAttribute(3, "Checked", value);
            builder.AddAttribute(4, "CheckedChanged", EventCallback.Factory.Create(this, setter));
            builder.AddAttribute(5, "CheckedExpression", expression);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// BindValueMode.OnInput pushes each keystroke into the model, so the preview updates while
        /// typing. The minimum is always 1, and an upper bound is set only when maxValue is given.
        /// </summary>
        private void AddSpinEdit(RenderTreeBuilder builder, int sequence, string cssClass, bool readOnly, int? value,
            Action<int?> setter, Expression<Func<int?>> expression, int? maxValue = null)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", cssClass);
            builder.OpenComponent<CyvirenSpinEdit<int?>>(2);
            builder.AddAttribute(3, "BindValueMode", Dx.BindValueMode.OnInput);
            builder.AddAttribute(4, "MinValue", (int?)1);
            // When maxValue is null, the attribute is left out entirely rather than passed as
            // null, so the component keeps its own default.
            if (maxValue.HasValue)
            {
                builder.AddAttribute(5, "MaxValue", maxValue);
            }
            builder.AddAttribute(6, "ReadOnly", readOnly);
            builder.AddAttribute(7, "Value", value);
            builder.AddAttribute(8, "ValueChanged", EventCallback.Factory.Create(this, setter));
            builder.AddAttribute(9, "ValueExpression", expression);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Generic over any enum type. It passes typeof(TEnum) as EnumType and binds the nullable
        /// value, and the CSS class attribute is added only when one is supplied.
        /// </summary>
        private void AddComboEnum<TEnum>(RenderTreeBuilder builder, int sequence, string cssClass, bool readOnly, TEnum? value,
            Action<TEnum?> setter, Expression<Func<TEnum?>> expression) where TEnum : struct, Enum
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<CyvirenComboEnum<TEnum?>>(0);
            builder.AddAttribute(1, "EnumType", typeof(TEnum));
            if (cssClass != null)
            {
                builder.AddAttribute(2, "CssClass", cssClass);
            }
            builder.AddAttribute(3, "ReadOnly", readOnly);
            builder.AddAttribute(4, "Value", value);
            builder.AddAttribute(5, "ValueChanged", EventCallback.Factory.Create(this, setter));
            builder.AddAttribute(6, "ValueExpression", expression);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Wraps the caption in a flex span that centres it vertically beside the editors. The text
        /// is inserted as markup, so it is interpreted as HTML; every call here passes a fixed
        /// literal.
        /// </summary>
        private static void AddLabel(RenderTreeBuilder builder, int sequence, string text)
        {
            builder.AddMarkupContent(sequence, "<span class=\"d-flex flex-column justify-content-center\">" + text + "</span>");
        }

        /// <summary>
        /// The order matters. The handler is subscribed first, then the initial preview dates are
        /// computed, and finally AcceptChanges clears Dirty. That keeps OK disabled until the user
        /// edits something, unless EnableOkByDefault is set.
        /// </summary>
        protected override void OnInitialized()
        {
            this.RecurrencePattern.PropertyChanged += PropertyChanged;
            selectedDates = this.RecurrencePattern.GetDates(true);
            this.RecurrencePattern.AcceptChanges();
        }

        /// <summary>
        /// Recomputes the dates on any model property change, whichever property it was. No
        /// StateHasChanged call is needed here, because the editors' EventCallbacks target this
        /// component and Blazor re-renders it after each callback.
        /// </summary>
        private void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            selectedDates = this.RecurrencePattern.GetDates(true);
        }

        /// <summary>
        /// Keeps the first date seen for each month-and-year pair, in input order. The returned
        /// dates are not moved to day 1, and the calendars only use them as their VisibleDate. The
        /// lookup is linear per date.
        /// </summary>
        protected List<DateTime> GetMonthsForDates(IList<DateTime> dates)
        {
            var months = new List<DateTime>();
            dates.ForEach(date =>
            {
                if (months.FirstOrDefault(x => x.Month == date.Month && x.Year == date.Year) == default(DateTime))
                {
                    months.Add(date);
                }
            });
            return months;
        }

        /// <summary>
        /// Has no backing field. Reading and writing go straight to the model's RecurrenceType
        /// through an integer cast, so switching tabs changes the pattern type itself.
        /// </summary>
        private int ActiveTabIndex
        {
            get
            {
                return (int)this.RecurrencePattern.RecurrenceType;
            }
            set
            {
                this.RecurrencePattern.RecurrenceType = (RecurrenceType)value;
            }
        }

        /// <summary>
        /// True means Days. Setting it to false selects Weekday, so any enum value other than Days
        /// reads as the weekday option.
        /// </summary>
        private bool DayRecurrenceDay
        {
            get
            {
                return this.RecurrencePattern.DayRecurrencePattern == DayRecurrencePattern.Days;
            }
            set
            {
                this.RecurrencePattern.DayRecurrencePattern =
                    (value ? DayRecurrencePattern.Days : DayRecurrencePattern.Weekday);
            }
        }

        /// <summary>
        /// Defined as the complement of DayRecurrenceDay, so exactly one of the two daily switches
        /// is on at any time.
        /// </summary>
        private bool DayRecurrenceWeekday
        {
            get { return !DayRecurrenceDay; }
            set { DayRecurrenceDay = !value; }
        }

        /// <summary>
        /// Maps the switch to EndType. Setting it to false selects Date, and any EndType other than
        /// Occurrences shows the End By switch as on.
        /// </summary>
        private bool EndAfterOccurrences
        {
            get
            {
                return this.RecurrencePattern.EndType == EndType.Occurrences;
            }
            set
            {
                this.RecurrencePattern.EndType = value ? EndType.Occurrences : EndType.Date;
            }
        }

        /// <summary>
        /// The complement of EndAfterOccurrences, so the two range switches always disagree.
        /// </summary>
        private bool EndBy
        {
            get { return !EndAfterOccurrences; }
            set
            {
                EndAfterOccurrences = !value;
            }
        }

        /// <summary>
        /// Unlike the daily pair, both monthly properties compare against the enum separately. A
        /// MonthlyRecurrenceType that is neither value therefore leaves both switches off.
        /// </summary>
        private bool MonthlyRecurrenceDay
        {
            get
            {
                return this.RecurrencePattern.MonthlyRecurrenceType == MonthlyRecurrenceType.DayXOfEveryYMonths;
            }
            set
            {
                this.RecurrencePattern.MonthlyRecurrenceType =
                    value ? MonthlyRecurrenceType.DayXOfEveryYMonths : MonthlyRecurrenceType.XWeekdayOfEveryYMonths;
            }
        }

        /// <summary>
        /// Setting this to true selects the weekday form, and setting it to false selects the day
        /// form.
        /// </summary>
        private bool MonthlyRecurrenceWeekday
        {
            get { return this.RecurrencePattern.MonthlyRecurrenceType == MonthlyRecurrenceType.XWeekdayOfEveryYMonths; }
            set
            {
                this.RecurrencePattern.MonthlyRecurrenceType =
                    value ? MonthlyRecurrenceType.XWeekdayOfEveryYMonths : MonthlyRecurrenceType.DayXOfEveryYMonths;
            }
        }

        /// <summary>
        /// Runs three stages in order, and any failure stops the dialog without closing it. The
        /// model's own validation errors are joined into an HTML list; for example, errors A and B
        /// become "&lt;ul&gt;&lt;li&gt;A&lt;/li&gt;&lt;li&gt;B&lt;/li&gt;&lt;/ul&gt;" and are shown
        /// as a warning.
        /// </summary>
        private async Task OkClick()
        {
            if (!this.RecurrencePattern.Validate())
            {
                var msg = this.RecurrencePattern.ValidationErrors.Aggregate("",
                    (current, error) => current + "<li>" + error + "</li>");
                RenderFragment renderFragment = x =>
                {
                    x.AddMarkupContent(0, "<ul>" + msg + "</ul>");
                };
                this.MsgSvc.ShowWarning(renderFragment, "Validation");
                return;
            }

            // These checks only run once the model itself is valid. They may ask the user a
            // question, hence the await.
            if (!await DoEditorValidations()) return;

            // Hands the edited pattern object to the chrome's Select as the dialog result.
            await this.dlgRef.Select(this.RecurrencePattern);
        }

        /// <summary>
        /// Returns false to keep the dialog open. A missing start date fails only when a minimum is
        /// set. The short-month prompt appears whenever the model flags it, and only a Cancel
        /// result stops the dialog.
        /// </summary>
        private async Task<bool> DoEditorValidations()
        {
            if (MinimumStartDate.HasValue)
            {
                // Compares date parts only. For example, a minimum at 10:00 and a start at
                // midnight on the same day passes, while a start on the previous day fails.
                if (!RecurrencePattern.StartDate.HasValue || RecurrencePattern.StartDate.Value.Date < this.MinimumStartDate.Value.Date)
                {
                    // The "d" format is the current culture's short date pattern.
                    var startDateString = this.MinimumStartDate.Value.ToString("d");
                    this.MsgSvc.ShowWarning($"Recurrence Pattern start date must be greater than or equal to the currently selected appointment date {startDateString}", "Warning");
                    return false;
                }
            }

            if (RecurrencePattern.MonthlyPatternContainsDaysLessThanDaySpecified)
            {
                var msg = $"Some months have less than {RecurrencePattern.DayMonthly} days. For these months, the occurence will fall on the last day of the month. Continue?";
                var result = await DlgSvc.ShowConfirmation(msg, false, ConfirmLabels.YesNo, "Confirm");

                if (result == DialogResult.Cancel) return false;
            }
            return true;
        }

        /// <summary>
        /// Unsubscribes from the caller's model so that later changes to it no longer run this
        /// dialog's handler.
        /// </summary>
        public void Dispose()
        {
            if (RecurrencePattern != null) this.RecurrencePattern.PropertyChanged -= PropertyChanged;
        }
    }
}
