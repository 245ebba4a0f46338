using System.Data;

namespace TorsaNia.Common.BLL.Reports.KitExpirationReport
{
    /// <summary>
    /// The data of the kit expiration report: the kits with their expirations, and the institution.
    /// </summary>
    public class KitExpirationReportDataset : DataSet
    {
        public KitExpirationReportDataset()
        {
            Tables.Add(kitExpirations);
            Tables.Add(INST);
        }

        public DataTable kitExpirations { get; } = new DataTable("kitExpirations");

        public DataTable INST { get; } = new DataTable("INST");
    }
}
