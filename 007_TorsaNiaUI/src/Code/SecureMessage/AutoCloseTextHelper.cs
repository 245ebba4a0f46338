/*
 * Maps a message response action to a label saying when the message closes. Null, or any action
 * without a case here, yields an empty string.
 */
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.SecureMessage;

public static class AutoCloseTextHelper
{
    public static string GetCloseText(MsgResponseAction? responseAction)
    {
        if (responseAction.HasValue)
        {
            switch (responseAction.Value)
            {
                case MsgResponseAction.None:
                    return "Close upon send";
                case MsgResponseAction.VerifyReciept:
                    return "Close when message receipt is verified";
            }
        }
        return "";
    }
}
