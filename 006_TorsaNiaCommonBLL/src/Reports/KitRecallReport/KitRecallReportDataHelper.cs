/*
 * Builds the kit recall report's dataset by filling its KITS table with kits matching the lot
 * number and dates, and its INST table with institution data. The one-argument overload runs the
 * two-argument one inside a transaction it creates and disposes itself. Callers that already hold
 * a TransBLL use the second overload directly.
 */
using SelveMex.Common.BLL;
using TorsaNia.Common.DAL.Reports;
using System;

namespace TorsaNia.Common.BLL.Reports.KitRecallReport
{
    [CoverageExcludeAttribute]
    public class KitRecallReportDataHelper
    {
        private readonly ITransFactory transFactory;
        private readonly KitRecallReportDAL dal;

        public KitRecallReportDataHelper(ITransFactory transFactory, KitRecallReportDAL dal)
        {
            this.transFactory = transFactory;
            this.dal = dal;
        }

        public KitRecallReportDataSet GetDrugData(KitRecallReportArgs args)
        {
            using (TransBLL trans = transFactory.CreateTrans())
            {
                return this.GetDrugData(trans, args);
            }
        }

        public KitRecallReportDataSet GetDrugData(TransBLL trans, KitRecallReportArgs args)
        {
            KitRecallReportDataSet ds = new KitRecallReportDataSet();

            string lotNumber = args.LotNumber;
            DateTime? fromDate = args.FromDate;
            DateTime? toDate = args.ToDate;

            // Only the first table of each DAL result is merged; the institution query takes none
            // of the report filters.
            ds.KITS.Merge(this.dal.GetKits(trans.TransDAL, lotNumber, fromDate, toDate).Tables[0]);
            ds.INST.Merge(this.dal.GetInstitution(trans.TransDAL).Tables[0]);

            return ds;
        }
    }
}
