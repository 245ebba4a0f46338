using System.Drawing;

namespace TorsaNia.UI.Code.Data.Appointment;
public sealed class AppointmentTypeModel : AppointmentTypeModelBase
{
    /// <summary>
    /// A new appointment type starts active.
    /// </summary>
    public AppointmentTypeModel()
    {
        Active = true;
    }

    /// <summary>
    /// Convert the numeric integer we get from PO which represents the color into a Color object that we can use.
    /// </summary>
    public System.Drawing.Color ActualColor => Color.HasValue ? System.Drawing.Color.FromArgb(Color.Value) : System.Drawing.Color.White;
}
