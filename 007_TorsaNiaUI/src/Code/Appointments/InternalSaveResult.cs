/*
 * Carries the outcome of an internal appointment save: a stop signal with no data, or a success
 * holding the scheduling result, its exceptions and the saved appointment.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;

namespace TorsaNia.UI.Code.Appointments;

internal class InternalSaveResult
{
    /// <summary>
    /// Protected, so instances come only from the two factory methods or subclasses.
    /// </summary>
    protected InternalSaveResult() { }


    public static InternalSaveResult CreateStop()
    {
        var retVal = new InternalSaveResult
        {
            Stop = true
        };

        return retVal;
    }


    public static InternalSaveResult CreateSuccess(SchedulingResult schedResult,
        List<SchedulingExceptionModel> schedExceptions, IAppointmentModel retVal)
    {
        var result = new InternalSaveResult
        {
            Stop = false,
            SchedResult = schedResult,
            SchedExceptions = schedExceptions,
            RetVal = retVal
        };

        return result;
    }


    public bool Stop { get; private init; }


    public SchedulingResult SchedResult { get; init; }


    /// <summary>
    /// Defaults to empty, so a stop result has an empty list.
    /// </summary>
    public List<SchedulingExceptionModel> SchedExceptions { get; init; } = new();


    public IAppointmentModel RetVal { get; init; }
}
