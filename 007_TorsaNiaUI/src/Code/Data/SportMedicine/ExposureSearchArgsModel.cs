/*
 * Exposure search args whose HasData is true once SportId, From or To is set.
 */
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.SportMedicine;

public class ExposureSearchArgsModel : ExposureSearchArgsModelBase
{
    [QueryStringIgnore]
    public bool HasData => this.SportId != null || this.From != null || this.To != null;
}
