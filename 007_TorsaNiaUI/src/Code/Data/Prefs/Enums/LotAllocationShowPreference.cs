/*
 * A three-way lot allocation setting; an unset value is zero, which is Always.
 */
namespace TorsaNia.UI.Code.Data.Prefs.Enums;

public enum LotAllocationShowPreference
{
    Always,
    Optional,
    Never
}
