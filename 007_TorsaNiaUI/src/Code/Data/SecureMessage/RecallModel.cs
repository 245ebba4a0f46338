/*
 * Recall model adding nothing to its base class.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public class RecallModel : RecallModelBase
{
        
}
