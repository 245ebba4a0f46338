/*
 * Covers referrals in both directions, against an outside provider that a helper saves under this
 * test's tag. The inbound test posts a referral, finds it in the paged view by patient and
 * provider last name, and changes its note through PUT. It reads the change back by id, then
 * deletes the referral. The outbound test saves an encounter directly and asks the API for a new
 * referral filled from it. It sets the provider, referring user and urgency, posts the referral,
 * and finds it in the paged outbound view.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Referral;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Referrals: inbound ones recorded, listed, edited and deleted; outbound ones made from an encounter and listed.</summary>
    public class ReferralTests
    {
        private readonly string tag = TestData.Tag();

        /// <summary>
        /// The provider's last name is the tag, so a search by last name finds only this test's
        /// provider. The group and first names feed the display strings checked later.
        /// </summary>
        private OutsideProviderBLL OutsideProvider()
        {
            OutsideProviderBLL provider = TestData.Factory.Create<OutsideProviderBLL>();
            provider.LastName = tag;
            provider.FirstName = "Doc";
            provider.GroupName = "Ortho Group";
            provider.Active = true;
            provider.Preferred = false;
            provider.Save();
            return provider;
        }

        [Fact]
        public void AnInboundReferral_IsRecordedListedEditedAndDeleted()
        {
            PatientBLL patient = TestData.Patient(tag);
            OutsideProviderBLL provider = OutsideProvider();
            using (var api = new WebApiHost())
            {
                var (status, referral) = api.Post("api/ReferralInbound", new
                {
                    PatientId = patient.PatientId, OutsideProviderId = provider.OutsideProviderId, ReferralDate = new DateTime(2024, 5, 6),
                    AuthorizationRequired = false, Validated = false, Active = true, Restricted = false, Note = "knee pain",
                });
                Assert.Equal(HttpStatusCode.OK, status);

                // The paged view is filtered by patient and last name. Single fails if any other
                // row gets through.
                JToken listed = api.Get("api/ReferralInboundView?PatientId=" + patient.PatientId + "&LastName=" + tag + "&Page=1&PageSize=10").Body.Single();
                // The combined display is the group name and a dash, then the last name, a comma
                // and the first name, all taken from the helper's provider.
                Assert.Equal(new object[] { "Ortho Group - " + tag + ", Doc", "knee pain" }, new object[] { (string)listed["groupAndDisplayName"], (string)listed["note"] });

                // The edit sends the posted referral back with only its note changed, then reads
                // it by id to check the stored text.
                referral["note"] = "knee and hip pain";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/ReferralInbound", referral).Status);
                Assert.Equal("knee and hip pain", (string)api.Get("api/ReferralInbound/" + (int)referral["referralInboundId"]).Body["note"]);

                Assert.Equal(HttpStatusCode.OK, api.Delete("api/ReferralInbound/" + (int)referral["referralInboundId"]).Status);
                // After the delete, the view is read without the last-name filter. No referral
                // from any provider may remain for the patient.
                Assert.Empty(api.Get("api/ReferralInboundView?PatientId=" + patient.PatientId + "&Page=1&PageSize=10").Body);
            }
        }

        [Fact]
        public void AnOutboundReferral_IsMadeFromAnEncounterAndListed()
        {
            PatientBLL patient = TestData.Patient(tag);
            OutsideProviderBLL provider = OutsideProvider();
            EncounterBLL encounter = TestData.Factory.Create<EncounterBLL>();
            encounter.PatientId = patient.PatientId;
            encounter.DivisionId = 1;
            encounter.ChartTemplateId = 1;
            encounter.EncounterDate = new DateTime(2024, 5, 6);
            encounter.EncounterType = EncounterType.Appointment;
            encounter.Locked = false;
            encounter.Finalized = false;
            encounter.CodeComplete = false;
            encounter.Active = true;
            encounter.Restricted = false;
            encounter.Save();
            using (var api = new WebApiHost())
            {
                // The editor's outside provider finder, searched by last name only.
                Assert.Equal(provider.OutsideProviderId, (int)api.Get("api/outsideprovider?LastName=" + tag + "&PreferredOnly=False").Body.Single()["outsideProviderId"]);

                // The new-from-encounter route returns a referral filled from the encounter, at
                // least with its patient. The test then sets the encounter, both providers, the
                // urgency and the note flag before posting it.
                JToken fresh = api.Get("api/ReferralOutbound/newFromEncounter/" + encounter.EncounterId).Body;
                Assert.Equal(patient.PatientId, (int)fresh["patientId"]);

                fresh["encounterId"] = encounter.EncounterId;
                fresh["referredToProvider"] = provider.OutsideProviderId;
                // The referring provider is the signed-in user's id, taken from the host.
                fresh["referredByProvider"] = api.User.DravivelUserId;
                fresh["urgency"] = "Routine";
                fresh["updateEncounterNote"] = false;
                var (status, saved) = api.Post("api/ReferralOutbound", fresh);
                Assert.Equal(HttpStatusCode.OK, status);

                JToken listed = api.Get("api/ReferralOutboundView?PatientId=" + patient.PatientId + "&Page=1&PageSize=10").Body.Single();
                // The outbound listing must show the saved referral's id. Its provider display is
                // the last name and first name without the group, unlike the inbound view.
                Assert.Equal(new object[] { (int)saved["referralOutboundId"], tag + ", Doc", "Routine" },
                    new object[] { (int)listed["referralOutboundId"], (string)listed["toProviderDisplayName"], (string)listed["urgency"] });
            }
        }
    }
}
