/*
 * An empty command type; its type alone identifies the request.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class CreateTaskCommand : CommandBase
{
}
