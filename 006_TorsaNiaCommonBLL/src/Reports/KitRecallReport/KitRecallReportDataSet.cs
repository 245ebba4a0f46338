using System.Data;

namespace TorsaNia.Common.BLL.Reports.KitRecallReport
{
    /// <summary>
    /// The data of the kit recall report: the kits given from the lot, and the institution.
    /// </summary>
    public class KitRecallReportDataSet : DataSet
    {
        public KitRecallReportDataSet()
        {
            Tables.Add(KITS);
            Tables.Add(INST);
        }

        public DataTable KITS { get; } = new DataTable("KITS");

        public DataTable INST { get; } = new DataTable("INST");
    }
}
