/*
 * Input kinds for form elements, each with a display Description. The numbering has gaps:
 * MultiEntry is 5, Info 8, Numeric 10, DateTime 11 and Upload 12.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaNia.Shared.Models.Forms
{
    public enum FormObjectType
    {
        [Description("Text")]
        Text,
        [Description("Check Box")]
        CheckBox,
        [Description("Yes/No Selection")]
        YesNoSelection,
        [Description("Drop Down List")]
        DropDownList,
        [Description("Multi-Entry")]
        MultiEntry = 5,
        [Description("Informational")]
        Info = 8,
        [Description("Numeric")]
        Numeric = 10,
        [Description("DateTime")]
        DateTime = 11,
        [Description("Upload")]
        Upload = 12,
    }
}
