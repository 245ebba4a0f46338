/*
 * Result type for AppointmentRepo.Delete, subclassing the same-named type in
 * TorsaNia.UI.Code.Data.
 */
using TorsaNia.Shared.Models;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptDeleteResultModelBase : TorsaNia.UI.Code.Data.ApptDeleteResultModelBase
{
    public ApptDeleteResultModelBase()
    {
    }
}
