/*
 * Renders the patient's health-resource list in a modal host from a canned list reply, deletes the
 * single resource through its row menu and the Yes confirmation, and checks that a DELETE was sent
 * to the path built from its encounterPatientHealthId.
 */
using Bunit;
using TorsaNia.UI.Pages.Patient.HealthResource;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Health resources: the resources given to the patient, from the Web API; one taken back once confirmed.</summary>
public class HealthResourceListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheResourcesAndDeletesOneOnceConfirmed()
    {
        AllowAll();
        Api.Answer("EncounterPatientHealthView/list/5", """
            [ { "encounterPatientHealthId": 51, "healthResourceId": 7, "name": "Sleep Hygiene Handout", "description": "Printed copy" } ]
            """);
        Api.Answer("PatientHealth/delete/51", "{}");

        var page = RenderInModalHost<PatientWPHealthResources>(("PatientId", 5));
        WaitForText(page, "Sleep Hygiene Handout");

        // The row's id 51 is its encounterPatientHealthId, not its healthResourceId 7, and 51 is
        // the id the asserted DELETE path must carry.
        RowMenu(page, "Sleep Hygiene Handout", "Delete");
        Click(page, "Yes");

        page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Method == "DELETE" && s.Path == "PatientHealth/delete/51"));
    }
}
