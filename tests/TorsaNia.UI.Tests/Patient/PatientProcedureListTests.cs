using Bunit;
using TorsaNia.UI.Pages.Patient.Procedure;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Procedures: the patient's procedures from the Web API; one's note edited and saved.</summary>
public class PatientProcedureListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheProceduresAndSavesAnEditedNote()
    {
        // The editor reads the lot allocation preference as an enum, so the preferences are answered by name.
        Api.Answer("pref/GetMany/PatientProcedureEdit", """{ "patientProcedureEdit": true, "procLotAllocationPopup": "Never" }""");
        Api.Answer("pref/", "{}");
        Api.Answer("PatientProcedureView", """
            [ { "procedureId": 7, "patientId": 5, "encounterId": 2, "description": "Wound dressing", "code": "97597" } ]
            """);
        Api.Answer("procedure/7", """{ "procedureId": 7, "encounterId": 2, "code": "97597", "description": "Wound dressing", "units": 1, "note": "" }""");
        Api.Answer("Procedure", "{}");

        var page = RenderInModalHost<PatientWPProcedureList>(("PatientId", 5));
        WaitForText(page, "Wound dressing");

        RowMenu(page, "Wound dressing", "View/Edit");
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        page.Find("textarea").Change("Dressing changed, wound clean");
        Click(page, "Ok");

        page.WaitForAssertion(() => Assert.Contains("wound clean", SentBody("PUT", "Procedure")));
    }
}
