/*
 * Command carrying a context string and an optional name for a form deletion; both are read-only
 * once constructed.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class DeleteFormCommand : CommandBase
{
    public DeleteFormCommand(string contextString)
        : base()
    {
        ContextString = contextString;
    }

    public DeleteFormCommand(string contextString, string name)
        : base()
    {
        this.ContextString = contextString;
        this.Name = name;
    }

    public string ContextString { get; }
    /// <summary>
    /// Stays null when the one-argument constructor is used.
    /// </summary>
    public string Name { get; }
}
