/*
 * Client-side about model; every member comes from AboutModelBase.
 */
namespace TorsaNia.UI.Code.Data.About;

public class AboutModel : AboutModelBase
{
}
