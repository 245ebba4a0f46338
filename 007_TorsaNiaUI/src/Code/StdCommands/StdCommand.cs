/*
 * Names the standard commands: add, save, delete and audit.
 */
namespace TorsaNia.UI.Code.StdCommands;

public enum StdCommand {
    Add,
    Save,
    Delete,
    Audit,
}
