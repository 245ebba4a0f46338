// Stand-in for the framework's clock service.
using System;

namespace SelveMex.Common.BLL.Util
{
    public interface ITimeSvc
    {
        DateTime Now { get; }
    }

    public class TimeSvc : ITimeSvc
    {
        public DateTime Now => DateTime.Now;
    }
}
