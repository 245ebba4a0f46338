/*
 * Model class that adds nothing to its InhalationTherapyModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class InhalationTherapyModel : InhalationTherapyModelBase
    {
    }
}
