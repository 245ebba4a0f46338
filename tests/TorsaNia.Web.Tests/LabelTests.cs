using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Labels;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Job 25, labels: the labels the label menus offer.</summary>
    public class LabelTests
    {
        private readonly string tag = TestData.Tag();

        private void Label(string name, bool published)
        {
            LabelBLL label = TestData.Factory.Create<LabelBLL>();
            label.Name = name;
            label.LabelType = LabelType.Medication;
            label.IsPublished = published;
            label.Save();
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
                var mine = body.Where(l => ((string)l["name"]).StartsWith(tag)).ToList();
                Assert.Equal(new object[] { tag + " vial", (int)LabelType.Medication }, new object[] { (string)mine.Single()["name"], (int)mine.Single()["labelType"] });
            }
        }
    }
}
