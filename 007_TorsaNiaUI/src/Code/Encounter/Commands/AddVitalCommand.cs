/*
 * A command with no members; its type alone is the request.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class AddVitalCommand : CommandBase
{
}
