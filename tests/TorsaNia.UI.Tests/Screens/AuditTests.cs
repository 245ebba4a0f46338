using Blazored.Modal;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.Dialogs;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// A record's audit dialog shows its application audits from the Web API, and its
    /// data audits once that tab is opened.
    /// </summary>
    public class AuditTests : EditScreenTestContext
    {
        [Fact]
        public void ShowsARecordsApplicationAuditsThenItsDataAudits()
        {
            Services.AddScoped<IDialogSvc, DialogSvc>();
            Api.Answer("Audit/Plan/4/app", """[ { "appAuditId": 9, "createUser": "nurse", "appAuditEventName": "Plan Viewed" } ]""");
            // A saved, then edited record: its audits share its id, the grid's key field.
            Api.Answer("Audit/Plan/4/data", """[ { "recordId": 4, "fieldName": "Name", "oldValue": "Basic", "newValue": "Gold" }, { "recordId": 4, "fieldName": "Name", "oldValue": "", "newValue": "Basic" } ]""");

            var host = Render<CascadingBlazoredModal>();
            _ = host.InvokeAsync(() => Services.GetRequiredService<IAuditSvc>().ShowEntityAudits("Plan", 4, "Plan"));

            host.WaitForAssertion(() => Assert.Contains("Plan Viewed", host.Markup));
            Assert.Contains("Plan Audits", host.Markup);
            Assert.DoesNotContain(Sent, s => s.Path.EndsWith("/data"));

            host.FindAll("button[role=tab]").Single(b => b.TextContent == "Data Audits").Click();
            host.WaitForAssertion(() => Assert.Contains("Gold", host.Markup));
            Assert.Contains("Basic", host.Markup);
        }
    }
}
