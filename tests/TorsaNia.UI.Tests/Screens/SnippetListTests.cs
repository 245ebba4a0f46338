/*
 * Lists the user's snippets and deletes one from its row menu. ScreenTestContext's dialog service
 * answers the confirmation Yes, and Api.Asked holds each path requested.
 */
using Bunit;
using TorsaNia.UI.Pages.Snippets;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>Snippets: the user's snippets from the Web API, one deleted from its menu once confirmed.</summary>
    public class SnippetListTests : ScreenTestContext
    {
        [Fact]
        public void ListsTheSnippetsAndDeletesOneFromItsMenu()
        {
            Api.Answer("currentuser", """{ "id": 3, "userName": "admin" }""");
            Api.Answer("pref/GetMany/", """{ "snippetAdd": true, "snippetDelete": true, "defaultSnippetFoldersToOpen": true }""");
            Api.Answer("Snippet/11", "{}");
            Api.Answer("Snippet", """
                [ { "snippetId": 11, "name": "Greeting", "snippetText": "Hello there", "category": "General" },
                  { "snippetId": 12, "name": "Closing", "snippetText": "See you soon", "category": "General", "institutional": true } ]
                """);

            var list = Render<SnippetList>();
            list.WaitForAssertion(() => Assert.Contains("Greeting - Hello there", list.Markup));
            // Closing is institutional, which the list marks with (I) after its name.
            Assert.Contains("Closing (I) - See you soon", list.Markup);

            var row = list.FindAll("tbody tr").Single(r => r.TextContent.Contains("Greeting"));
            row.QuerySelector("[aria-label=menu-button]").Click();
            // There is no wait here: the context menu is expected to be present as soon as the
            // menu button is clicked.
            list.FindAll(".dxbl-context-menu button").Single(b => b.TextContent.Trim() == "Delete").Click();

            // Snippet/11 is the delete request for the Greeting row's id.
            list.WaitForAssertion(() => Assert.Contains("Snippet/11", Api.Asked));
            // The list is asked for again after the delete.
            Assert.Equal(2, Api.Asked.Count(p => p.StartsWith("Snippet") && p != "Snippet/11"));
        }
    }
}
