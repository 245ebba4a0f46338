/*
 * Renders GuarantorList directly with bUnit, without the patient screens' modal host or request
 * recording, and checks it against canned Web API answers. One test checks that a guarantor's name
 * and employer are shown. The other sets ReadOnly with a page size of one and turns to the second
 * guarantor through the pager.
 */
using Bunit;
using TorsaNia.UI.Pages.Patient.Guarantor;
using TorsaNia.UI.Tests.Screens;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Guarantors: the patient's guarantors from the Web API, listed by name.</summary>
public class GuarantorListTests : ScreenTestContext
{
    [Fact]
    public void ListsThePatientsGuarantors()
    {
        Api.Answer("currentuser", """{ "id": 3, "userName": "admin", "isAdministrator": true }""");
        Api.Answer("pref/ForEntity/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("Guarantor/forPatient/5", """
            [ { "guarantorId": 31, "lastName": "Okafor", "firstName": "Ada", "employer": "Harbor Mills" } ]
            """);

        var list = Render<GuarantorList>(p => p.Add(l => l.PatientId, 5));

        list.WaitForAssertion(() => Assert.Contains("Okafor", list.Markup));
        Assert.Contains("Harbor Mills", list.Markup);
    }

    [Fact]
    public void AReadOnlyListTurnsToItsSecondPage()
    {
        Api.Answer("currentuser", """{ "id": 3, "userName": "admin", "isAdministrator": true }""");
        Api.Answer("pref/ForEntity/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("Guarantor/forPatient/5", """
            [ { "guarantorId": 31, "lastName": "Okafor", "firstName": "Ada" }, { "guarantorId": 32, "lastName": "Lindqvist", "firstName": "Eva" } ]
            """);

        // PageSize 1 splits the two answered guarantors over two pages, so Lindqvist appears only
        // after the pager button labelled 2 is clicked.
        var list = Render<GuarantorList>(p => p.Add(l => l.PatientId, 5).Add(l => l.ReadOnly, true).Add(l => l.PageSize, 1));
        list.WaitForAssertion(() => Assert.Contains("Okafor", list.Markup));
        list.FindAll("button.page-link").Single(b => b.TextContent == "2").Click();

        list.WaitForAssertion(() => Assert.Contains("Lindqvist", list.Markup));
    }
}
