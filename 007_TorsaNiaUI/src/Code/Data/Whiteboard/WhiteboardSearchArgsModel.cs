/*
 * Whiteboard search arguments; all of its members are inherited from the base class.
 */
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Util;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Whiteboard
{
    public class WhiteboardSearchArgsModel : WhiteboardSearchArgsModelBase
    {
    }
}
