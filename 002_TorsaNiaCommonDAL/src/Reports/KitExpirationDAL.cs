using System;
using System.Data;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Common.DAL.Reports
{
    /// <summary>
    /// Represents a kit expiration DAL object.
    /// </summary>
    public class KitExpirationDAL : BaseDAL
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the KitExpirationDAL class using the specified dalConfig.
        /// </summary>
        /// <param name="dalConfig">
        ///     The IDALConfig containing the data required to connect to the database.
        /// </param>
        public KitExpirationDAL(IDALConfig dalConfig)
            : base(dalConfig)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Gets the Kits with expirations in the given date ranges
        /// </summary>
        /// <param name="trans">
        /// The TransDAL containing the transaction information.
        /// </param>
        /// <param name="expirationStart">
        /// The first expiration date to retrieve data for.
        /// </param>
        /// <param name="expirationStop">
        /// The last expiration date to retrieve data for.
        /// </param>
        /// <returns>
        /// The data dataset for the given criteria 
        /// </returns>
        public DataSet GetKits(TransDAL trans, DateTime? expirationStart, DateTime? expirationStop)
        {
            // Both bounds are optional; with neither, no WHERE condition is built and every kit
            // item still in a kit is returned.
            SearchHelper sh = new SearchHelper();
            if (expirationStart.HasValue)
            {
                // Truncating to midnight makes the start inclusive of the whole first day.
                sh.AddPredicate(
                    new Predicate("EXPIRATION_DATE", Operator.GreaterThanEqual, expirationStart.Value.Date));
            }

            if (expirationStop.HasValue)
            {
                // The upper bound is midnight at the start of the day after expirationStop, so any
                // expiration time on that day is included; a stop of 15:00 on some day becomes
                // 00:00 on the next.
                sh.AddPredicate(
                    new Predicate(
                        "EXPIRATION_DATE", Operator.LessThan, expirationStop.Value.AddDays(1).Date));
            }

            
            // Only kit items not deleted and fills not returned to stock are listed. The left join
            // to patient keeps kits with no patient, which then show null names. Each lot
            // transaction on a fill yields its own row.
            this.CurrentSql =
@"     SELECT  p.first_name, " + Environment.NewLine +
@"            p.last_name," + Environment.NewLine +
@"            k.name as kit_name," + Environment.NewLine +
@"            k.bar_code as kit_bar_code," + Environment.NewLine +
@"            cc.description," + Environment.NewLine +
@"            li.lot_number," + Environment.NewLine +
@"            li.expiration_date" + Environment.NewLine +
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
 this.BuildWhereClause(sh.Predicates.ToArray());

            // Predicate values are bound by the base class; the WHERE clause and the values come
            // from the same helper and must stay paired.
            return this.AdHocSelect(trans, this.CurrentSql, "kitExpirations", sh.PredicateValues);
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
