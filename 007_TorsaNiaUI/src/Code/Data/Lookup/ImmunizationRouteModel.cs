
/*
 * ImmunizationRouteModelBase subclass whose only member is a public parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class ImmunizationRouteModel : ImmunizationRouteModelBase
{
    public ImmunizationRouteModel() { }
}
