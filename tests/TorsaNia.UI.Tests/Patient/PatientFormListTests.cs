/*
 * Checks that the patient's form list shows a form by its combined name, and that the form viewer
 * asks the Web API for one form's contents only a single time.
 */
using TorsaNia.UI.Pages.Patient.Forms;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>The patient workplace's Forms tab: the patient's forms from the Web API.</summary>
public class PatientFormListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsThePatientsForms()
    {
        AllowAll();
        Api.Answer("PatientFormView/patient/5", """
            [ { "patientFormId": 9, "patientId": 5, "combinedName": "Pre-participation physical", "publishedToPortal": false } ]
            """);

        var page = RenderInModalHost<PatientWPFormList>(("PatientId", 5));

        WaitForText(page, "Pre-participation physical");
    }

    [Fact]
    public void TheFormViewerFetchesTheFormOnce()
    {
        Api.Answer("PatientFormView/9", """{ "formElements": [ { "label": "History" } ] }""");

        var page = RenderInModalHost<PatientFormViewer>(("PatientFormId", (int?)9));
        WaitForText(page, "History");
        // The pause gives any repeated fetch time to be recorded before the single request is
        // asserted; without it, a second fetch could land after the check and go unseen.
        Thread.Sleep(500);

        Assert.Single(Sent, s => s.Path == "PatientFormView/9");
    }
}
