/*
 * Drives a patient's chart through the Web API host. It registers and edits a patient, reports an
 * outside medication, and orders and then discontinues a medication in an encounter. It also
 * records an injury with a note and shows a checked-in appointment with its order on the
 * whiteboard. Rows the API needs first (drugs, body areas and parts, appointments, codes) are
 * saved directly through the business layer's factory. Each request that changes an encounter note
 * sends that note's id and row version, taken from the latest response.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// Through the Web API as the kernel builds it: a patient's demographic record,
    /// the medications a patient takes, the whiteboard of today's checked-in appointments, a sports injury and its notes.
    /// </summary>
    public class PatientChartTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own tag for naming and
        /// finding its rows.
        /// </summary>
        private readonly string tag = TestData.Tag();

        [Fact]
        public void Patient_IsRegisteredReadAndEdited()
        {
            using (var api = new WebApiHost())
            {
                // The response body is the saved patient, carrying the new patientId.
                var (status, patient) = api.Post("api/Patient", new { LastName = tag, FirstName = "Ann", DateOfBirth = new DateTime(1999, 4, 5) });
                Assert.Equal(HttpStatusCode.OK, status);
                int id = (int)patient["patientId"];
                // The display name is built as "Last, First", here the tag followed by ", Ann".
                Assert.Equal(tag + ", Ann", (string)api.Get("api/Patient/" + id).Body["displayName"]);

                // The returned object is edited and put back whole, so every other field goes back
                // as the server sent it.
                patient["firstName"] = "Anne";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/Patient", patient).Status);
                // Loading the row through the business layer proves the change was stored, not
                // only echoed back.
                Assert.Equal("Anne", TestData.Finder.Load<PatientBLL>(id).FirstName);
            }
        }

        [Fact]
        public void OutsideMedication_Reported_IsAmongThePatientsCurrentMedications()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                var (status, _) = api.Post("api/PatientOutsideMedication", new
                {
                    PatientId = patient.PatientId, Description = tag + " ibuprofen", OutsideMedicationType = OutsideMedicationType.NameOnly,
                    Sig = "1 tab daily", StartDate = DateTime.Today, Active = true, Restricted = false
                });
                Assert.Equal(HttpStatusCode.OK, status);

                // The patient is new, so the reported medication should be the only one listed;
                // Single fails on none or on more than one.
                var med = api.Get("api/MedicationView?PatientId=" + patient.PatientId).Body.Single();
                Assert.Equal(new object[] { tag + " ibuprofen", "1 tab daily", true }, new object[] { (string)med["description"], (string)med["sig"], (bool)med["isCurrent"] });
            }
        }

        [Fact]
        public void Medication_OrderedInAnEncounterFromTheDrugFinder_IsReadAndDiscontinued()
        {
            PatientBLL patient = TestData.Patient(tag);
            var drug = TestData.Factory.Create<SelveMex.Common.BLL.Medication.MedicationFinderView>();
            // Next excludes its upper bound, so the id falls between 100,000,000 and int.MaxValue
            // minus one, which makes a clash with an existing Medid unlikely.
            drug.Medid = new Random().Next(100000000, int.MaxValue);
            drug.Description = tag + " cetirizine 10 mg tablet";
            // Uses the tag's first eight characters, so the tag must be at least eight long.
            drug.Code = tag.Substring(0, 8);
            drug.MedicationType = MedicationType.InHouse;
            drug.Quantity = 30;
            drug.Sig = "1 tablet daily";
            drug.Save();
            using (var api = new WebApiHost())
            {
                // Opens an encounter for the patient; its note's id and row version are sent with
                // the order below.
                JToken encounter = TestData.OpenEncounter(api, patient);
                // The URI carries the medication type, the encounter id and the drug's Medid. The
                // draft comes back filled from the drug, as the sig check shows.
                var (status, draft) = api.Get("api/medication/newFromMedId/" + (int)MedicationType.InHouse + "/" + encounter["encounterId"] + "/" + drug.Medid);
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal("1 tablet daily", (string)draft["sig"]);
                draft["refills"] = 0;
                draft["billable"] = false;
                draft["showOnStatement"] = false;

                // The draft is posted inside a wrapper that names the encounter note it belongs
                // to.
                var (saved, after) = api.Post("api/medication", new
                {
                    EncounterNoteId = (int)encounter["encounterNoteId"], EncounterNoteRowVersion = (string)encounter["encounterNoteRowVersion"], Medication = draft
                });
                Assert.Equal(HttpStatusCode.OK, saved);
                // The response is the encounter note with its medications; this encounter is new,
                // so it holds only this one.
                JToken med = after["medications"].Single();
                Assert.Equal(tag + " cetirizine 10 mg tablet", (string)api.Get("api/medication/" + med["medicationId"]).Body["description"]);

                // Discontinuing takes the note's id and row version from the save response, not
                // from the encounter opened earlier. It also sends the medication's own row
                // version.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/medication/discontinue", new
                {
                    EncounterNoteId = (int)after["encounterNoteId"], EncounterNoteRowVersion = (string)after["encounterNoteRowVersion"],
                    MedicationId = (int)med["medicationId"], Description = (string)med["description"], RowVersion = (string)med["rowVersion"],
                    DiscontinuedReason = "no longer needed", UpdateEncounterNote = true
                }).Status);
                Assert.True((bool)api.Get("api/medication/" + med["medicationId"]).Body["isDiscontinued"]);
            }
        }

        [Fact]
        public void InjuryEvent_WithAnInjuryOfABodyPartOfTheLookups_IsRecordedFoundAndItsNotesListedWithTheirTrainer()
        {
            PatientBLL patient = TestData.Patient(tag);
            // A body area and a part within it are saved first, so the injury can refer to both.
            BodyAreaBLL area = TestData.Factory.Create<BodyAreaBLL>();
            area.Name = tag + " leg";
            area.Active = true;
            area.Save();
            BodyPartBLL part = TestData.Factory.Create<BodyPartBLL>();
            part.BodyAreaId = area.BodyAreaId;
            part.Name = tag + " knee";
            part.Preventive = false;
            part.Active = true;
            part.Save();
            using (var api = new WebApiHost())
            {
                // GetNew returns an unsaved event for the patient, which is posted back once
                // sportId is set.
                JToken injuryEvent = api.Get("api/PatientInjuryEvent/GetNew/" + patient.PatientId).Body;
                injuryEvent["sportId"] = 1;
                var (saved, savedEvent) = api.Post("api/PatientInjuryEvent", injuryEvent);
                Assert.Equal(HttpStatusCode.OK, saved);
                // The new area holds a single part, so the lookup for it returns just the knee,
                // described by the part's name.
                Assert.Equal(tag + " knee", (string)api.Get("api/PatientInjury/BodyPartLookups/false/" + area.BodyAreaId).Body.Single()["description"]);

                var (status, injury) = api.Post("api/PatientInjury", new { PatientId = patient.PatientId, PatientInjuryEventId = (int)savedEvent["patientInjuryEventId"], BodyAreaId = area.BodyAreaId, BodyPartId = part.BodyPartId });
                Assert.Equal(HttpStatusCode.OK, status);
                int id = (int)injury["patientInjuryId"];
                // The trainer is the host's own user, whose name the note view is checked for
                // below.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/PatientInjuryNote", new { PatientInjuryId = id, NoteType = default(InjuryNoteType), Note = "Iced, rest two days", AthleticTrainerId = api.User.DravivelUserId }).Status);

                var note = api.Get("api/PatientInjuryNoteView/patientInjury/" + id).Body.Single();
                // The note view shows the trainer as "Last, First".
                Assert.Equal(new[] { "Iced, rest two days", api.User.LastName + ", " + api.User.FirstName }, new[] { (string)note["note"], (string)note["athleticTrainer"] });

                var (found, rows) = api.Get("api/PatientInjuryFinderView?PatientId=" + patient.PatientId + "&MustHavePatientInjury=true");
                Assert.Equal(HttpStatusCode.OK, found);
                JToken row = rows.Single();
                // The finder row joins the part and area names and reports an existing note as
                // "Y".
                Assert.Equal(new object[] { id, tag + " knee", tag + " leg", "Y" }, new object[] { (int)row["patientInjuryId"], (string)row["bodyPart"], (string)row["bodyArea"], (string)row["hasNote"] });
            }
        }

        [Fact]
        public void Whiteboard_ShowsACheckedInAppointmentWithTheOrdersOfItsEncounter()
        {
            PatientBLL patient = TestData.Patient(tag);
            // Builds an appointment that has started and is checked in now, in division 1, so it
            // belongs on today's board.
            PatientApptBLL appt = TestData.Factory.Create<PatientApptBLL>();
            appt.PatientId = patient.PatientId;
            appt.PatientDisplayName = patient.LastName;
            appt.DivisionId = 1;
            appt.AppointmentTypeId = 1;
            appt.StartDate = DateTime.Now;
            appt.EndDate = DateTime.Now.AddMinutes(15);
            appt.CheckIn = DateTime.Now;
            appt.ApptStatus = AppointmentStatus.Active;
            appt.SchedulingSource = SchedulingSource.MainApplication;
            appt.WalkIn = false;
            appt.RestrictedAccess = false;
            appt.DivisionAccessIDs.Add(1);
            appt.Save();
            // The code is the tag's first eight characters, as for the drug above.
            ProcedureCodeBLL code = TestData.ClinicalCode<ProcedureCodeBLL>(tag.Substring(0, 8), tag + " splint", ClinicalCodeType.Procedure);
            using (var api = new WebApiHost())
            {
                // The encounter is opened for this appointment, so the procedure ordered on its
                // note shows as that visit's order.
                JToken encounter = TestData.OpenEncounter(api, patient, appt.AppointmentId);
                Assert.Equal(HttpStatusCode.OK, api.Post("api/procedure", new
                {
                    EncounterNoteId = (int)encounter["encounterNoteId"], EncounterNoteRowVersion = (string)encounter["encounterNoteRowVersion"],
                    ClinicalCodeId = code.ClinicalCodeId, Units = 1, BillStatus = default(BillStatus), ShowOnStatement = false
                }).Status);

                // No room is ever given to the appointment here, so the board is asked to include
                // unroomed ones.
                var (status, board) = api.Get("api/Whiteboard?IncludeUnRoomed=true");
                Assert.Equal(HttpStatusCode.OK, status);
                // Picks this patient's row out of any others on today's board.
                JToken row = board.Single(r => (int)r["patientId"] == patient.PatientId);
                // The visit has one order, the procedure posted above, named by the code's
                // description.
                Assert.Equal(tag + " splint", (string)row["orders"].Single()["description"]);
            }
        }
    }
}
