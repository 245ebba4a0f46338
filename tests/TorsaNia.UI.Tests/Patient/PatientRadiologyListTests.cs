using Blazored.Modal;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Pages.Patient.Radiology;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Radiology: the patient's radiology orders from the Web API; an order picked shows its
/// results, and one result's text is edited and saved; an order the Web API refuses to start
/// from its code opens no editor.
/// </summary>
public class PatientRadiologyListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheOrdersAndResultsAndSavesAnEditedResult()
    {
        AllowAll();
        Api.Answer("LabelFinderView", "[]");
        Api.Answer("RadiologyFinderView", """[ { "radiologyId": 44, "description": "Chest X-ray, 2 views", "code": "71046" } ]""");
        Api.Answer("RadiologyResult/ByRadId/44", """[ { "radiologyResultId": 61, "radiologyId": 44, "radResultStatus": "Preliminary", "orderNote": "No acute findings" } ]""");
        Api.Answer("RadiologyResult", """{ "radiologyResultId": 61, "radiologyId": 44, "radResultStatus": "Preliminary" }""");

        var page = RenderInModalHost<PatientWPRadiologyList>(("PatientId", 5));
        WaitForText(page, "Chest X-ray, 2 views");

        // The list renders as its data comes in: find and click in one step on the renderer.
        page.InvokeAsync(() => page.FindAll("tbody tr").First(r => r.TextContent.Contains("Chest X-ray")).Click()).Wait();
        WaitForText(page, "Preliminary");
        page.InvokeAsync(() => page.FindAll("tbody tr").First(r => r.TextContent.Contains("Preliminary"))
            .QuerySelectorAll("a").First(a => a.TextContent.Trim() == "Edit/View").Click()).Wait();
        // The editor's text box comes after the list's read-only view of the selected result.
        page.WaitForAssertion(() => Assert.Equal(2, page.FindAll("textarea").Count));
        page.FindAll("textarea").Last().Change("No acute findings; heart size normal");
        Click(page, "Ok");

        page.WaitForAssertion(() => Assert.Contains("heart size normal", SentBody("PUT", "RadiologyResult")));
    }

    [Fact]
    public async Task AnOrderTheWebApiCannotStartFromItsCode_OpensNoEditorAndFails()
    {
        AllowAll();

        // Radiology/newFromCode is not answered: the Web API replies 404.
        var host = Render<CascadingBlazoredModal>();
        var helper = Services.GetRequiredService<RadiologyHelperSvc>();
        var done = host.InvokeAsync(() => helper.Add(
            new ClinicalCodeModel { ClinicalCodeId = 15, Code = "71046", Description = "Chest X-ray, 2 views" },
            new EncounterModel { EncounterId = 300, PatientId = 5 }));

        Assert.False((await done.WaitAsync(DefaultWaitTimeout))!.Success);
        Assert.Empty(host.FindAll("textarea"));
    }
}
