/*
 * Form categories shown by label and numbered implicitly, from Exam at 0 through Accommodations at
 * 7. Appending a member keeps existing numbers; inserting one shifts them.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum FormType
{
    [Description("Exam")]
    Exam,
    [Description("Lab")]
    Lab,
    [Description("Rad")]
    Rad,
    [Description("Immunization")]
    Immunization,
    [Description("Health History")]
    HealthHistory,
    [Description("Appointment")]
    Appointment,
    [Description("Administrative")]
    Administrative,
    [Description("Accommodations")]
    Accommodations
}
