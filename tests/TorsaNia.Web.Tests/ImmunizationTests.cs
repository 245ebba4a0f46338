/*
 * Exercises the QFT-G TB test endpoints and the exemption endpoint through WebApiHost, for
 * patients made by TestData under a per-test tag. One test takes a TB result through create, read,
 * update and delete. Another picks an exemption reason from the lookup endpoint instead of using a
 * fixed id. The last expects a 403 when a user without restricted access posts for a restricted
 * patient.
 */
using System;
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>TB tests of the immunization record (here a QFT-G).</summary>
    public class ImmunizationTests
    {
        private readonly string tag = TestData.Tag();

        [Fact]
        public void TbTest_IsSavedReadChangedAndDeleted()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/Qftg", new { PatientId = patient.PatientId, TestDate = new DateTime(2024, 1, 9), QftResult = (int)QFTGResult.Negative });
                Assert.Equal(HttpStatusCode.OK, status);
                int id = (int)body["immTbInfoId"];
                // The POST body sends no type, yet the saved record comes back marked QFTG.
                Assert.Equal((int)ImmTbInfoType.QFTG, (int)body["immTbInfoType"]);

                // The body returned by the POST, id included, becomes the PUT payload with only
                // the result changed.
                body["qftResult"] = (int)QFTGResult.Positive;
                Assert.Equal(HttpStatusCode.OK, api.Put("api/Qftg", body).Status);
                Assert.Equal((int)QFTGResult.Positive, (int)api.Get("api/Qftg/" + id).Body["qftResult"]);

                Assert.Equal(HttpStatusCode.OK, api.Delete("api/Qftg/" + id).Status);
                // Once deleted, the same id reads as 404.
                Assert.Equal(HttpStatusCode.NotFound, api.Get("api/Qftg/" + id).Status);
            }
        }

        [Fact]
        public void Exemption_ForAReasonTheLookupOffers_IsSaved()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The first reason offered by the lookup's False variant is used, so the id surely
                // exists in this database.
                int reasonId = (int)api.Get("api/lookup/ImmExemptionReason/False").Body.First()["id"];
                var (status, _) = api.Post("api/ImmExemption", new { PatientId = patient.PatientId, Global = true, ImmExemptionReasonId = reasonId, StartDate = new DateTime(2024, 1, 9) });
                Assert.Equal(HttpStatusCode.OK, status);
            }
        }

        [Fact]
        public void TbTest_OfARestrictedPatient_IsRefusedToAUserWithoutRestrictedAccess()
        {
            PatientBLL patient = TestData.Patient(tag, restricted: true);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
                Assert.Equal(HttpStatusCode.Forbidden, api.Post("api/Qftg", new { PatientId = patient.PatientId, TestDate = DateTime.Today }).Status);
        }
    }
}
