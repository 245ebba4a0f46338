using Bunit;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>The clinical code finder on its own page (/clinicalcode): it opens without an encounter to order into.</summary>
public class ClinicalCodeFinderTests : PatientScreenTestContext
{
    [Fact]
    public void OpensWithoutAnEncounter()
    {
        Api.Answer("pref/", "{}");
        Api.Answer("ClinicalCode/CodeFolder", "[]");

        var page = RenderInModalHost<ClinicalCodeFinder>();

        WaitForText(page, "Search For");
        page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Path == "ClinicalCode/CodeFolder"));
    }
}
