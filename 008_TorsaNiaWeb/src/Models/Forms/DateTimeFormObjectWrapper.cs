/*
 * Wraps a date/time form object and records its entry method. For date-only entry it replaces the
 * base edit value with a date-only string.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared;
using System;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.Web.Models.Forms
{
    public class DateTimeFormObjectWrapper : FormObjectWrapper
    {
        [ExcludeFromCodeCoverage(Justification = Justifier.UNUSED_CODE)]
        public DateTimeFormObjectWrapper() { }

        public DateTimeFormObjectWrapper(DateTimeFormObject dtfo)
            : base(dtfo)
        {
            DateTimeEntryMethod = dtfo.DateTimeEntryMethod;

            // This runs after the base constructor has set EditValue, so it overrides that value.
            // The slash in the format takes the current culture's date separator.
            if (!String.IsNullOrEmpty(dtfo.EditValueAsString) && dtfo.DateTimeEntryMethod == DateTimeEntryMethod.DateOnly)
            {
                EditValue = $"{dtfo.EditValueAsDateTime:MM/dd/yyyy}";
            }
        }

        [PropertyDescription]
        public DateTimeEntryMethod DateTimeEntryMethod { get; set; }
    }
}
