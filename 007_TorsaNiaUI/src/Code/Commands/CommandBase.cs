/*
 * Declares an empty abstract base with only a protected constructor.
 */
namespace TorsaNia.UI.Code.Commands
{
    public abstract class CommandBase
    {
        protected CommandBase()
        {
        }
    }
}
