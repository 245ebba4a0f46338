/*
 * Drives the encounter screens through PatientScreenTestContext, which records each request sent.
 * In the first test, the workplace list opens an encounter's editor, and the edited reason must
 * reach the PUT body. In the second, EncounterList is paged with a page size of one. In the third,
 * DiagCodeList is given an IEncounterSvc already loaded with encounter 91 and links a checked
 * diagnosis to the radiology order picked in its tree.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Pages.Patient.Encounter;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Encounters: the patient's encounters from the Web API; one's reason edited in its editor and saved.</summary>
public class PatientEncounterTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheEncountersAndSavesAnEditedReason()
    {
        // AllowAll is not called in this test, so each preference request passes through to Api
        // and is answered from these canned replies.
        Api.Answer("pref/GetMany/EncounterEdit", """{ "encounterEdit": true, "encounterView": true, "encounterDelete": true, "appointmentEdit": true }""");
        Api.Answer("pref/", "{}");
        Api.Answer("lookup/AccessibleProvider/3", """{ "id": 3 }""");
        Api.Answer("lookup/AccessibleProvider", "[]");
        Api.Answer("lookup/Division/1", """{ "divisionId": 1, "name": "Main Clinic" }""");
        Api.Answer("lookup", "{}");
        Api.Answer("Division", "[]");
        Api.Answer("encounterfinderview", """
            [ { "encounterId": 91, "patientId": 5, "encounterDate": "2026-11-02T10:00:00", "reasonForEncounter": "Ankle sprain follow-up", "providerName": "Dr. Kim" } ]
            """);
        // Encounter 91 names provider 3 and division 1, which the lookup answers above cover.
        Api.Answer("Encounter/91", """{ "encounterId": 91, "patientId": 5, "providerId": 3, "divisionId": 1, "reasonForEncounter": "Ankle sprain follow-up" }""");
        // This is the reply to the save; the test checks only the request body, not this reply.
        Api.Answer("Encounter", """{ "encounterId": 91, "patientId": 5, "reasonForEncounter": "Ankle sprain, cleared to play" }""");

        var page = RenderInModalHost<PatientWPEncounterList>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Ankle sprain follow-up", page.Markup));

        page.FindAll("a").First(a => a.TextContent.Trim() == "Edit/View").Click();
        // The editor loads after the click; waiting for a textarea without readonly keeps the
        // change from landing on a read-only one.
        page.WaitForAssertion(() => Assert.Contains(page.FindAll("textarea"), a => !a.HasAttribute("readonly")));
        page.FindAll("textarea").First(a => !a.HasAttribute("readonly")).Change("Ankle sprain, cleared to play");
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Ok").Click();

        // SentBody requires exactly one PUT to Encounter, so a repeated save would also fail here.
        page.WaitForAssertion(() => Assert.Contains("cleared to play", SentBody("PUT", "Encounter")));
    }

    [Fact]
    public async Task AReadOnlyListTurnsToItsSecondPage()
    {
        Api.Answer("pref/", "{}");
        Api.Answer("lookup", "{}");
        Api.Answer("encounterfinderview", """
            [ { "encounterId": 91, "patientId": 5, "encounterDate": "2026-11-02T10:00:00", "reasonForEncounter": "Ankle sprain follow-up" },
              { "encounterId": 92, "patientId": 5, "encounterDate": "2026-10-01T10:00:00", "reasonForEncounter": "Preseason physical" } ]
            """);

        // With two encounters and PageSize 1, encounter 91 fills page one and encounter 92 sits on
        // page two.
        var list = Render<EncounterList>(p => p.Add(l => l.PatientId, 5).Add(l => l.ReadOnly, true).Add(l => l.PageSize, 1));
        list.WaitForAssertion(() => Assert.Contains("Ankle sprain follow-up", list.Markup));
        // The find and the click run together on the renderer, so a render in between cannot swap
        // the button out.
        await list.InvokeAsync(() => list.FindAll("button.page-link").Single(b => b.TextContent == "2").Click());

        list.WaitForAssertion(() => Assert.Contains("Preseason physical", list.Markup));
    }

    [Fact]
    public async Task AnOrderPickedInServicesAndOrders_LinksTheDiagnosisCheckedToIt()
    {
        AllowAll();
        Api.Answer("Encounter/91", """
            { "encounterId": 91, "patientId": 5, "diagnoses": [ { "diagnosisId": 7, "code": "J02.9", "description": "Acute pharyngitis, unspecified", "encounterSeq": 1 } ],
              "radiologyOrders": [ { "radiologyId": 44, "encounterId": 91, "code": "71046", "description": "Chest x-ray, 2 views" } ] }
            """);
        Api.Answer("Diagnosis/GetLinkedDiags", "[]");
        Api.Answer("Diagnosis/LinkDiag", "{}");
        var encounterSvc = Services.GetRequiredService<IEncounterSvc>();
        // Loading before rendering means DiagCodeList receives a service that already holds
        // diagnosis 7 and radiology order 44.
        await encounterSvc.Load(91);

        // The CascadingValue hands the loaded service to DiagCodeList as its cascading
        // IEncounterSvc.
        var page = RenderInModalHost<CascadingValue<IEncounterSvc>>(("Value", encounterSvc),
            ("ChildContent", (RenderFragment)(b => { b.OpenComponent<DiagCodeList>(0); b.CloseComponent(); })));
        WaitForText(page, "71046");
        // With no order picked yet, the diagnosis checkbox starts out disabled.
        Assert.True(page.Find("input[type=checkbox]").HasAttribute("disabled"));

        // The x-ray picked in the tree: its diagnoses can be checked, and the one checked is linked to it.
        await page.InvokeAsync(() => page.FindAll("span[role=button]").First(s => s.TextContent.Contains("71046")).Click());
        page.WaitForAssertion(() => Assert.False(page.Find("input[type=checkbox]").HasAttribute("disabled")));
        page.Find("input[type=checkbox]").Change(true);
        // The link request names the picked order by its radiologyId, 44, sent as clinicalCodeId.
        page.WaitForAssertion(() => Assert.Contains("\"clinicalCodeId\":44", SentBody("POST", "Diagnosis/LinkDiag")));
    }
}
