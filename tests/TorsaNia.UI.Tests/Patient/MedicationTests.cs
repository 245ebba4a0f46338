using Bunit;
using TorsaNia.UI.Pages.Patient.Medication;
using TorsaNia.UI.Pages.Patient.Medication.Outside;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Medications: the patient's medications from the Web API; a custom outside medication's
/// editor refuses an empty description with the form's message, then saves once it has one.
/// </summary>
public class MedicationTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheMedicationsAndSavesAnOutsideMedicationOnlyWithADescription()
    {
        AllowAll();
        Api.Answer("lookup", "[]");
        Api.Answer("DUR", "{}");
        Api.Answer("LabelFinderView", "[]");
        Api.Answer("MedicationView", """
            [ { "medicationId": 31, "patientId": 5, "description": "Ibuprofen 200 mg", "sig": "One tablet as needed", "isCurrent": true } ]
            """);
        Api.Answer("PatientOutsideMedication", """
            { "patientOutsideMedicationId": 31, "patientId": 5, "outsideMedicationType": 4, "description": "Ibuprofen 200 mg",
              "active": true, "restricted": false }
            """);

        var list = RenderInModalHost<Medications>(("PatientId", 5));
        WaitForText(list, "Ibuprofen 200 mg");
        Assert.Contains("One tablet as needed", list.Markup);

        var page = RenderInModalHost<OutsideMedEdit>(("PatientId", 5), ("MedicationId", 31));
        page.WaitForAssertion(() => Type(Field(page, "Description"), ""));
        Click(page, "Save");
        WaitForText(page, "Description is required");
        // Sent is read while replies may still be recorded: a read that clashes is tried again.
        page.WaitForAssertion(() => Assert.DoesNotContain(Sent, s => s.Method == "PUT"));

        Type(Field(page, "Description"), "Ibuprofen 400 mg");
        Click(page, "Save");
        page.WaitForAssertion(() => Assert.Contains("Ibuprofen 400 mg", SentBody("PUT", "PatientOutsideMedication")));
    }

    [Fact]
    public void TheNewOutsideMedicationPageOffersTheDrugSearch()
    {
        AllowAll();

        var page = RenderInModalHost<OutsideMedAdd>(("PatientId", 5));
        WaitForText(page, "Expanded Search");
        Assert.Contains("Name and Form", page.Markup);
    }
}
