/*
 * Predefined command groups a page can offer: Save alone, Save with Audit, or Add alone, shared as
 * static lists.
 */
namespace TorsaNia.UI.Code.StdCommands;

public static class StdCommandSets
{
    public static readonly IList<StdCommand> Save = new List<StdCommand>
    {
        StdCommand.Save
    };
    public static readonly IList<StdCommand> SaveAudit = new List<StdCommand>
    {
        StdCommand.Save,
        StdCommand.Audit
    };
    public static readonly IList<StdCommand> Add = new List<StdCommand>
    {
        StdCommand.Add
    };
}
