/*
 * Names three dispense modes, Manual, Scan and Renew, numbered 0 to 2 by default.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications;

public enum DispenseType
{
    Manual,
    Scan,
    Renew
}
