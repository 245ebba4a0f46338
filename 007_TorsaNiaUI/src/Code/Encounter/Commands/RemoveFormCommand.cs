/*
 * Carries a context string and a name, both get-only and set once by the constructor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class RemoveFormCommand : CommandBase
{
    public RemoveFormCommand(string contextString, string name)
    {
        ContextString = contextString;
        Name = name;
    }
    public string ContextString { get; }

    public string Name { get; }
}
