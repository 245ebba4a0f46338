/*
 * Exercises the preference endpoints through an in-process Web API host. It reads a batch of
 * boolean preferences by comma-joined name and reads one preference for a division passed as a
 * query argument. It also takes a grid layout preference through its definition, a save and a read
 * back. One check skips HTTP and asks the allowable-preference registry which transport converter
 * a preference uses.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using TorsaNia.Web.Util.Prefs;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>The preferences the UI reads as it opens: the left navigation's sections, and the patient workplace's navigation order;
    /// the one the encounter editor reads for its division.</summary>
    public class PrefTests
    {
        [Fact]
        public void TheLeftNavigationsPrefs_AreGrantedBySeed_AndTheWorkplaceNavigationTakesItsItemsConverter()
        {
            // Every one of these names must come back true. A name missing from the response makes
            // the dictionary lookup throw, so a renamed or unseeded preference fails instead of
            // passing quietly.
            string[] names = { "PatientDemoView", "PAEnableTasks", "PAEnableSecureMessages", "PAEnableAppointments", "LookupEditorView",
                "ClientListView", "SchedulingWpView", "ImageIndexingWorkplaceView", "LockManagerView", "WhiteboardEnable", "ViewReportsWorkplace" };
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Get("api/pref/getmany/" + string.Join(",", names));

                Assert.Equal(HttpStatusCode.OK, status);
                // Keys are matched ignoring case, so the response's property casing need not match
                // the request's. The cast to bool? lets a null value reach Assert.True and fail
                // there.
                var prefs = ((JObject)body).Properties().ToDictionary(p => p.Name, p => (bool?)p.Value, StringComparer.OrdinalIgnoreCase);
                Assert.All(names, name => Assert.True(prefs[name]));
            }

            // The delegates are equal only when the registry's converter is the same static
            // method. Any other converter for this preference fails the assertion.
            AllowablePref navigation = new AllowablePrefs().GetAllowablePref("PatientWPNav");
            Assert.Equal(PrefValueConverters.ConvertPatientWPNavItemsForTransport, navigation.ConvertForTransport);
        }

        [Fact]
        public void TheEncounterSummaryWebReport_IsReadForTheDivisionTheEncounterEditorAsksAbout()
        {
            using (var api = new WebApiHost())
            {
                // SourceObjectId picks the division the encounter editor asks about. The answer is
                // read from a camel-cased property of the body.
                var (status, body) = api.Get("api/pref/EnableWebEncounterSummaryReport?SourceObjectId=1");

                Assert.Equal(HttpStatusCode.OK, status);
                Assert.False((bool)body["enableWebEncounterSummaryReport"]);
            }
        }

        [Fact]
        public void AGridsLayoutControl_ReadsTheLayoutsDefinition_AndSavesALayoutPastFourThousandCharacters()
        {
            // A hundred column entries make the serialized layout longer than four thousand
            // characters. The length assertion below confirms this before the round trip is
            // judged.
            var layout = new JObject { ["Columns"] = new JArray(Enumerable.Range(0, 100).Select(i => new JObject { ["FieldName"] = "Column" + i, ["Width"] = "120px", ["Visible"] = true })) };
            using (var api = new WebApiHost())
            {
                var (defStatus, def) = api.Get("api/pref/PatientApptListLayoutPA/def");
                // Definition, save and read run in this order. The read uses the same name, level
                // and record id as the save, so it finds the value just posted.
                var (saveStatus, _) = api.Post("api/pref", new { PrefName = "PatientApptListLayoutPA", PrefLevel = 6, RecordId1 = 1, Value = layout });
                var (status, body) = api.Get("api/pref?PrefName=PatientApptListLayoutPA&PrefLevel=6&RecordId1=1");

                Assert.Equal(HttpStatusCode.OK, defStatus);
                Assert.Equal("PatientApptListLayoutPA", (string)def["name"]);
                Assert.Equal(HttpStatusCode.OK, saveStatus);
                Assert.True(layout.ToString().Length > 4000);
                // The stored layout comes back as a string equal to the posted object's serialized
                // text, so any truncation on save fails here.
                Assert.Equal(layout.ToString(), (string)body["patientApptListLayoutPA"]);
            }
        }
    }
}
