using Bunit;
using TorsaNia.UI.Pages.Patient.HealthResource;
using TorsaNia.UI.Tests.Screens;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Job 18, health resources: the resources given to the patient, from the Web API.</summary>
public class HealthResourceListTests : ScreenTestContext
{
    [Fact]
    public void ListsTheResourcesGivenToThePatient()
    {
        Api.Answer("currentuser", """{ "id": 3, "userName": "admin", "isAdministrator": true }""");
        Api.Answer("pref/ForEntity/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("EncounterPatientHealthView/list/5", """
            [ { "encounterPatientHealthId": 51, "name": "Sleep Hygiene Handout", "description": "Printed copy" } ]
            """);

        var list = Render<HealthResourceList>(p => p.Add(l => l.PatientId, 5));

        list.WaitForAssertion(() => Assert.Contains("Sleep Hygiene Handout", list.Markup));
    }
}
