using Bunit;
using TorsaNia.UI.Pages.Patient.Problem;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Problems and histories: the patient's problem list folders and items from the Web API;
/// a hospitalization opened from its row's actions saves an edit.
/// </summary>
public class ProblemListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheHistoriesAndSavesAnEditedHospitalization()
    {
        AllowAll();
        Api.Answer("ProblemList/folders/5", """[ { "folderType": 8, "visibleIndex": 0, "open": true, "children": [] } ]""");
        Api.Answer("ProblemList/5", """[ { "id": 7, "folderType": 8, "description": "Appendicitis stay", "createUser": "admin" } ]""");
        Api.Answer("PatientHospitalization/descriptions", "[]");
        Api.Answer("PatientHospitalization", """
            { "patientHospitalizationId": 7, "patientId": 5, "description": "Appendicitis stay", "physician": "Dr. Ek" }
            """);

        var page = RenderInModalHost<PatientWPProblemList>(("PatientId", 5));
        WaitForText(page, "Appendicitis stay");
        Assert.Contains("Hospitalizations", page.Markup);

        page.Find("[aria-label=actions-menu-button]").Click();
        page.WaitForElements("button").First(b => b.TextContent.Trim().StartsWith("View/Edit")).Click();
        page.WaitForAssertion(() => Assert.False(Field(page, "Physician").HasAttribute("readonly")));
        Type(Field(page, "Physician"), "Dr. Ek-Berg");
        page.WaitForAssertion(() => page.FindAll("button").First(b => b.TextContent.Trim() == "Ok" && !b.HasAttribute("disabled")).Click());
        // The saved hospitalization is the one loaded, with the edit.
        page.WaitForAssertion(() => Assert.Contains("Appendicitis stay", SentBody("PUT", "PatientHospitalization")));
        page.WaitForAssertion(() => Assert.Contains("Dr. Ek-Berg", SentBody("PUT", "PatientHospitalization")));
    }
}
