// Stand-in for Syncfusion.Blazor: the scheduler's view names, event arguments and data adaptor types the UI's scheduling code uses.
namespace Syncfusion.Blazor.Schedule
{
    public enum View { Day, Week, WorkWeek, Month, Year }

    public class DragEventArgs<T> : EventArgs
    {
        public T Data { get; set; }
        public bool Cancel { get; set; }
        public DateTime StartTime { get; set; }
    }

    public class EventRenderedArgs<T> : EventArgs
    {
        public T Data { get; set; }
        public List<string> CssClasses { get; set; }
        public IDictionary<string, object> Attributes { get; set; }
    }

    public class RenderCellEventArgs : EventArgs
    {
        public DateTime Date { get; set; }
        public List<string> CssClasses { get; set; }
    }
}

namespace Syncfusion.Blazor.Data
{
    public class DataManagerRequest
    {
        public bool RequiresCounts { get; set; }
    }
}

namespace Syncfusion.Blazor
{
    public class DataResult
    {
        public System.Collections.IEnumerable Result { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// Only the read method is declared here, unlike Syncfusion's DataAdaptor, which also has
    /// insert, update and remove methods to override.
    /// </summary>
    public abstract class DataAdaptor
    {
        public abstract Task<object> ReadAsync(Syncfusion.Blazor.Data.DataManagerRequest dataManagerRequest, string key = null);
    }
}
