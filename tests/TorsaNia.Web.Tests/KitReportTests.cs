/*
 * Tests the kit expiration and kit recall reports. It inserts raw rows inside one TransBLL and
 * runs each report's DAL query on that same transaction, so the query sees rows that were never
 * committed. The helpers build, for a kit of one item, the chain of clinical code, kit, item, fill
 * and inventory transaction against a lot. Every kit name starts with a random tag, so OwnRows can
 * pick this test's rows out of whatever else a report returns. Each test places kits just inside
 * and just outside the bounds, plus returned and deleted cases, and asserts exactly which kits are
 * kept.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.DAL;
using TorsaNia.Common.DAL.Reports;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>The kit reports of 002 over rows saved in the test's own transaction (rolled back).</summary>
    public class KitReportTests
    {
        /// <summary>
        /// This data access object is used only to run the raw inserts.
        /// </summary>
        private readonly BaseDAL db = new BaseDAL();
        /// <summary>
        /// The first twelve hex characters of a new GUID. It prefixes every kit name and is stored
        /// as the patient's institution id.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// Runs one parameterized insert in the given transaction and returns what Insert gives
        /// back as an int; the helpers pass it on as the new row's id.
        /// </summary>
        private int Insert(TransBLL t, string sql, params object[] values) => (int)db.Insert(t.TransDAL, sql, values);

        /// <summary>A kit of one item filled from the lot at transactionDate; returns the kit's name.</summary>
        private string Kit(TransBLL t, string name, int? patientId, int lotId, DateTime transactionDate,
            bool returnedToStock = false, bool itemDeleted = false)
        {
            // Each kit gets its own clinical code.
            int code = Insert(t, "INSERT INTO clinical_code (description) VALUES (@p0)", "Vaccine " + name);
            int kit = Insert(t, "INSERT INTO kit (name, bar_code, patient_id) VALUES (@p0, @p1, @p2)", tag + name, "BC" + name, patientId);
            // A deleted item gets the transaction date as its delete date; otherwise delete_date
            // is null.
            int item = Insert(t, "INSERT INTO kit_item (kit_id, clinical_code_id, delete_date) VALUES (@p0, @p1, @p2)",
                kit, code, itemDeleted ? (object)transactionDate : null);
            int fill = Insert(t, "INSERT INTO kit_item_fill (kit_item_id, returned_to_stock) VALUES (@p0, @p1)", item, returnedToStock);
            // The inventory transaction ties the fill to the lot, and its date is what the recall
            // report returns as fill_date.
            Insert(t, "INSERT INTO li_transaction (li_lot_id, kit_item_fill_id, transaction_date) VALUES (@p0, @p1, @p2)",
                lotId, fill, transactionDate);
            return tag + name;
        }

        private int Lot(TransBLL t, string lotNumber, DateTime expiration) =>
            Insert(t, "INSERT INTO li_lot (lot_number, expiration_date) VALUES (@p0, @p1)", lotNumber, expiration);

        private int Patient(TransBLL t)
        {
            // The patient's institution id is the tag, which the recall test reads back.
            int patient = Insert(t, "INSERT INTO patient (last_name, first_name, institutionid) VALUES (@p0, @p1, @p2)", "Kit", "Kim", tag);
            // Gives the patient one address with a known phone number, which the recall report
            // returns.
            Insert(t, "INSERT INTO patient_address (patient_id, address_type, phone1) VALUES (@p0, 0, @p1)", patient, "555-0100");
            return patient;
        }

        /// <summary>
        /// Keeps only the rows of the first table whose kit name starts with this test's tag.
        /// </summary>
        private List<DataRow> OwnRows(DataSet ds) =>
            ds.Tables[0].Rows.Cast<DataRow>().Where(r => ((string)r["kit_name"]).StartsWith(tag)).ToList();

        [Fact]
        public void KitExpiration_ListsKitsWhoseLotExpiresFromTheFirstDayThroughTheWholeLastDay()
        {
            var start = new DateTime(2031, 3, 10);
            var stop = new DateTime(2031, 3, 20);
            using (TransBLL t = new TransFactory(TestDb.ConnectionString).CreateTrans())
            {
                int patient = Patient(t);
                // Every kit is filled at the same time inside the range, so only the lot
                // expirations differ between kits.
                DateTime time = start.AddDays(2);
                // Expires one second before start, so this kit is out.
                Kit(t, "before", patient, Lot(t, tag + "A", start.AddSeconds(-1)), time);
                string first = Kit(t, "first", patient, Lot(t, tag + "B", start), time);
                // Expires at 23:00 on the stop day, so this kit is in. It has no patient and still
                // appears, with a null first name.
                string last = Kit(t, "last", null, Lot(t, tag + "C", stop.AddHours(23)), time);
                // Expires at 01:00 the day after stop, so this kit is out.
                Kit(t, "after", patient, Lot(t, tag + "D", stop.AddDays(1).AddHours(1)), time);
                // The returned and deleted kits expire an hour after start, inside the range, yet
                // neither is expected in the result.
                Kit(t, "returned", patient, Lot(t, tag + "E", start.AddHours(1)), time, returnedToStock: true);
                Kit(t, "deleted", patient, Lot(t, tag + "F", start.AddHours(1)), time, itemDeleted: true);

                // Times of day on the bounds are dropped: the whole of both days counts.
                DataSet ds = new KitExpirationDAL(new DALConfig(TestDb.ConnectionString))
                    .GetKits(t.TransDAL, start.AddHours(15), stop.AddHours(15));

                // Sorting by expiration puts the first kit ahead of the last.
                List<DataRow> rows = OwnRows(ds).OrderBy(r => (DateTime)r["expiration_date"]).ToList();
                Assert.Equal(new[] { first, last }, rows.Select(r => (string)r["kit_name"]));
                Assert.Equal("Kim", rows[0]["first_name"]);
                Assert.Equal(tag + "B", rows[0]["lot_number"]);
                Assert.Equal(start, rows[0]["expiration_date"]);
                Assert.Equal(DBNull.Value, rows[1]["first_name"]);
            }
        }

        [Fact]
        public void KitExpiration_LeavesOutALotExpiringOnTheDayAfterTheLastDay()
        {
            var start = new DateTime(2031, 4, 1);
            var stop = new DateTime(2031, 4, 30);
            using (TransBLL t = new TransFactory(TestDb.ConnectionString).CreateTrans())
            {
                // Lot expiration dates are days: the lot of the day after the stop is stored at its midnight.
                string last = Kit(t, "last", null, Lot(t, tag + "L", stop), start);
                // Expires at midnight the day after stop and is left out, so the range ends before
                // that midnight even though stop carries no time of day.
                Kit(t, "nextday", null, Lot(t, tag + "N", stop.AddDays(1)), start);

                DataSet ds = new KitExpirationDAL(new DALConfig(TestDb.ConnectionString)).GetKits(t.TransDAL, start, stop);

                Assert.Equal(new[] { last }, OwnRows(ds).Select(r => (string)r["kit_name"]));
            }
        }

        [Fact]
        public void KitRecall_ListsTheLotsFillsFromTheFirstDayThroughTheWholeLastDay()
        {
            var from = new DateTime(2031, 5, 1);
            var to = new DateTime(2031, 5, 31);
            using (TransBLL t = new TransFactory(TestDb.ConnectionString).CreateTrans())
            {
                // Fills fall one minute before from (out), at 09:00 on from (in), at 23:00 on to
                // (in) and at 08:00 the day after to (out). The other lot's fill and the returned
                // fill lie inside the range but must be left out.
                int patient = Patient(t);
                string lotNumber = tag + "R";
                int lot = Lot(t, lotNumber, new DateTime(2032, 1, 1));
                int otherLot = Lot(t, tag + "S", new DateTime(2032, 1, 1));
                Kit(t, "before", patient, lot, from.AddMinutes(-1));
                string first = Kit(t, "first", patient, lot, from.AddHours(9));
                string last = Kit(t, "last", patient, lot, to.AddHours(23));
                Kit(t, "after", patient, lot, to.AddDays(1).AddHours(8));
                Kit(t, "otherlot", patient, otherLot, from.AddDays(3));
                Kit(t, "returned", patient, lot, from.AddDays(3), returnedToStock: true);

                // Both bounds carry noon. The first fill, at 09:00, and the last, at 23:00, are
                // still kept, so the times of day on the bounds are ignored.
                DataSet ds = new KitRecallReportDAL(new DALConfig(TestDb.ConnectionString))
                    .GetKits(t.TransDAL, lotNumber, from.AddHours(12), to.AddHours(12));

                List<DataRow> rows = OwnRows(ds).OrderBy(r => (DateTime)r["fill_date"]).ToList();
                Assert.Equal(new[] { first, last }, rows.Select(r => (string)r["kit_name"]));
                // The fill date keeps its time of day, equal to the inventory transaction's date.
                Assert.Equal(from.AddHours(9), rows[0]["fill_date"]);
                Assert.Equal("555-0100", rows[0]["phone1"]);
                Assert.Equal(tag, rows[0]["institutionid"]);

                // The institution query answers a table named INST, which is expected to hold a
                // row with the clinic's name.
                DataSet inst = new KitRecallReportDAL(new DALConfig(TestDb.ConnectionString)).GetInstitution(t.TransDAL);
                Assert.Contains(inst.Tables["INST"].Rows.Cast<DataRow>(), r => (string)r["name"] == "TorsaNia Clinic");
            }
        }
    }
}
