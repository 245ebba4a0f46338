using Bunit;
using TorsaNia.UI.Pages.Patient.Lab;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Labs and lab results: the patient's labs from the Web API; a lab picked shows its
/// results, and one result's note is edited and saved.
/// </summary>
public class PatientLabListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheLabsAndResultsAndSavesAnEditedResult()
    {
        AllowAll();
        Api.Answer("LabelFinderView", "[]");
        Api.Answer("labfinderview", """[ { "labId": 12, "description": "Lipid panel", "code": "80061" } ]""");
        Api.Answer("LabResult/31", """{ "labResultId": 31, "labId": 12, "labResultStatus": "Final", "orderNote": "" }""");
        Api.Answer("LabResultDetail", "[]");
        Api.Answer("LabResult", """[ { "labResultId": 31, "labId": 12, "labResultStatus": "Final", "resultDate": "2026-11-03T09:00:00" } ]""");

        var page = RenderInModalHost<PatientWPLabList>(("PatientId", 5));
        WaitForText(page, "Lipid panel");

        // The list renders as its data comes in: find and click in one step on the renderer.
        page.InvokeAsync(() => page.FindAll("tbody tr").First(r => r.TextContent.Contains("Lipid panel")).Click()).Wait();
        WaitForText(page, "11/03/2026 09:00 AM");
        RowMenu(page, "11/03/2026", "View/Edit");
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        page.Find("textarea").Change("Fasting sample");
        Click(page, "Ok");

        page.WaitForAssertion(() => Assert.Contains("Fasting sample", SentBody("PUT", "LabResult")));
    }

    [Fact]
    public void AFailedLoadIsNotShownAsNoLabs()
    {
        AllowAll();
        Api.Answer("LabelFinderView", "[]");

        var page = RenderInModalHost<PatientWPLabList>(("PatientId", 5));

        WaitForText(page, "Unable to load Patient Labs");
        Assert.DoesNotContain("No Labs Found", page.Markup);
    }
}
