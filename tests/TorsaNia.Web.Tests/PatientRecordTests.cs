/*
 * Covers a patient's records through the Web API host. Addresses, emergency contacts, the title,
 * additional demographics, eligibilities, plans, alerts, the log, sports and the patient finder
 * are each saved or read and then listed back. Lookups these depend on, such as eligibilities, fee
 * schedules, plans, guarantors and sports, are saved first through the business layer's factory
 * under the test's tag. Two further tests check that a restricted patient's records are refused
 * with 403, and that a log posted without its text gets a 400 naming the missing property.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Financial;
using SelveMex.Common.BLL.Guarantor;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// A patient's records: demographics, contacts, eligibilities and plans, alerts
    /// and log, sports, and the patient finder, through the Web API as the kernel builds it.
    /// </summary>
    public class PatientRecordTests
    {
        /// <summary>
        /// A fresh tag for each test instance, used both as the patient's last name and as the name
        /// of each lookup row.
        /// </summary>
        private readonly string tag = TestData.Tag();

        [Fact]
        public void Demographics_AddressAndEmergencyContactAreSavedAndListed_AndTheTitleNamesThePatient_AndAddlDemographicsSave()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The response body is the saved address, which is later edited and put back.
                var (status, address) = api.Post("api/PatientAddress", new { PatientId = patient.PatientId, AddressType = AddressType.Primary, AddressLine1 = "1 Main St", City = "Springfield", StateId = 1 });
                Assert.Equal(HttpStatusCode.OK, status);
                JToken listed = api.Get("api/PatientAddress?PatientId=" + patient.PatientId + "&Page=1&PageSize=10").Body.Single();
                // The listing gives the state by its abbreviation; for StateId 1 the seed has AL.
                Assert.Equal(new[] { "1 Main St", "AL" }, new[] { (string)listed["addressLine1"], (string)listed["stateAbbreviation"] });

                Assert.Equal(HttpStatusCode.OK, api.Post("api/PatientEmergencyContact", new { PatientId = patient.PatientId, LastName = "Kin", Relationship = 1 }).Status);
                Assert.Equal("Kin", (string)api.Get("api/PatientEmergencyContact/list/" + patient.PatientId).Body.Single()["lastName"]);

                // The title holds the patient's name as "Last, First", with the test patient's
                // first name being Pat.
                Assert.Contains(tag + ", Pat", (string)api.Get("api/InfoTitle/" + patient.PatientId).Body["value"]);

                // The returned address is edited and put back whole, so its other fields and ids
                // go back unchanged.
                address["addressLine1"] = "2 Elm St";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/PatientAddress", address).Status);
                Assert.Equal("2 Elm St", TestData.Finder.Load<PatientAddressBLL>((int)address["patientAddressId"]).AddressLine1);

                // Reads the patient's additional demographics record, changes one text field and
                // puts the whole record back.
                JToken addlDemo = api.Get("api/PatientAddlDemo/" + patient.PatientId).Body;
                addlDemo["text1"] = "Team captain";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/PatientAddlDemo", addlDemo).Status);
                Assert.Equal("Team captain", (string)api.Get("api/PatientAddlDemo/" + patient.PatientId).Body["text1"]);
            }
        }

        [Fact]
        public void EligibilitiesAndPlans_AreSavedAndListedForThePatient()
        {
            PatientBLL patient = TestData.Patient(tag);
            EligibilityBLL eligibility = TestData.Factory.Create<EligibilityBLL>();
            eligibility.Name = tag;
            eligibility.Active = true;
            eligibility.DisallowTermination = false;
            eligibility.CanScheduleWebAppointments = false;
            eligibility.Save();
            FeeScheduleBLL fees = TestData.Factory.Create<FeeScheduleBLL>();
            fees.Name = tag;
            fees.Active = true;
            fees.Save();
            PlanBLL plan = TestData.Factory.Create<PlanBLL>();
            plan.Name = tag;
            plan.PlanType = PlanType.MEDICAL;
            plan.Active = true;
            // The plan refers to a fee schedule, so that is saved first and its id used here.
            plan.FeeScheduleId = fees.FeeScheduleId;
            plan.UsePatEligPlan = false;
            plan.AutoBursar = false;
            plan.SubmitClaims = false;
            plan.Secondary = false;
            plan.Save();
            GuarantorBLL guarantor = TestData.Factory.Create<GuarantorBLL>();
            guarantor.PatientId = patient.PatientId;
            guarantor.LastName = tag;
            // The guarantor is the patient's own record, with relationship Self.
            guarantor.Relationship = Relationship.Self;
            guarantor.Save();
            using (var api = new WebApiHost())
            {
                Assert.Equal(HttpStatusCode.OK, api.Post("api/PatientEligibility", new { PatientId = patient.PatientId, EligibilityId = eligibility.EligibilityId }).Status);
                Assert.Equal(tag, (string)api.Get("api/PatientEligibilityView/list?PatientId=" + patient.PatientId).Body.Single()["eligName"]);

                // Links the plan to the patient through the guarantor at priority 1; the response
                // carries the new patientPlanId.
                var (status, saved) = api.Post("api/PatientPlan", new { PatientId = patient.PatientId, PlanId = plan.PlanId, GuarantorId = guarantor.GuarantorId, Priority = 1 });
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal(tag, (string)api.Get("api/PatientPlanView/PatientPlans?PatientId=" + patient.PatientId).Body.Single()["name"]);
                // The same plan is read again by its own id, and must show the same name.
                Assert.Equal(tag, (string)api.Get("api/PatientPlanView/" + (int)saved["patientPlanId"]).Body["name"]);
            }
        }

        [Fact]
        public void AlertsAndLog_AreSavedAndListedForThePatient()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The seeded tags: alert tag 1 is General, log tag 1 is Phone Call.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/PatientAlert", new { PatientId = patient.PatientId, AlertType = 0, Criticality = 1, Alert = "Allergic to wasps", PatientAlertTagId = 1 }).Status);
                // A new patient has just this one alert, listed with the name of its tag.
                JToken alert = api.Get("api/PatientAlertFinderView/patient/" + patient.PatientId).Body.Single();
                Assert.Equal(new[] { "Allergic to wasps", "General" }, new[] { (string)alert["alert"], (string)alert["tag"] });

                Assert.Equal(HttpStatusCode.OK, api.Post("api/PatientLog", new { PatientId = patient.PatientId, LogType = 0, Log = "Called about results", PatientLogTagId = 1 }).Status);
                JToken log = api.Get("api/PatientLogFinderView/GetForPatient/" + patient.PatientId).Body.Single();
                Assert.Equal(new[] { "Called about results", "Phone Call" }, new[] { (string)log["log"], (string)log["tag"] });
            }
        }

        [Fact]
        public void Finder_FindsThePatientByName_AndKeepsThePatientsAUserOpenedLast()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The tag is unique to this test, so the search by last name finds just this
                // patient.
                JToken found = api.Get("api/PatientFinderView?LastName=" + tag + "&Page=1&PageSize=15").Body;
                Assert.Equal(patient.PatientId, (int)found.Single()["patientId"]);

                // Posting with no body marks the patient as just opened by the host's user; the
                // MostRecent list then puts that patient first.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/PatientFinderView/MostRecent/" + patient.PatientId, null).Status);
                Assert.Equal(patient.PatientId, (int)api.Get("api/PatientFinderView/MostRecent").Body.First()["patientId"]);
            }
        }

        [Fact]
        public void Sports_AreListedWithTheirGameAndPracticeStatus()
        {
            PatientBLL patient = TestData.Patient(tag);
            SportBLL sport = TestData.Factory.Create<SportBLL>();
            sport.Name = tag;
            sport.Active = true;
            sport.Save();
            SportStatusBLL status = TestData.Factory.Create<SportStatusBLL>();
            status.Name = tag;
            status.Active = true;
            status.Save();
            using (var api = new WebApiHost())
            {
                // Game and practice status are the same row, so the listing shows the tag for all
                // three names.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/PatientSport", new { PatientId = patient.PatientId, SportId = sport.SportId, Active = true, DranelixOptOut = false,
                    GameStatusId = status.SportStatusId, PracticeStatusId = status.SportStatusId }).Status);
                JToken listed = api.Get("api/PatientSportFinderView/patient/" + patient.PatientId).Body.Single();
                Assert.Equal(new[] { tag, tag, tag }, new[] { (string)listed["sportName"], (string)listed["gameStatus"], (string)listed["practiceStatus"] });
            }
        }

        [Fact]
        public void ARestrictedPatientsRecords_AreRefused_ToAUserWithoutRestrictedAccess()
        {
            // A restricted patient, viewed through a host built with the same tag as the user
            // saved next.
            PatientBLL patient = TestData.Patient(tag, restricted: true);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                Assert.Equal(HttpStatusCode.Forbidden, api.Get("api/PatientAlertFinderView/patient/" + patient.PatientId).Status);
                Assert.Equal(HttpStatusCode.Forbidden, api.Get("api/PatientLogFinderView/GetForPatient/" + patient.PatientId).Status);
                Assert.Equal(HttpStatusCode.Forbidden, api.Get("api/InfoTitle/" + patient.PatientId).Status);
                // Writing to the restricted patient's log is refused too, not only reading it.
                Assert.Equal(HttpStatusCode.Forbidden, api.Post("api/PatientLog", new { PatientId = patient.PatientId, LogType = 0, Log = "x" }).Status);
            }
        }

        [Fact]
        public void ALogWithoutItsText_Is400NamingTheProperty()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The log text is left out on purpose.
                var (status, body) = api.Post("api/PatientLog", new { PatientId = patient.PatientId, LogType = 0 });

                Assert.Equal(HttpStatusCode.BadRequest, status);
                // The property name comes back in camel case, as "log".
                Assert.Equal("log", (string)body["propertyErrors"].Single()["propertyName"]);
            }
        }
    }
}
