/*
 * Command carrying an optional addendum string, settable after construction.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class AddendCommand : CommandBase
{
    public string? Addendum { get; set; }
}
