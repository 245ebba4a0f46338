using TorsaNia.UI.Code.Data.Whiteboard;

namespace TorsaNia.UI.Code.Whiteboard;

public interface IWhiteboardMessageDispatcher {

    /// <summary>
    /// isP5Hosted selects how the command is dispatched.
    /// </summary>
    public void Dispatch(WhiteboardModel model, string commandId, bool isP5Hosted);

    /// <summary>
    ///  Makes request to P5 for WhiteboardModel System Icon
    /// </summary>
    /// <param name="model"></param>
    /// <param name="order"></param>
    /// <param name="commandId"></param>
    /// <param name="isP5Hosted"></param>
    /// <returns></returns>
    public Task<bool> Dispatch(WhiteboardModel model, WhiteboardOrderModel order, string commandId, bool isP5Hosted);

}
