/*
 * Builds the kit expiration report dataset from two data-layer queries that share one transaction,
 * merging only the first table of each result into the dataset's kit and INST tables. One overload
 * opens its own transaction for the fill, while the other reuses a transaction the caller already
 * holds.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using TorsaNia.Common.DAL.Reports;

namespace TorsaNia.Common.BLL.Reports.KitExpirationReport
{
    [CoverageExcludeAttribute]
    public class KitExpirationReportDataHelper
    {
        private readonly ITransFactory transFactory;
        private readonly KitExpirationDAL dal;

        public KitExpirationReportDataHelper(ITransFactory transFactory, KitExpirationDAL dal)
        {
            this.transFactory = transFactory;
            this.dal = dal;
        }

        #region REPORT DATASOURCE METHODS

        public KitExpirationReportDataset GetKitData(KitExpirationReportArgs args)
        {
            // The using block disposes the transaction when the fill returns or when either query
            // throws.
            using (var trans = transFactory.CreateTrans())
            {
                return this.GetKitData(trans, args);
            }
        }

        public KitExpirationReportDataset GetKitData(TransBLL trans, KitExpirationReportArgs args)
        {
            var dataset = new KitExpirationReportDataset();

            // KITS
            dataset.kitExpirations.Merge(this.dal.GetKits(trans.TransDAL, args.ExpirationDateFrom, args.ExpirationDateTo).Tables[0]);

            // INST
            dataset.INST.Merge(this.dal.GetInstitution(trans.TransDAL).Tables[0]);

            return dataset;
        }
        #endregion

    }
}
