using Blazored.Modal;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Label;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// A screen's Labels menu offers the Web API's labels of the types the screen holds;
    /// one picked is printed for the screen's record and shown.
    /// </summary>
    public class LabelTests : EditScreenTestContext
    {
        [Fact]
        public void PrintsAPickedLabelForTheScreensRecord()
        {
            Services.AddScoped<IDialogSvc, DialogSvc>();
            Api.Answer("pref/LabelPrint", """{ "labelPrint": true }""");
            Api.Answer("pref/", "{}");
            Api.Answer("LabelFinderView", """
                [ { "labelId": 7, "name": "Chart Label", "labelType": 5 }, { "labelId": 8, "name": "Vial Label", "labelType": 0 } ]
                """);
            Api.Answer("Label/7/1203", "\"JVBERi0=\"");

            var page = Render(b =>
            {
                b.OpenComponent<CascadingBlazoredModal>(0);
                b.CloseComponent();
                b.OpenComponent<LabelToolbarItem>(1);
                b.AddAttribute(2, "DataProvider", new PatientScreen());
                b.CloseComponent();
            });
            page.WaitForAssertion(() => Assert.Contains("Chart Label", page.Markup));
            Assert.DoesNotContain("Vial Label", page.Markup);

            page.FindAll("button.dropdown-item").Single(b => b.TextContent.Trim() == "Chart Label").Click();

            page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Path == "Label/7/1203"));
            // The printed label opens in the image viewer dialog under its name.
            page.WaitForAssertion(() => Assert.Contains("Chart Label", page.Find(".blazored-modal-container").TextContent));
        }

        private class PatientScreen : ILabelDataProvider
        {
            public List<LabelType> LabelTypes => [LabelType.Patient];

            public int? GetSourceDataId(LabelType labelType) => labelType == LabelType.Patient ? 1203 : null;
        }
    }
}
