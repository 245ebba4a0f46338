/*
 * Saves labels directly through the business layer, then reads them back through the Web API host.
 * The menu listing must offer a published label but not an unpublished one. A patient label must
 * come back as a PDF for an ordinary patient, and be refused for a restricted one. Each test
 * instance draws its own tag, so the rows it creates can be picked out of the shared database by
 * their name prefix.
 */
using System.Linq;
using System.Text;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Labels;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Labels: the labels the label menus offer.</summary>
    public class LabelTests
    {
        private readonly string tag = TestData.Tag();

        /// <summary>
        /// Saves the label at once and returns it; the definition stays null unless one is given,
        /// as in the menu test.
        /// </summary>
        private LabelBLL Label(string name, bool published, LabelType type = LabelType.Medication, string definition = null)
        {
            LabelBLL label = TestData.Factory.Create<LabelBLL>();
            label.Name = name;
            label.LabelType = type;
            label.IsPublished = published;
            label.LabelDefinition = definition;
            label.Save();
            return label;
        }

        [Fact]
        public void LabelMenus_OfferThePublishedLabels()
        {
            Label(tag + " vial", true);
            Label(tag + " draft", false);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Get("api/LabelFinderView");

                Assert.Equal(HttpStatusCode.OK, status);
                // Filtering on the tag prefix drops labels from the seed or from other tests.
                // Single then also proves the unpublished draft was left out.
                var mine = body.Where(l => ((string)l["name"]).StartsWith(tag)).ToList();
                Assert.Equal(new object[] { tag + " vial", (int)LabelType.Medication }, new object[] { (string)mine.Single()["name"], (int)mine.Single()["labelType"] });
                // The seed's patient label, which every label menu offers.
                Assert.Contains(body, l => (string)l["name"] == "Patient Label" && (int)l["labelType"] == (int)LabelType.Patient);
            }
        }
    
        [Fact]
        public void PatientLabel_PrintsTheColumnsItsDefinitionNames_AndIsRefusedForARestrictedPatientWithoutAccess()
        {
            PatientBLL patient = TestData.Patient(tag);
            PatientBLL restricted = TestData.Patient(tag, restricted: true);
            // The definition names two columns, one per line, and the PDF should print them in
            // that order.
            LabelBLL label = Label(tag + " chart", true, LabelType.Patient, "LAST_NAME\nFIRST_NAME");
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                var (status, type, pdf) = api.GetFile($"api/Label/{label.LabelId}/{patient.PatientId}");

                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal("application/pdf", type);
                // ISO-8859-1 maps every byte to exactly one character, so the raw PDF bytes can be
                // searched as text.
                string text = Encoding.GetEncoding("ISO-8859-1").GetString(pdf);
                // Two text runs joined by the next-line operator: the last name (the tag) and then
                // the first name, which the test patient gets as "Pat".
                Assert.Contains("(" + tag + ") Tj T*\n(Pat) Tj", text);
                // The same host and label are refused for the restricted patient.
                Assert.Equal(HttpStatusCode.Forbidden, api.GetFile($"api/Label/{label.LabelId}/{restricted.PatientId}").Status);
            }
        }
    }
}
