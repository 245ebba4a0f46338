/*
 * Saves labs, results and result values straight through TestData.Factory and then reads them
 * through a WebApiHost's HTTP endpoints. A per-instance tag names the records so the assertions
 * can single them out. Some tests read for a user without restricted access: they pass the tag
 * both to TestData.User and to the WebApiHost, and expect Forbidden for a restricted patient's
 * labs, result values and a new lab from a code.
 */
using System;
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>A patient's labs and the values of their results.</summary>
    public class LabTests
    {
        private readonly string tag = TestData.Tag();

        /// <summary>
        /// Each call makes a new encounter for the patient and hangs a saved CBC lab on it. The
        /// description carries the tag, and the given user is the lab's ordering user.
        /// </summary>
        private LabBLL Lab(PatientBLL patient, int orderingUserId)
        {
            EncounterBLL encounter = TestData.Encounter(patient.PatientId.Value);
            LabBLL lab = TestData.Factory.Create<LabBLL>();
            lab.EncounterId = encounter.EncounterId;
            lab.ClinicalCodeId = 1;
            lab.Code = "CBC";
            lab.Description = tag + " blood count";
            // default picks the enum's zero value for BillStatus here and for LabRequestStatus
            // below.
            lab.BillStatus = default(BillStatus);
            lab.OrderingUserId = orderingUserId;
            lab.TestDate = new DateTime(2024, 2, 3);
            lab.StandingOrder = false;
            lab.Active = true;
            lab.PscHold = false;
            lab.RequestStatus = default(LabRequestStatus);
            lab.Restricted = false;
            lab.ShowOnStatement = false;
            lab.Save();
            return lab;
        }

        [Fact]
        public void Labs_AndTheirFlaggedValues_AreListedForThePatient()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The host's own user orders the lab.
                LabBLL lab = Lab(patient, api.User.DravivelUserId.Value);
                LabResultBLL result = TestData.Factory.Create<LabResultBLL>();
                result.LabId = lab.LabId;
                result.ResultDate = new DateTime(2024, 2, 4);
                result.Save();
                LabResultDetailBLL high = TestData.Factory.Create<LabResultDetailBLL>();
                high.LabResultId = result.LabResultId;
                high.Name = "WBC";
                high.ObservationValue = "12.5";
                high.AbnormalFlag = "H";
                high.Save();

                // Single() requires the new patient to have exactly this one lab. The lab's
                // TestDate is expected back as orderDate.
                var (status, body) = api.Get("api/LabFinderView?PatientId=" + patient.PatientId);
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal(new object[] { (int)lab.LabId, tag + " blood count", new DateTime(2024, 2, 3) },
                    new object[] { (int)body.Single()["labId"], (string)body.Single()["description"], (DateTime)body.Single()["orderDate"] });

                // This endpoint takes the patient id in the path rather than the query string. The
                // value saved with AbnormalFlag "H" is expected with abnormalColor "#FF0000".
                var value = api.Get("api/LabResultDetailView/" + patient.PatientId).Body.Single();
                Assert.Equal(new[] { "WBC", "12.5", "#FF0000" }, new[] { (string)value["name"], (string)value["observationValue"], (string)value["abnormalColor"] });
            }
        }

        [Fact]
        public void Labs_ShowTheStatusOfTheirSavedResult()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                LabBLL lab = Lab(patient, api.User.DravivelUserId.Value);

                // The result status is posted as the string "Final". LabFinderView then reports
                // that same string as the lab's resultStatus.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/LabResult", new { LabId = lab.LabId, LabResultStatus = "Final", ResultDate = new DateTime(2024, 2, 4) }).Status);

                Assert.Equal("Final", (string)api.Get("api/LabFinderView?PatientId=" + patient.PatientId).Body.Single()["resultStatus"]);
            }
        }

        [Fact]
        public void Labs_OfARestrictedPatient_AreRefusedToAUserWithoutRestrictedAccess()
        {
            PatientBLL patient = TestData.Patient(tag, restricted: true);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                // The lab is saved directly through the factory, so the Forbidden below comes from
                // reading the lab, not from creating it.
                Lab(patient, api.User.DravivelUserId.Value);

                Assert.Equal(HttpStatusCode.Forbidden, api.Get("api/LabFinderView?PatientId=" + patient.PatientId).Status);
            }
        }

        [Fact]
        public void ResultValues_OfARestrictedPatient_AreRefusedToAUserWithoutRestrictedAccess()
        {
            PatientBLL patient = TestData.Patient(tag, restricted: true);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                LabResultBLL result = TestData.Factory.Create<LabResultBLL>();
                result.LabId = Lab(patient, api.User.DravivelUserId.Value).LabId;
                result.ResultDate = new DateTime(2024, 2, 4);
                result.Save();
                LabResultDetailBLL value = TestData.Factory.Create<LabResultDetailBLL>();
                value.LabResultId = result.LabResultId;
                value.Name = "WBC";
                // Only a name is set on the value; the patient's restriction alone must cause the
                // refusal.
                value.Save();

                Assert.Equal(HttpStatusCode.Forbidden, api.Get("api/LabResultDetailView/" + patient.PatientId).Status);
            }
        }

        [Fact]
        public void ANewLab_ForAnEncounterOfARestrictedPatient_IsRefusedToAUserWithoutRestrictedAccess()
        {
            EncounterBLL encounter = TestData.Encounter(TestData.Patient(tag, restricted: true).PatientId.Value);
            // The first eight characters of the tag serve as the code and the full tag marks the
            // description.
            LabCodeBLL code = TestData.ClinicalCode<LabCodeBLL>(tag.Substring(0, 8), tag + " blood count", ClinicalCodeType.Laboratory);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                // The path carries the clinical code id and then the encounter id.
                Assert.Equal(HttpStatusCode.Forbidden, api.Get("api/lab/newFromCode/" + code.ClinicalCodeId + "/" + encounter.EncounterId).Status);
            }
        }
    }
}
