using System;
using System.Data;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Common.DAL.Reports
{
    /// <summary>
    /// Represents a recall report DAL object.
    /// </summary>
    public class KitRecallReportDAL : BaseDAL
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the KitRecallReportDAL class using the specified dalConfig.
        /// </summary>
        /// <param name="dalConfig">
        ///     The IDALConfig containing the data required to connect to the database.
        /// </param>
        public KitRecallReportDAL(IDALConfig dalConfig)
            : base(dalConfig)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Gets the kits with the given lot number and date range
        /// </summary>
        /// <param name="trans">
        /// The TransDAL containing the transaction information.
        /// </param>
        /// <param name="lotNumber">
        /// The lot number to retrieve data for.
        /// </param>
        /// <param name="fromDate">
        /// The start date to select report data for.
        /// </param>
        /// <param name="toDate">
        /// The last date to select report data for.
        /// </param>
        /// <returns>
        /// The data dataset for the given criteria 
        /// </returns>
        public DataSet GetKits(TransDAL trans, string lotNumber, DateTime? fromDate, DateTime? toDate)
        {
            // Lot number is always a filter; both dates are optional, and an absent date leaves
            // that side of the range open.
            SearchHelper sh = new SearchHelper();
            sh.AddPredicate("LOT_NUMBER", lotNumber, Operator.Equal);
            if (fromDate.HasValue)
            {
                // Truncating to midnight makes the start inclusive of the whole first day.
                sh.AddPredicate(
                    new Predicate("TRANSACTION_DATE", Operator.GreaterThanEqual, fromDate.Value.Date));
            }

            // The upper bound is midnight at the start of the day after toDate, so transactions at
            // any time on toDate are included; a toDate of 15:00 on some day becomes 00:00 on the
            // next.
            if (toDate.HasValue)
            {
                sh.AddPredicate(
                    new Predicate(
                        "TRANSACTION_DATE", Operator.LessThan, toDate.Value.AddDays(1).Date));
            }

            
            // Fill date here is the lot transaction date, which is also the column the date filter
            // tests. Deleted kit items and fills returned to stock are excluded. The left joins
            // keep kits with no patient or no type 0 address, leaving those columns null.
            this.CurrentSql =
@"    SELECT  p.first_name, " + Environment.NewLine +
@"            p.last_name, " + Environment.NewLine +
@"            p.institutionid, " + Environment.NewLine +
@"            p.date_of_birth, " + Environment.NewLine +
@"            p.email_address, " + Environment.NewLine +
@"            pa.phone1, " + Environment.NewLine +
@"            pa.phone2, " + Environment.NewLine +
@"            k.name as kit_name," + Environment.NewLine +
@"            k.bar_code as kit_bar_code," + Environment.NewLine +
@"            cc.description," + Environment.NewLine +
@"            li.lot_number," + Environment.NewLine +
@"            lit.transaction_date as fill_date" + Environment.NewLine +
@"      FROM kit k" + Environment.NewLine +
@"INNER JOIN kit_item ki" + Environment.NewLine +
@"        ON ki.kit_id = k.kit_id" + Environment.NewLine +
@"       AND ki.delete_date is null" + Environment.NewLine +
@"INNER JOIN clinical_code cc " + Environment.NewLine +
@"        ON cc.CLINICAL_CODE_ID = ki.CLINICAL_CODE_ID " + Environment.NewLine +
@"INNER JOIN kit_item_fill kif" + Environment.NewLine +
@"        ON kif.kit_item_id = ki.kit_item_id" + Environment.NewLine +
@"       AND kif.returned_to_stock = 0" + Environment.NewLine +
@"INNER JOIN LI_Transaction lit" + Environment.NewLine +
@"        ON lit.kit_item_fill_id = kif.kit_item_fill_id" + Environment.NewLine +
@"INNER JOIN li_lot li" + Environment.NewLine +
@"        ON lit.li_lot_id = li.li_lot_id " + Environment.NewLine +
@"LEFT JOIN patient p " + Environment.NewLine +
@"       ON k.patient_id = p.patient_id" + Environment.NewLine +
@"LEFT JOIN patient_address pa " + Environment.NewLine +
@"       ON p.patient_id = pa.patient_id " + Environment.NewLine +
@"      AND pa.address_type = 0 " + Environment.NewLine +
 this.BuildWhereClause(sh.Predicates.ToArray());
            // Predicate values come from the same helper as the WHERE clause, so the two stay
            // paired.
            return this.AdHocSelect(trans, this.CurrentSql, "kitRecalls", sh.PredicateValues);
        }

        /// <summary>
        /// Gets the Institution Name
        /// </summary>
        /// <param name="trans">
        /// The TransDAL containing the transaction information.
        /// </param>
        /// <returns>
        /// The dataset containing the institution name.
        /// </returns>
        public DataSet GetInstitution(TransDAL trans)
        {
            // Reads every row of inst; callers take the name from the INST table.
            this.CurrentSql = "select name from inst";
            return this.AdHocSelect(trans, this.CurrentSql, "INST");
        }
        #endregion Public Methods
    }
}
