/*
 * Shows a patient's alerts from a canned finder reply, opens one through its row menu, replaces
 * its text in the editor's text area, and checks that the PUT body sent to PatientAlert carries
 * the new wording.
 */
using Bunit;
using TorsaNia.UI.Pages.Patient.Alert;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Alerts: the patient's current alerts from the Web API; one's text edited and saved.</summary>
public class PatientAlertListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheAlertsAndSavesAnEditedText()
    {
        AllowAll();
        Api.Answer("patientalertfinderview/patient/5", """
            [ { "patientAlertId": 71, "patientId": 5, "alertType": 0, "criticality": 1, "alert": "Needle phobia" } ]
            """);
        Api.Answer("PatientAlert/tags", "[]");
        Api.Answer("PatientAlert", """{ "patientAlertId": 71, "patientId": 5, "alertType": 0, "criticality": 1, "alert": "Needle phobia" }""");

        var page = RenderInModalHost<PatientWorkPlaceAlertList>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Needle phobia", page.Markup));

        RowMenu(page, "Needle phobia", "View/Edit Alert");
        // Waiting until the text area holds the loaded alert means the editor has filled in before
        // the new text is typed over it.
        page.WaitForAssertion(() => Assert.Equal("Needle phobia", page.Find("textarea").GetAttribute("value")));
        page.Find("textarea").Input("Needle phobia; lie down first");
        Click(page, "Ok");

        page.WaitForAssertion(() => Assert.Contains("lie down first", SentBody("PUT", "PatientAlert")));
    }
}
