/*
 * Conflict kinds numbered 1 to 3; 0, the default, names none of them.
 */
namespace TorsaNia.UI.Code.Data;

public enum EditConflictSubCode
{
    InUse = 1,
    Concurrency,
    HasChildren
}
