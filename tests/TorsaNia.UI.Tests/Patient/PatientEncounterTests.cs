using Bunit;
using TorsaNia.UI.Pages.Patient.Encounter;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Job 16, encounters: the patient's encounters from the Web API; one's reason edited in its editor and saved.</summary>
public class PatientEncounterTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheEncountersAndSavesAnEditedReason()
    {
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
        Api.Answer("Encounter/91", """{ "encounterId": 91, "patientId": 5, "providerId": 3, "divisionId": 1, "reasonForEncounter": "Ankle sprain follow-up" }""");
        Api.Answer("Encounter", """{ "encounterId": 91, "patientId": 5, "reasonForEncounter": "Ankle sprain, cleared to play" }""");

        var page = RenderInModalHost<PatientWPEncounterList>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Ankle sprain follow-up", page.Markup));

        page.FindAll("a").First(a => a.TextContent.Trim() == "Edit/View").Click();
        page.WaitForAssertion(() => Assert.Contains(page.FindAll("textarea"), a => !a.HasAttribute("readonly")));
        page.FindAll("textarea").First(a => !a.HasAttribute("readonly")).Change("Ankle sprain, cleared to play");
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Ok").Click();

        page.WaitForAssertion(() => Assert.Contains("cleared to play", SentBody("PUT", "Encounter")));
    }
}
