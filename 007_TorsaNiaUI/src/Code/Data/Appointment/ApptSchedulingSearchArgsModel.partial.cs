/*
 * Appointment scheduling search arguments; only a public parameterless constructor is declared
 * here.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptSchedulingSearchArgsModel : ApptSchedulingSearchArgsModelBase
{
    public ApptSchedulingSearchArgsModel()
    {
    }
}
