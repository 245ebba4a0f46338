/*
 * Thread view model that turns the string SendDate into a nullable SentDate.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationThreadViewModel : MsgConversationThreadViewModelBase
{
    public DateTime? SentDate
    {
        get
        {
            if (!string.IsNullOrEmpty(SendDate))
            {
                // Parses with the current culture on each read; null or empty text gives null
                // above, while text that doesn't parse throws FormatException.
                return DateTime.Parse(SendDate);
            }

            return null;
        }
    }
}
