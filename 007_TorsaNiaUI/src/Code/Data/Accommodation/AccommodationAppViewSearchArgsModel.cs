/*
 * Accommodation search arguments, inheriting every member from
 * AccommodationAppViewSearchArgsModelBase unchanged.
 */
namespace TorsaNia.UI.Code.Data.Accommodation;

public class AccommodationAppViewSearchArgsModel : AccommodationAppViewSearchArgsModelBase
{
}
