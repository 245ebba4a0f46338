/*
 * A command without members; only its type identifies the request.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class ChangeProviderCommand : CommandBase
{
}
