using System;
using System.Data;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Common.DAL.Reports
{
    /// <summary>
    /// Represents a drug recall report DAL object.
    /// </summary>
    public class DrugRecallReportDAL : BaseDAL
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the DrugRecallReportDAL class using the specified dalConfig.
        /// </summary>
        /// <param name="dalConfig">
        ///     The IDALConfig containing the data required to connect to the database.
        /// </param>
        public DrugRecallReportDAL(IDALConfig dalConfig)
            : base(dalConfig)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrugRecallReportDAL"/> class.
        /// </summary>
        public DrugRecallReportDAL()
        {
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Gets the Drug fills for the given lot number and date range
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
        public DataSet GetDrugs(TransDAL trans, string lotNumber, DateTime? fromDate, DateTime? toDate)
        {
            // Lot number is always a filter; both dates are optional, and an absent date leaves
            // that side of the range open.
            SearchHelper sh = new SearchHelper();
            sh.AddPredicate("LOT_NUMBER", lotNumber, Operator.Equal);
            if (fromDate.HasValue)
            {
                // Truncating to midnight makes the start inclusive of the whole first day,
                // whatever time of day the caller passed.
                sh.AddPredicate(
                    new Predicate("TRANSACTION_DATE", Operator.GreaterThanEqual, fromDate.Value.Date));
            }

            if (toDate.HasValue)
            {
                // The upper bound is midnight at the start of the day after toDate, so fills at
                // any time on toDate are included; a toDate of 15:00 on some day becomes 00:00 on
                // the next.
                sh.AddPredicate(
                    new Predicate(
                        "TRANSACTION_DATE", Operator.LessThan, toDate.Value.AddDays(1).Date));
            }

            
            // The left join on address type 0 keeps patients who have no such address, with null
            // phone columns. The inner joins drop any fill lacking a lot transaction, prescriber
            // or clinical code, and only fills with status 0 or 1 are listed.
            this.CurrentSql =
"SELECT p.first_name, " +
"p.last_name, " +
"p.institutionid, " +
"p.date_of_birth, " +
"p.email_address, " +
"pa.phone1, " +
"pa.phone2, " +
"mf.fill_date, " +
"ll.lot_number, " +
"pu.last_name as prescirber_last_name, " +
"pu.name_suffix as prescriber_suffix, " +
"cc.description " +
"FROM patient p " +
"LEFT JOIN patient_address pa " +
"ON p.patient_id = pa.patient_id " +
"AND pa.address_type = 0 " +
"INNER JOIN medication m " +
"ON p.patient_id = m.patient_id " +
"INNER JOIN medication_fill mf " +
"ON m.medication_id = mf.medication_id " +
"AND mf.fill_status in (0,1)" +
"INNER JOIN li_transaction lt " +
"ON mf.medication_fill_id = lt.medication_fill_id " +
"INNER JOIN li_lot ll " +
"ON ll.li_lot_id = lt.li_lot_id " +
"INNER JOIN dravivel_user pu " +
"ON m.prescribing_provider_id = pu.dravivel_user_id " +
"INNER JOIN clinical_code cc " +
"ON cc.CLINICAL_CODE_ID = mf.CLINICAL_CODE_ID " +
this.BuildWhereClause(sh.Predicates.ToArray());
            // Predicate values are passed separately from the SQL text, so the WHERE clause built
            // above must use the same predicate list in the same order.
            return this.AdHocSelect(trans, this.CurrentSql, "DRUGS", sh.PredicateValues);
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
            // Reads every row of inst; callers that want one name take the first row of the INST
            // table.
            this.CurrentSql = "select name from inst";
            return this.AdHocSelect(trans, this.CurrentSql, "INST");
        }
        #endregion Public Methods
    }
}
