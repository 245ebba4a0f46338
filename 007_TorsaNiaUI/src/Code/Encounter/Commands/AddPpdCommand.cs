/*
 * An empty command type; only its type identifies the request.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class AddPpdCommand : CommandBase
{
}
