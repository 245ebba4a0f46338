using Bunit;
using TorsaNia.UI.Pages.Patient.Demographics;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Demographics: the patient from the Web API in the demographics form; saving without a
/// last name is refused with the form's message, and saved once one is given.
/// </summary>
public class DemographicsTests : PatientScreenTestContext
{
    [Fact]
    public void ShowsThePatientAndSavesOnlyWithALastName()
    {
        AllowAll();
        Api.Answer("lookup/GetMany", "{}");
        Api.Answer("ReportView", "[]");
        Api.Answer("LabelFinderView", "[]");
        Api.Answer("Patient/5", """{ "patientId": 5, "lastName": "Okonkwo", "firstName": "Ifeoma", "active": true }""");
        Api.Answer("Patient", """{ "patientId": 5, "lastName": "Okonkwo-Reyes", "firstName": "Ifeoma" }""");

        var page = RenderInModalHost<Demographics>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Equal("Okonkwo", Field(page, "Last Name").GetAttribute("value")));
        Assert.Equal("Ifeoma", Field(page, "First Name").GetAttribute("value"));

        Type(Field(page, "Last Name"), "");
        Click(page, "Save");
        WaitForText(page, "Last Name is required");
        Assert.DoesNotContain(Sent, s => s.Method == "PUT");

        Type(Field(page, "Last Name"), "Okonkwo-Reyes");
        Click(page, "Save");
        page.WaitForAssertion(() => Assert.Contains("Okonkwo-Reyes", SentBody("PUT", "Patient")));
    }
}
