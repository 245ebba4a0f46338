using Bunit;
using TorsaNia.UI.Pages.Patient.Allergy;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Allergies: the patient's active allergies from the Web API; a custom allergy's editor
/// refuses an empty description with the form's message, then saves once it has one.
/// </summary>
public class AllergyTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheAllergiesAndSavesAnEditOnlyWithADescription()
    {
        AllowAll();
        Api.Answer("lookup", "[]");
        Api.Answer("DUR", "{}");
        Api.Answer("PatientAllergy/5/PatientHasActiveAllergies", """{ "value": true }""");
        Api.Answer("PatientAllergy/71", """
            { "patientAllergyId": 71, "patientId": 5, "allergyType": 3, "description": "Cat dander", "reactionType": 0, "active": true }
            """);
        Api.Answer("PatientAllergy", """
            [ { "patientAllergyId": 71, "patientId": 5, "allergyType": 3, "description": "Cat dander", "reaction": "Sneezing", "active": true } ]
            """);

        var list = RenderInModalHost<PatientWPAllergyList>(("PatientId", 5));
        WaitForText(list, "Cat dander");
        Assert.Contains("Sneezing", list.Markup);
        Assert.Contains(Sent, s => s.Method == "GET" && s.Path == "PatientAllergy");

        var page = RenderInModalHost<AllergyEdit>(("PatientId", 5), ("PatientAllergyId", 71));
        page.WaitForAssertion(() => Type(Field(page, "Description"), ""));
        Click(page, "Save");
        WaitForText(page, "Description is required");
        // Sent is read while replies may still be recorded: a read that clashes is tried again.
        page.WaitForAssertion(() => Assert.DoesNotContain(Sent, s => s.Method == "PUT"));

        Type(Field(page, "Description"), "Cat and dog dander");
        Click(page, "Save");
        page.WaitForAssertion(() => Assert.Contains("Cat and dog dander", SentBody("PUT", "PatientAllergy")));
    }

    [Fact]
    public void TheNewAllergyPageOffersTheFinderByTypeAndDescription()
    {
        AllowAll();

        var page = RenderInModalHost<AllergyAdd>(("PatientId", 5));
        WaitForText(page, "Allergen Group");
        Assert.NotNull(page.Find("input.description"));
    }
}
