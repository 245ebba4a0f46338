/*
 * Names the two outcomes of an encounter command: Cancelled or Success.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

public enum EncounterCommandResultStatus
{
    Cancelled,
    Success,
}
