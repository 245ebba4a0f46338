using Bunit;
using TorsaNia.UI.Pages.Patient.Sport;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Sports: the patient's sports from the Web API; one's note edited and saved.</summary>
public class PatientSportListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheSportsAndSavesAnEditedNote()
    {
        AllowAll();
        Api.Answer("lookup/GetMany", """{ "sport": [ { "id": 4, "name": "Rowing", "active": true } ], "sportStatus": [] }""");
        Api.Answer("patientSportfinderview/patient/5", """
            [ { "patientSportId": 81, "patientId": 5, "sportId": 4, "sportName": "Rowing", "active": true } ]
            """);
        Api.Answer("PatientSport", """{ "patientSportId": 81, "patientId": 5, "sportId": 4, "active": true, "dranelixOptOut": false }""");

        var page = RenderInModalHost<PatientWPSportList>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Rowing", page.Markup));

        // The rows show before the list has its permissions; it asks for the current user after them.
        page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Path == "currentuser"));
        RowMenu(page, "Rowing", "View/Edit");
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        page.Find("textarea").Change("Cleared after shoulder check");
        Click(page, "Ok");

        page.WaitForAssertion(() => Assert.Contains("Cleared after shoulder check", SentBody("PUT", "PatientSport")));
    }
}
