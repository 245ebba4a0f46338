/*
 * An empty command type with no members; its type is the request.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class AssociateInjuryCommand : CommandBase
{

}
