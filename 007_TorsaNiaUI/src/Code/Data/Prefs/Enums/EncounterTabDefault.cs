/*
 * Enumerates eight encounter tabs, and every member carries a Description attribute; some labels
 * just repeat the name, while others differ from it, such as Services shown as "Services & Orders"
 * and Injuries as "Sports Injuries".
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Prefs.Enums;

public enum EncounterTabDefault
{
    [Description("Problem List")]
    ProblemList,
    [Description("Services & Orders")]
    Services,
    [Description("Forms")]
    Forms,
    [Description("Scenarios")]
    Scenarios,
    [Description("Sports Injuries")]
    Injuries,
    [Description("Secure Messages")]
    Messages,
    [Description("Treatment Plans")]
    TreatmentPlans,
    [Description("Private Notes")]
    PrivateNotes
}
