/*
 * Exercises the encounter chart through the Web API. Each test makes a tagged patient and opens an
 * encounter with TestData.OpenEncounter. It then posts procedures, radiology orders, diagnoses,
 * vitals or a sign-off task, and reads back the finder views and stored entities. Requests that
 * change the chart carry the note id and row version from the latest response, which InNote copies
 * in. The allergy test shows that a deactivation sent with a stale row version gets 409 Conflict.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// Through the Web API as the kernel builds it: an encounter opened and its
    /// chart, the procedures, radiology orders and vitals recorded in it, and a patient's allergies.
    /// </summary>
    public class EncounterChartTests
    {
        /// <summary>
        /// Each test instance gets a fresh tag; it names the patient and prefixes code
        /// descriptions, and its first 8 characters serve as the clinical codes' code.
        /// </summary>
        private readonly string tag = TestData.Tag();

        /// <summary>The request's values with the encounter's note and the version of it the client read.</summary>
        private static JObject InNote(JToken encounter, object values)
        {
            // The anonymous values become a JObject, so keys can be added. The ids are read from
            // camel-cased response keys and written under the request's Pascal-cased names.
            JObject o = JObject.FromObject(values);
            o["EncounterNoteId"] = encounter["encounterNoteId"];
            o["EncounterNoteRowVersion"] = encounter["encounterNoteRowVersion"];
            return o;
        }

        [Fact]
        public void Encounter_Opened_IsListedForThePatientAndReadWithItsChartNote()
        {
            PatientBLL patient = TestData.Patient(tag);
            // The gender is saved before the encounter is opened, so the generated chart note
            // includes ", Male" in its markup.
            patient.Gender = Gender.Male;
            patient.Save();
            using (var api = new WebApiHost())
            {
                int id = (int)TestData.OpenEncounter(api, patient)["encounterId"];

                // Single holds because the patient is new, so this is its only encounter; a
                // just-opened encounter lists as "Not Signed".
                var listed = api.Get("api/EncounterFinderView?PatientId=" + patient.PatientId).Body.Single();
                Assert.Equal(new object[] { id, "Not Signed" }, new object[] { (int)listed["encounterId"], (string)listed["signOffStatus"] });
                var (status, encounter) = api.Get("api/Encounter/" + id);
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.NotNull((int?)encounter["encounterNoteId"]);
                Assert.False((bool)encounter["locked"]);
                Assert.Contains(", Male</div>", (string)encounter["encounterNote"]);
            }
        }

        [Fact]
        public void Encounter_Restricted_StaysRestrictedWhenItsDetailsAreSaved()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                JToken encounter = TestData.OpenEncounter(api, patient);
                // Restricted is set on the stored entity outside the API. The PUT then sends
                // details without any Restricted value, and the flag must survive that save.
                EncounterBLL stored = TestData.Finder.Load<EncounterBLL>((int)encounter["encounterId"]);
                stored.Restricted = true;
                stored.Save();

                var (status, _) = api.Put("api/Encounter", InNote(encounter, new
                {
                    EncounterType = EncounterType.Other, EncounterDate = DateTime.Today, Active = true, ReasonForEncounter = "follow-up",
                }));

                Assert.Equal(HttpStatusCode.OK, status);
                EncounterBLL saved = TestData.Finder.Load<EncounterBLL>((int)encounter["encounterId"]);
                // The new reason is saved while the restriction stays true.
                Assert.Equal(new object[] { "follow-up", true }, new object[] { saved.ReasonForEncounter, saved.Restricted });
            }
        }

        [Fact]
        public void Procedure_AddedToAnEncounter_IsListedForThePatientAndDeleted()
        {
            PatientBLL patient = TestData.Patient(tag);
            ProcedureCodeBLL code = TestData.ClinicalCode<ProcedureCodeBLL>(tag.Substring(0, 8), tag + " wound care", ClinicalCodeType.Procedure);
            using (var api = new WebApiHost())
            {
                JToken encounter = TestData.OpenEncounter(api, patient);
                // The response is the encounter after the change, holding its procedures and the
                // note's id and version as they now are.
                var (status, after) = api.Post("api/procedure", InNote(encounter, new { ClinicalCodeId = code.ClinicalCodeId, Units = 1, BillStatus = default(BillStatus), ShowOnStatement = false }));
                Assert.Equal(HttpStatusCode.OK, status);
                JToken procedure = after["procedures"].Single();

                var listed = api.Get("api/PatientProcedureView?PatientId=" + patient.PatientId).Body.Single();
                Assert.Equal(new object[] { tag + " wound care", 1 }, new object[] { (string)listed["description"], (int)listed["units"] });

                // The delete passes ids and the note version in the query string, taken from the
                // post's response because that is the latest note version the client holds.
                Assert.Equal(HttpStatusCode.OK, api.Delete("api/procedure?ProcedureId=" + procedure["procedureId"] + "&EncounterNoteId=" + after["encounterNoteId"]
                    + "&EncounterNoteRowVersion=" + after["encounterNoteRowVersion"]).Status);
                Assert.Empty(api.Get("api/PatientProcedureView?PatientId=" + patient.PatientId).Body);
            }
        }

        [Fact]
        public void RadiologyOrder_AddedToAnEncounter_IsFoundForThePatient()
        {
            PatientBLL patient = TestData.Patient(tag);
            RadiologyCodeBLL code = TestData.ClinicalCode<RadiologyCodeBLL>(tag.Substring(0, 8), tag + " chest x-ray", ClinicalCodeType.Radiology);
            using (var api = new WebApiHost())
            {
                JToken encounter = TestData.OpenEncounter(api, patient);
                // The order is posted with note text, which the finder later reports as hasNotes
                // true.
                var (status, after) = api.Post("api/Radiology", InNote(encounter, new { EncounterId = encounter["encounterId"], ClinicalCodeId = code.ClinicalCodeId, RequestStatus = default(RadRequestStatus), TestDate = DateTime.Today, ShowOnStatement = false, Note = "left side" }));
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal(tag + " chest x-ray", (string)after["radiologyOrders"].Single()["description"]);

                var found = api.Get("api/RadiologyFinderView?PatientId=" + patient.PatientId).Body.Single();
                Assert.Equal(new object[] { tag + " chest x-ray", true }, new object[] { (string)found["description"], (bool)found["hasNotes"] });
            }
        }

        [Fact]
        public void ARadiologyOrderNewFromItsCode_SavedAsGiven_IsListedRoutineWithItsLinkedDiagnosis()
        {
            PatientBLL patient = TestData.Patient(tag);
            RadiologyCodeBLL code = TestData.ClinicalCode<RadiologyCodeBLL>(tag.Substring(0, 8), tag + " knee x-ray", ClinicalCodeType.Radiology);
            using (var api = new WebApiHost())
            {
                JToken encounter = TestData.OpenEncounter(api, patient);
                // The new order as the editor gets it from the code, sent back with the test date entered.
                JToken order = api.Get("api/Radiology/newFromCode/" + code.ClinicalCodeId + "/" + encounter["encounterId"]).Body;
                // Only the test date is filled in; every other field stays as newFromCode built
                // it, and the finder later reports the request status as Routine.
                order["testDate"] = DateTime.Today;
                var (status, after) = api.Post("api/Radiology", InNote(encounter, order));
                Assert.Equal(HttpStatusCode.OK, status);
                // The seeded diagnostic code 1 is J02.9.
                after = api.Post("api/Diagnosis", InNote(after, new { DiagnosticCodeId = 1 })).Body;

                // The link's ClinicalCodeId carries the radiology order's id, not the code's, and
                // CodeType Radiology tells which kind of item the diagnosis is linked to.
                var link = new { EncounterId = encounter["encounterId"], DiagnosisId = after["diagnoses"].Single()["diagnosisId"], ClinicalCodeId = after["radiologyOrders"].Single()["radiologyId"], CodeType = ClinicalCodeType.Radiology, Add = true };
                Assert.Equal(HttpStatusCode.OK, api.Post("api/Diagnosis/LinkDiag", link).Status);
                var found = api.Get("api/RadiologyFinderView?PatientId=" + patient.PatientId).Body.Single();
                // The finder shows the linked diagnosis by its code and the request status
                // newFromCode gave.
                Assert.Equal(new object[] { "J02.9", (int)RadRequestStatus.Routine }, new object[] { (string)found["diagnosis"], (int?)found["requestStatus"] });
            }
        }

        [Fact]
        public void Vitals_TakenInAnEncounter_AreReadAndDeleted()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                JToken encounter = TestData.OpenEncounter(api, patient);
                // Posting vitals writes them into the note text, with blood pressure shown as "BP
                // systolic/diastolic".
                var (status, after) = api.Post("api/Vital", InNote(encounter, new { TimeVitalAcquired = DateTime.Now, Systolic = 120, Diastolic = 80, Pulse = 64, Bmi = 24.4m }));
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Contains("BP 120/80", (string)after["encounterNote"]);
                // The vital is found by patient; Single holds because the patient is new.
                VitalBLL vital = TestData.Finder.Search<VitalBLL>("", new Predicate("PATIENT_ID", Operator.Equal, patient.PatientId)).Single();

                var read = api.Get("api/Vital/" + vital.VitalId).Body;
                Assert.Equal(new[] { 120, 80, 64 }, new[] { (int)read["systolic"], (int)read["diastolic"], (int)read["pulse"] });
                // BMI is read back as the same decimal, 24.4.
                Assert.Equal(24.4m, (decimal)read["bmi"]);

                // The delete sends the note version from the vitals post's response, the newest
                // the client holds.
                Assert.Equal(HttpStatusCode.OK, api.Delete("api/Vital?VitalId=" + vital.VitalId + "&EncounterNoteId=" + after["encounterNoteId"]
                    + "&EncounterNoteRowVersion=" + after["encounterNoteRowVersion"]).Status);
                Assert.Empty(TestData.Finder.Search<VitalBLL>("", new Predicate("PATIENT_ID", Operator.Equal, patient.PatientId)));
            }
        }

        [Fact]
        public void SignOffTask_OfAnEncounter_Completed_SignsItsNote()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                JToken encounter = TestData.OpenEncounter(api, patient);
                // As the encounter page's Create Task sends it, with a tag that requires sign-off.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/task", new
                {
                    TaskType = TaskType.Encounter, RequiresSignOff = true, SignOffType = SignOffType.SignOff, SystemGenerated = false, Description = tag,
                    PatientId = patient.PatientId, LinkedObjectId = encounter["encounterId"], TaskAssignees = new[] { api.User.DravivelUserId },
                }).Status);
                // Fetches the next sign-off task for this encounter, the one just created, so it
                // can be sent back marked complete.
                JToken task = api.Get("api/task/nextsigncosign/" + (int)TaskType.Encounter + "/" + encounter["encounterId"]).Body;
                task["status"] = (int)TaskStatus.Complete;

                // Completing the task is sent with the user's credential and the encounter note's
                // id and version, and the note then records the sign-off.
                var (status, _) = api.Put("api/task", new
                {
                    CurrentTask = task, FollowUpTasks = new object[0], Credential = "TorsaNia1",
                    EncounterNoteId = encounter["encounterNoteId"], EncounterNoteRowVersion = encounter["encounterNoteRowVersion"],
                });
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Contains("Signed off by", (string)api.Get("api/Encounter/" + encounter["encounterId"]).Body["encounterNote"]);
            }
        }

        [Fact]
        public void Allergy_Recorded_IsActiveUntilDeactivated_AndADeactivationOfAnOlderVersionIsAnEditConflict()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The allergy is created active, so the patient now has an active allergy.
                var (status, allergy) = api.Post("api/PatientAllergy", new { PatientId = patient.PatientId, AllergyType = AllergyType.DrugName, Description = tag + " penicillin", ReactionType = ReactionType.Allergy, Active = true });
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.True((bool)api.Get("api/patientallergy/" + patient.PatientId + "/PatientHasActiveAllergies").Body["value"]);

                // The row version from the create is kept. The direct save of a reaction below
                // moves the stored version on, so a deactivation sent with the kept version is
                // stale.
                var deactivate = new { PatientAllergyId = (int)allergy["patientAllergyId"], DeactivateReason = "resolved", RowVersion = (string)allergy["rowVersion"], UpdateEncounterNote = false };
                PatientAllergyBLL meanwhile = TestData.Finder.Load<PatientAllergyBLL>(deactivate.PatientAllergyId);
                meanwhile.Reaction = "hives";
                meanwhile.Save();
                // The stale row version is refused with 409 Conflict.
                Assert.Equal(HttpStatusCode.Conflict, api.Put("api/patientAllergy/deactivate", deactivate).Status);

                // Sent again with the row version of the newer save, the deactivation succeeds and
                // the patient has no active allergy left.
                Assert.Equal(HttpStatusCode.OK, api.Put("api/patientAllergy/deactivate", new { deactivate.PatientAllergyId, deactivate.DeactivateReason, meanwhile.RowVersion, UpdateEncounterNote = false }).Status);
                Assert.False((bool)api.Get("api/patientallergy/" + patient.PatientId + "/PatientHasActiveAllergies").Body["value"]);
            }
        }
    }
}
