/*
 * Declares an empty class with no members, so its instances carry no data.
 */
namespace TorsaNia.UI.Code.Data
{
    public class NoValueResponse
    {
    }
}
