/*
 * Out-of-office model with no members beyond its base class.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public class OutOfOfficeModel : OutOfOfficeModelBase
{
}
