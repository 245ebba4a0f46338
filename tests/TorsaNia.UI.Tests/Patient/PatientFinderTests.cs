using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Pages.Patient;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// The left navigation's Patient Workplace: its address routes to the patient finder page,
/// a search lists the patients found, and a click on one opens their demographics.
/// </summary>
public class PatientFinderTests : PatientScreenTestContext
{
    [Fact]
    public void FindsAPatientAndOpensTheirDemographics()
    {
        Api.Answer("patientfinderview/MostRecent", "[]");
        Api.Answer("patientfinderview", """[ { "patientId": 7, "displayName": "Okonkwo, Ifeoma", "lastName": "Okonkwo" } ]""");
        var nav = Services.GetRequiredService<NavigationManager>();
        nav.NavigateTo(UrlMgr.PatientWP.Demo.Find);

        var page = Render<Router>(p => p
            .Add(r => r.AppAssembly, typeof(TorsaNia.UI.Program).Assembly)
            .Add(r => r.Found, data => b =>
            {
                // The finder page itself; any other page only named.
                if (data.PageType != typeof(PatientFinder)) { b.AddContent(0, "routed to " + data.PageType.Name); return; }
                b.OpenComponent<RouteView>(1); b.AddAttribute(2, "RouteData", data); b.CloseComponent();
            })
            .Add(r => r.NotFound, b => b.AddContent(0, "nothing at this address")));
        page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Path == "patientfinderview/MostRecent"));

        Type(page.FindAll("input").First(), "Okonkwo");
        page.FindAll("button").First(b => b.TextContent.Trim() == "Search").Click();
        page.WaitForAssertion(() => page.FindAll("a").First(a => a.TextContent.Trim() == "Okonkwo, Ifeoma").Click());

        page.WaitForAssertion(() => Assert.Contains("routed to Demographics", page.Markup));
        Assert.EndsWith(UrlMgr.PatientWP.Demo.View(7), nav.Uri);
    }
}
