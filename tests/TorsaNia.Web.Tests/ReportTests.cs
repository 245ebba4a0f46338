/*
 * Saves end-user reports and patient forms as records, then asks a WebApiHost for the report tree,
 * a report's parameters and the built files. An end-user report is stored as ReportContents, which
 * holds an EndUserReport serialized by BinaryFormatter; its query takes a :LastName parameter. The
 * PDFs come back as bytes and are read as ISO-8859-1 text, so the tests can look for the "%PDF"
 * header and for "(...) Tj" text operators. Further tests check refusals: an unpublished report
 * for a non-author, a missing parameter value, a restricted patient's form, and a user whose
 * AllowPrinting_PatForms preference is 0.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Patient.Forms;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Query;
using SelveMex.Common.BLL.Report;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.UI.Report;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Reports: the end-user reports (listed, asked for their parameters, run) and the built-in ones.</summary>
    public class ReportTests
    {
        private readonly string tag = TestData.Tag();

        /// <summary>A report of the patients of a last name, kept as the report designer keeps it.</summary>
        private ReportBLL PatientsReport(bool published)
        {
            // The prompt's Label "Last Name" is what api/Report/{id}/Parameters is expected to
            // return, and its Name matches the query's :LastName.
            var report = new EndUserReport
            {
                Title = "Patients " + tag,
                CurrentQuery = new QueryInfo
                {
                    Sql = "SELECT last_name, first_name FROM patient WHERE last_name = :LastName",
                    ParameterPrompts = { new ParameterPrompt { Name = "LastName", Label = "Last Name", DataType = DataType.Text } }
                }
            };
            // Each report gets its own folder, named with the tag.
            ReportFolderBLL folder = TestData.Factory.Create<ReportFolderBLL>();
            folder.Name = "Folder " + tag;
            folder.Save();
            ReportBLL bll = TestData.Factory.Create<ReportBLL>();
            bll.ReportFolderId = folder.ReportFolderId;
            bll.Name = "Patients " + tag;
            // IsPublished decides whether a user other than the author may see and run the report.
            bll.IsPublished = published;
            using (var stream = new MemoryStream())
            {
                // The stored contents are the BinaryFormatter bytes of the EndUserReport built
                // above.
                new BinaryFormatter().Serialize(stream, report);
                bll.ReportContents = stream.ToArray();
            }
            bll.Save();
            return bll;
        }

        /// <summary>Whether the report tree holds the report.</summary>
        private static bool Lists(JToken tree, ReportBLL report) =>
            ((JContainer)tree).Descendants().OfType<JObject>().Any(o => (int?)o["id"] == report.ReportId && o["isFolder"]?.Value<bool>() == false);

        /// <summary>
        /// ISO-8859-1 maps every byte to one character, so binary PDF content turns into a string
        /// without decoding failures.
        /// </summary>
        private static string Text(byte[] pdf) => Encoding.GetEncoding("ISO-8859-1").GetString(pdf);

        [Fact]
        public void EndUserReport_IsListedAskedForItsParametersAndRunAsAPdf()
        {
            TestData.Patient(tag);
            ReportBLL report = PatientsReport(published: true);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                Assert.True(Lists(api.Get("api/ReportView").Body, report));
                Assert.Equal("Last Name", (string)api.Get($"api/Report/{report.ReportId}/Parameters").Body.Single()["label"]);

                // LastName is given as the tag, so the query selects the patient made above with
                // that tag.
                var (status, type, pdf) = api.GetFile($"api/Report/{report.ReportId}?LastName={tag}");

                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal("application/pdf", type);
                Assert.StartsWith("%PDF", Text(pdf));
                // The expected row is the tag and "Pat" joined by " | ", shown with the PDF Tj
                // text operator.
                Assert.Contains("(" + tag + " | Pat) Tj", Text(pdf));
            }
        }

        [Fact]
        public void EndUserReport_UnpublishedIsRefusedToANonAuthor_AndNeedsOneValueAParameter()
        {
            ReportBLL draft = PatientsReport(published: false);
            ReportBLL published = PatientsReport(published: true);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                // The draft is refused and left out of the tree, even though it sits in a folder
                // like the published one.
                Assert.Equal(HttpStatusCode.Forbidden, api.GetFile($"api/Report/{draft.ReportId}?LastName={tag}").Status);
                Assert.False(Lists(api.Get("api/ReportView").Body, draft));
                // Running the published report with no LastName value is a BadRequest.
                Assert.Equal(HttpStatusCode.BadRequest, api.GetFile($"api/Report/{published.ReportId}").Status);
            }
        }

        [Fact]
        public void BuiltInReport_PrintsAPatientsForm_AndRefusesARestrictedPatientsToAUserWithoutAccess()
        {
            PatientBLL patient = TestData.Patient(tag);
            PatientBLL restricted = TestData.Patient(tag, restricted: true);
            // Makes and saves one form named with the tag for the given patient.
            PatientFormBLL Form(PatientBLL p)
            {
                PatientFormBLL form = TestData.Factory.Create<PatientFormBLL>();
                form.PatientId = p.PatientId;
                form.Name = "Intake " + tag;
                form.Save();
                return form;
            }
            PatientFormBLL mine = Form(patient), theirs = Form(restricted);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                var (status, type, pdf) = api.GetFile("api/BuiltInReport/patientform?patientFormId=" + mine.PatientFormId);

                Assert.Equal(HttpStatusCode.OK, status);
                // The built-in form prints its heading as "Patient Form: " followed by the form's
                // name.
                Assert.Contains("(Patient Form: Intake " + tag + ") Tj", Text(pdf));
                Assert.Equal(HttpStatusCode.Forbidden, api.GetFile("api/BuiltInReport/patientform?patientFormId=" + theirs.PatientFormId).Status);
            }
        }

        [Fact]
        public void BuiltInReport_IsRefusedToAUserWithoutItsPrintingPref()
        {
            PatientFormBLL form = TestData.Factory.Create<PatientFormBLL>();
            form.PatientId = TestData.Patient(tag).PatientId;
            form.Name = "Intake " + tag;
            form.Save();
            // A user-level preference stored under the user made with the tag sets
            // AllowPrinting_PatForms to 0. The patient here is not restricted, so the Forbidden
            // comes from this preference.
            PreferenceBLL pref = TestData.Factory.Create<PreferenceBLL>();
            pref.Name = "AllowPrinting_PatForms";
            pref.PrefLevel = PrefLevel.User;
            pref.LevelId = TestData.User(tag).DravivelUserId;
            pref.IntValue = 0;
            pref.Save();
            using (var api = new WebApiHost(tag))
            {
                Assert.Equal(HttpStatusCode.Forbidden, api.GetFile("api/BuiltInReport/patientform?patientFormId=" + form.PatientFormId).Status);
            }
        }
    }
}
