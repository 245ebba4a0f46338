using Bunit;
using TorsaNia.UI.Pages.Patient.Contact;
using TorsaNia.UI.Tests.Screens;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Job 6, contacts: the patient's emergency contacts from the Web API, listed by name.</summary>
public class PatientEmergencyContactListTests : ScreenTestContext
{
    [Fact]
    public void ListsThePatientsEmergencyContacts()
    {
        Api.Answer("currentuser", """{ "id": 3, "userName": "admin", "isAdministrator": true }""");
        Api.Answer("pref/ForEntity/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("lookup", "[]");
        Api.Answer("PatientEmergencyContact/list/5", """
            [ { "patientEmergencyContactId": 41, "lastName": "Lindqvist", "firstName": "Maja" } ]
            """);

        var list = Render<PatientEmergencyContactList>(p => p.Add(l => l.PatientId, 5));

        list.WaitForAssertion(() => Assert.Contains("Lindqvist", list.Markup));
        Assert.Contains("Maja", list.Markup);
    }
}
