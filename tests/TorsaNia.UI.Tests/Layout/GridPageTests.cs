using Bunit;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Shared.Dialogs;
using Xunit;

namespace TorsaNia.UI.Tests.Layout
{
    /// <summary>
    /// A grid over the DevExpress stand-in: the lookup list dialog shows, one row each, the items
    /// the lookup repository loads from the Web API.
    /// </summary>
    public class GridPageTests : UiTestContext
    {
        [Fact]
        public void TheLookupListShowsTheRowsTheRepositoryLoads()
        {
            Api.Answer("lookup/Country", """
                [ { "id": 1, "description": "Canada", "active": true },
                  { "id": 2, "description": "Mexico", "active": true } ]
                """);

            var list = Render<LookupListSelectDlg>(p => p.Add(d => d.LookupName, LookupName.Country));

            list.WaitForAssertion(() => Assert.Equal(2, list.FindAll("tbody tr").Count));
            Assert.Equal(new[] { "Canada", "Mexico" }, list.FindAll("tbody tr").Select(r => r.TextContent.Trim()));
            Assert.Contains(Api.Asked, p => p.StartsWith("lookup/Country", StringComparison.Ordinal));
        }
    }
}
