/*
 * Declares a deny model that adds no members beyond its base class.
 */
namespace TorsaNia.UI.Code.Data.Medication.DradaRa
{
    public class DenyModel : DenyModelBase
    {
    }
}
