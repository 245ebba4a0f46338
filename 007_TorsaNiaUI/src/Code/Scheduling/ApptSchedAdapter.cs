/*
 * Serves the scheduler's data manager from an in-memory appointment list. It returns a DataResult
 * with the count when the request asks for counts, and the bare list otherwise.
 */
using Syncfusion.Blazor;
using TorsaNia.UI.Code.Data.Scheduling;
using Syncfusion.Blazor.Data;

namespace TorsaNia.UI.Code.Scheduling;


public class ApptSchedAdapter : DataAdaptor
{
    List<AppointmentSchedulingModel> EventData = new();

    public override async Task<object> ReadAsync(DataManagerRequest dataManagerRequest, string key = null)
    {
        // Yields once before returning.
        await Task.Delay(1);

        if (dataManagerRequest.RequiresCounts)
        {
            var result = new DataResult()
            {
                Result = EventData,
                Count = EventData.Count()
            };
            return result;
        }
        else
        {
            return EventData;
        }
    }
}
