/*
 * Lists a patient's eligibilities from canned Web API replies, opens one from its Actions
 * dropdown, sets a note in the dialog's text area, and checks that the note reaches the body of
 * the PUT to PatientEligibility. Instead of the shared permission helper, it answers the entity,
 * add and edit preferences itself, with every flag true.
 */
using Bunit;
using TorsaNia.UI.Pages.Patient.Eligibility;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Eligibilities: the patient's eligibilities from the Web API; one edited in its dialog and saved.</summary>
public class PatientEligibilityListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheEligibilitiesAndSavesAnEditedNote()
    {
        Api.Answer("pref/ForEntity/", """{ "canView": true, "canEdit": true, "canDelete": true }""");
        Api.Answer("pref/PatientEligibilityAdd", """{ "patientEligibilityAdd": true }""");
        Api.Answer("pref/PatientEligibilityEdit", """{ "patientEligibilityEdit": true }""");
        Api.Answer("lookup", "{}");
        Api.Answer("PatientEligibilityView/list", """
            [ { "patientEligibilityId": 61, "patientId": 5, "eligibilityId": 2, "eligName": "Full Time Student",
                "effectiveDate": "2026-01-01T00:00:00", "planName": "Student Health" } ]
            """);
        Api.Answer("PatientEligibility/61", """
            { "patientEligibilityId": 61, "patientId": 5, "eligibilityId": 2, "effectiveDate": "2026-01-01T00:00:00" }
            """);
        Api.Answer("PatientEligibility", """{ "patientEligibilityId": 61, "patientId": 5, "eligibilityId": 2 }""");

        var page = RenderInModalHost<PatientWpEligibilityList>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Full Time Student", page.Markup));
        Assert.Contains("Student Health", page.Markup);

        page.FindAll("tbody button").Single(b => b.TextContent.Trim() == "Actions").Click();
        // WaitForElements is used because the dropdown items appear only after the Actions click
        // has rendered again, not in the same step.
        page.WaitForElements("button.dropdown-item").Single(b => b.TextContent.Trim() == "View/Edit").Click();
        // The dialog renders after the menu choice, so its text area is awaited before Change is
        // called on it.
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        page.Find("textarea").Change("Verified by registrar");
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Ok").Click();

        page.WaitForAssertion(() => Assert.Contains("Verified by registrar", SentBody("PUT", "PatientEligibility")));
    }
}
