/*
 * Checks problem-list reads built from other records. A trauma history saved through its own
 * endpoint appears as an item in the trauma folder. A problem saved with a linked encounter
 * appears as a linked item. Each record is then edited and removed through the API, and the list
 * is read again to see the change. The history test works over HTTP alone; the link test builds
 * and saves its encounter and problem as business objects before opening the host.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Problem;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Problems and histories: the histories saved, the problem list's items and folders, a problem's links.</summary>
    public class ProblemListTests
    {
        private readonly string tag = TestData.Tag();

        [Fact]
        public void AHistory_IsSavedListedInItsFolderEditedAndDeleted()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // TraumaDate is a plain year string. The problem-list description joins it in
                // front of the trauma text with a space, giving the expected text below.
                var (status, trauma) = api.Post("api/PatientTrauma", new { PatientId = patient.PatientId, Description = "Broken wrist", TraumaDate = "2019", Restricted = false });
                Assert.Equal(HttpStatusCode.OK, status);

                // Single with the folder filter fails if the trauma is listed twice or not at all.
                // Items in other folders for this patient are ignored.
                JToken item = api.Get("api/ProblemList/" + patient.PatientId).Body.Single(i => (int)i["folderType"] == (int)ProblemListFolderType.Trauma);
                Assert.Equal("2019 Broken wrist", (string)item["description"]);
                // The folder list must include the trauma folder once the patient has a trauma.
                Assert.Contains(api.Get("api/ProblemList/folders/" + patient.PatientId).Body, f => (int)f["folderType"] == (int)ProblemListFolderType.Trauma);

                trauma["description"] = "Broken arm";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/PatientTrauma", trauma).Status);
                // The folder-scoped route takes the patient id, then the folder type's number, and
                // returns only that folder's items. Single here also shows that no stale copy
                // survived the edit.
                Assert.Equal("2019 Broken arm", (string)api.Get("api/ProblemList/" + patient.PatientId + "/" + (int)ProblemListFolderType.Trauma).Body.Single()["description"]);

                Assert.Equal(HttpStatusCode.OK, api.Delete("api/PatientTrauma/" + (int)trauma["patientTraumaId"]).Status);
                // After the delete, the trauma folder's item list for this patient is empty.
                Assert.Empty(api.Get("api/ProblemList/" + patient.PatientId + "/" + (int)ProblemListFolderType.Trauma).Body);
            }
        }

        [Fact]
        public void AProblemsLinkedEncounter_IsListedWithItsNote_AndRemoved()
        {
            PatientBLL patient = TestData.Patient(tag);
            // Each encounter flag is set before Save. The encounter's date later shows up in the
            // linked item's description.
            EncounterBLL encounter = TestData.Factory.Create<EncounterBLL>();
            encounter.PatientId = patient.PatientId;
            encounter.DivisionId = 1;
            encounter.ChartTemplateId = 1;
            encounter.EncounterDate = new DateTime(2024, 3, 4);
            encounter.EncounterType = EncounterType.Appointment;
            encounter.Locked = false;
            encounter.Finalized = false;
            encounter.CodeComplete = false;
            encounter.Active = true;
            encounter.Restricted = false;
            encounter.Save();
            PatientProblemBLL problem = TestData.Factory.Create<PatientProblemBLL>();
            problem.PatientId = patient.PatientId;
            problem.Description = "Asthma";
            problem.SourceType = ProblemSource.Custom;
            problem.Status = ProblemStatus.Active;
            problem.Restricted = false;
            // The link goes into the problem's collection before the problem is saved, so a single
            // Save writes both the problem and its link. The encounter is saved first, so its id
            // is already set when the link takes it.
            PatientProblemEncounterBLL link = TestData.Factory.Create<PatientProblemEncounterBLL>();
            link.EncounterId = encounter.EncounterId;
            problem.AllPatientProblemEncounters.Add(link);
            problem.Save();
            using (var api = new WebApiHost())
            {
                JToken linked = api.Get("api/ProblemLinkedItemView/" + problem.PatientProblemId).Body.Single();
                // The linked item must have the encounter type, carry the encounter's id, and be
                // described as Encounter followed by the encounter's date in month/day/year form.
                Assert.Equal(new object[] { (int)ProblemLinkedItemType.Encounter, encounter.EncounterId, "Encounter 03/04/2024" },
                    new object[] { (int)linked["linkedItemType"], (int?)linked["linkedItemId"], (string)linked["description"] });

                linked["note"] = "seen for it";
                // Edit and Remove each take the whole linked item as it was read, with only the
                // note changed. A fresh read after each call checks the stored state.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/ProblemLinkedItemView/Edit", linked).Status);
                Assert.Equal("seen for it", (string)api.Get("api/ProblemLinkedItemView/" + problem.PatientProblemId).Body.Single()["note"]);

                Assert.Equal(HttpStatusCode.OK, api.Post("api/ProblemLinkedItemView/Remove", linked).Status);
                Assert.Empty(api.Get("api/ProblemLinkedItemView/" + problem.PatientProblemId).Body);
            }
        }
    }
}
