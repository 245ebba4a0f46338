/*
 * Takes a patient lock through the business layer under a given user name. It then checks, through
 * the API, that the lock listing reports the lock, and that deleting it removes it and writes an
 * unlock audit entry. A second delete of the same id must then come back as not found.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>The lock manager: the locks held, and one taken away.</summary>
    public class LockTests
    {
        [Fact]
        public void HeldLock_IsListed_AndDeletingItFreesTheRecordAndIsAudited()
        {
            PatientBLL patient = TestData.Patient(TestData.Tag());
            // This user name is what the listing returns as create_User.
            patient.CommonFieldsSetter.UserName = "someone";
            Assert.True(patient.LockAndReport().AcquiredLock);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Get("api/LockView");
                Assert.Equal(HttpStatusCode.OK, status);
                // A lock is matched by the record's key together with the lock name.
                var held = body.Single(l => (int?)l["identifyingKey"] == patient.PatientId && (string)l["lockName"] == "PATIENT");
                Assert.Equal(new object[] { "someone", (int)LockType.Patient }, new object[] { (string)held["create_User"], (int)held["lockType"] });

                // The lock is deleted by the listing's logicalLockId, not by the patient id.
                Assert.Equal(HttpStatusCode.OK, api.Delete("api/LockView/" + (int)held["logicalLockId"]).Status);
                Assert.DoesNotContain(api.Get("api/LockView").Body, l => (int)l["logicalLockId"] == (int)held["logicalLockId"]);
                // The trailing space after the id stops patient 12 from matching an entry about
                // patient 123.
                Assert.Contains(TestData.Finder.Search<AppAuditBLL>("", new Predicate("APP_AUDIT_EVENT", Operator.Equal, (int)AppAuditEvent.UNLOCK_RECORD)),
                    a => a.AdditionalInfo.Contains("Identifying Key: " + patient.PatientId + " "));
                Assert.Equal(HttpStatusCode.NotFound, api.Delete("api/LockView/" + (int)held["logicalLockId"]).Status);
            }
        }
    }
}
