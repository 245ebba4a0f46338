/*
 * Lists a patient's emergency contacts, opens one for editing, and checks the required-last-name
 * rule both ways: an empty last name shows the form's message with no PUT sent, and a new last
 * name reaches the PUT body. Preferences are answered here directly rather than through the shared
 * permission helper.
 */
using Bunit;
using TorsaNia.UI.Pages.Patient.Contact;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Contacts: the patient's emergency contacts from the Web API; an edit without a last
/// name is refused with the form's message, then saved once one is given.
/// </summary>
public class PatientEmergencyContactListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheContactsAndSavesAnEditOnlyWithALastName()
    {
        Api.Answer("pref/ForEntity/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("pref/PatientContact", """{ "patientContactEdit": true, "patientContactAdd": true }""");
        Api.Answer("lookup/GetMany", "{}");
        Api.Answer("lookup", "[]");
        Api.Answer("PatientEmergencyContact/list/5", """
            [ { "patientEmergencyContactId": 41, "patientId": 5, "lastName": "Lindqvist", "firstName": "Maja", "relationship": 1 } ]
            """);
        Api.Answer("PatientEmergencyContact", """
            { "patientEmergencyContactId": 41, "patientId": 5, "lastName": "Lindqvist", "firstName": "Maja", "relationship": 1 }
            """);

        var page = RenderInModalHost<PatientWPContactList>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Lindqvist", page.Markup));
        Assert.Contains("Maja", page.Markup);

        RowMenu(page, "Lindqvist", "View/Edit");
        // Field is looked up inside the wait because the edit form appears only after the row-menu
        // choice has rendered.
        page.WaitForAssertion(() => Field(page, "Last Name").Change(""));
        Click(page, "Ok");
        page.WaitForAssertion(() => Assert.Contains("Last Name is required", page.Markup));
        // Checked right after the message appears, so the refused save must not have sent any PUT.
        Assert.DoesNotContain(Sent, s => s.Method == "PUT");

        Field(page, "Last Name").Change("Lindqvist-Berg");
        Click(page, "Ok");
        page.WaitForAssertion(() => Assert.Contains("Lindqvist-Berg", SentBody("PUT", "PatientEmergencyContact")));
    }
}
