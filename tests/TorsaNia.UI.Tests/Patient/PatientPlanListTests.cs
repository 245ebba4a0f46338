/*
 * Renders the plan list directly rather than in a modal host, on the base screen context, and
 * answers the current user and preferences itself.
 */
using Bunit;
using TorsaNia.UI.Pages.Patient.Plan;
using TorsaNia.UI.Tests.Screens;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Plans: the patient's active plans from the Web API, listed by name.</summary>
public class PatientPlanListTests : ScreenTestContext
{
    [Fact]
    public void ListsThePatientsActivePlans()
    {
        Api.Answer("currentuser", """{ "id": 3, "userName": "admin", "isAdministrator": true }""");
        Api.Answer("pref/ForEntity/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("PatientPlanView/PatientPlans", """
            [ { "patientPlanId": 21, "name": "Blue Shield Basic", "priority": 1, "active": true } ]
            """);

        var list = Render<PatientPlanList>(p => p.Add(l => l.PatientId, 5));

        list.WaitForAssertion(() => Assert.Contains("Blue Shield Basic", list.Markup));
        // StartsWith allows for anything appended to the path, such as a query string.
        Assert.Contains(Api.Asked, a => a.StartsWith("PatientPlanView/PatientPlans"));
    }
}
