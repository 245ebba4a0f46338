/*
 * Creates a custom medication code and receives a lot of ten units through the LILot endpoint. It
 * then draws on the lot through LITransaction and checks the lot's remaining units after each
 * request. A transaction of -3 leaves 7. One of -8 would take the lot below zero, so it gets a 400
 * and the count stays at 7. The test also checks the hasLots flag, the lot's transaction list and
 * a description search on the code.
 */
using System;
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Local inventory: a code's lots received, units taken out, never more than a lot holds.</summary>
    public class InventoryTests
    {
        [Fact]
        public void Lot_IsReceivedAndDrawnOn_ButNotBelowNoUnits()
        {
            string tag = TestData.Tag();
            // The code is the first eight characters of the tag, and the description carries the
            // whole tag, so the search at the end can find only this code.
            LocalInventoryMedCodeBLL code = TestData.ClinicalCode<LocalInventoryMedCodeBLL>(tag.Substring(0, 8), tag + " amoxicillin 500 mg",
                ClinicalCodeType.Medication, c => c.CustomMedication = true);
            using (var api = new WebApiHost())
            {
                var (status, lot) = api.Post("api/LILot", new { ClinicalCodeId = code.ClinicalCodeId, LotNumber = "L1", StartingUnits = 10, RemainingUnits = 10, DateReceived = DateTime.Today,
                    ExpirationDate = DateTime.Today.AddYears(1), Supplier = "Acme", Active = true });
                Assert.Equal(HttpStatusCode.OK, status);
                int lotId = (int)lot["liLotId"];

                // A negative quantity takes units out of the lot.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/LITransaction", new { LILotId = lotId, Quantity = -3, Description = "dispensed" }).Status);
                // 10 starting units minus 3 gives the 7 read back.
                Assert.Equal(7m, (decimal)api.Get("api/LILot/" + lotId).Body["remainingUnits"]);
                Assert.True((bool)api.Get("api/LocalInventoryMedCode/" + code.ClinicalCodeId + "/hasLots").Body["value"]);
                Assert.Equal(new[] { -3m }, api.Get("api/LITransaction?LILotId=" + lotId).Body.Select(t => (decimal)t["quantity"]));

                // Taking 8 from the 7 left would leave -1, so the request is refused and the lot
                // is unchanged.
                var (tooMany, error) = api.Post("api/LITransaction", new { LILotId = lotId, Quantity = -8, Description = "dispensed" });
                Assert.Equal(HttpStatusCode.BadRequest, tooMany);
                Assert.Equal(7m, (decimal)api.Get("api/LILot/" + lotId).Body["remainingUnits"]);
                Assert.Equal(tag + " amoxicillin 500 mg", (string)api.Get("api/LocalInventoryMedCode?Description=" + tag + "%").Body.Single()["description"]);
            }
        }
    }
}
