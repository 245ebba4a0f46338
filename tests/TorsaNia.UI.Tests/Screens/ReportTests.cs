/*
 * Renders the report workplace, opens the Inventory folder in its tree and picks Kit Expiration,
 * whose parameters come from Report/5/Parameters. Running it with its one parameter empty shows a
 * single message and sends nothing. Once the parameter is filled, the run request goes out with
 * the value in its query.
 */
using Bunit;
using TorsaNia.UI.Pages.Report;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// The report workplace lists the Web API's reports; a picked report runs only once
    /// its parameters are filled, and runs with them.
    /// </summary>
    public class ReportTests : EditScreenTestContext
    {
        [Fact]
        public void RunsAPickedReportWithItsParametersOnceFilled()
        {
            Api.Answer("ReportView", """
                [ { "id": 1, "name": "Inventory", "isFolder": true,
                    "items": [ { "id": 5, "name": "Kit Expiration", "description": "Kits expiring soon" } ] } ]
                """);
            Api.Answer("Report/5/Parameters", """[ { "label": "Division", "dataType": 2 } ]""");
            Api.Answer("Report/5", "\"JVBERi0=\"");
            Api.Answer("pref/", "{}");

            var page = Render<ReportWP>();
            page.WaitForAssertion(() => Assert.Contains("Inventory", page.Markup));
            page.Find(".dxbl-treeview button").Click();
            page.WaitForAssertion(() => page.FindAll("span[role=button]").Single(s => s.TextContent.Contains("Kit Expiration")).Click());
            page.WaitForAssertion(() => Assert.Contains("Division", page.Markup));
            Assert.Contains("Kits expiring soon", page.Markup);

            // Run Report is looked up again on each call, so a button rendered again is still
            // found.
            var run = () => page.FindAll("button").Single(b => b.TextContent.Trim() == "Run Report").Click();
            run();
            page.WaitForAssertion(() => Assert.Equal("Please fill in all parameters before running the report.", Messages.All.Single().Text));
            // Report/5/Parameters does not start with Report/5?, so only a run request would match
            // here.
            Assert.DoesNotContain(Sent, s => s.Path.StartsWith("Report/5?"));

            page.Find(".dxbl-fl-ctrl input").Input("north");
            run();
            // The typed value north goes out as NORTH under key 1 of the query.
            page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Path == "Report/5?1=NORTH"));
        }
    }
}
