/*
 * Renders the immunization list from one combined reply whose only non-empty section is a single
 * exposure, edits that exposure's note, and checks that the PUT to ImmExposure carries it. A
 * second test opens the TB test editor on its own and checks for an input capped at 20 characters.
 */
using Bunit;
using TorsaNia.UI.Pages.Patient.Immunizations;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Immunizations: the patient's immunization records from the Web API; an exposure's note edited and saved.</summary>
public class PatientImmunizationListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheRecordsAndSavesAnEditedExposure()
    {
        AllowAll();
        Api.Answer("Immunization/list/5", """
            { "immunizations": [], "titers": [], "diseaseIncidences": [], "exemptions": [], "tbInfos": [], "visibleAddlDemoFieldNames": [],
              "exposures": [ { "immExposureId": 9, "patientId": 5, "exposureType": 2, "exposureDate": "2026-11-02T00:00:00", "note": "Ward outbreak" } ] }
            """);
        Api.Answer("ImmExposure/9", """{ "immExposureId": 9, "patientId": 5, "exposureType": 2, "exposureDate": "2026-11-02T00:00:00", "note": "Ward outbreak" }""");
        Api.Answer("ImmExposure", """{ "immExposureId": 9, "patientId": 5, "exposureType": 2 }""");

        var page = RenderInModalHost<PatientWPImmunizationList>(("PatientId", 5));
        WaitForText(page, "Ward outbreak");
        // COVID-19 appears in none of the canned replies, so this checks text that the page
        // renders on its own.
        Assert.Contains("COVID-19", page.Markup);

        // The list renders as its data comes in: find and click in one step on the renderer.
        page.InvokeAsync(() => page.FindAll("tr").First(r => r.TextContent.Contains("Ward outbreak"))
            .QuerySelectorAll("a").First(a => a.TextContent.Trim() == "View/Edit").Click()).Wait();
        // The editor opens after the click, so its text area is awaited before Change is called on
        // it.
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        page.Find("textarea").Change("Ward outbreak; tested negative");
        Click(page, "Ok");

        page.WaitForAssertion(() => Assert.Contains("tested negative", SentBody("PUT", "ImmExposure")));
    }

    [Fact]
    public void TheTbTestEditorOpensWithItsDoseCappedAtTwentyCharacters()
    {
        AllowAll();
        Api.Answer("lookup/GetMany", "{}");
        Api.Answer("lookup", "[]");

        var page = RenderInModalHost<PPDEditorDlg>(("PatientId", 5));
        WaitForText(page, "Lot Number");
        // Find throws when no input has maxlength 20, so NotNull passes whenever Find returns.
        Assert.NotNull(page.Find("input[maxlength='20']"));
    }
}
