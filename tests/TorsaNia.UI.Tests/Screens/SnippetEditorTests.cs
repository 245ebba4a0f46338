/*
 * Covers two paths through snippets. The first renders SnippetList as the child of a modal host,
 * opens a snippet's View dialog and edits its text. It then checks the PUT, the dialog closing and
 * the list's reload. The second drives SnippetSvc directly with key presses and checks the phrase
 * and filtered list it keeps. Saved answers the PUT, and Sent keeps each request with its query.
 */
using Blazored.Modal;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Snippets;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>Snippets: a snippet opened from the list is edited in its dialog and saved to the Web API.</summary>
    public class SnippetEditorTests : EditScreenTestContext
    {
        [Fact]
        public void SavesASnippetEditedInItsDialog()
        {
            // The real dialog service lets View open the editor dialog; ConfirmingDialogs throws
            // on anything but a confirmation.
            Services.AddScoped<IDialogSvc, DialogSvc>();
            Api.Answer("lookup/CurrentUser", """[ { "id": 3, "description": "admin" } ]""");
            Api.Answer("pref/GetMany/SnippetAdd", """{ "defaultSnippetFoldersToOpen": true }""");
            Api.Answer("pref/GetMany/SnippetEdit", """{ "snippetEdit": true }""");
            Api.Answer("lookup/Division", "[]");
            Api.Answer("Snippet/11", """{ "snippetId": 11, "name": "Greeting", "snippetText": "Hello there", "category": "General" }""");
            Api.Answer("Snippet", """[ { "snippetId": 11, "name": "Greeting", "snippetText": "Hello there", "category": "General" } ]""");
            Saved[("PUT", "Snippet")] = """{ "snippetId": 11, "name": "Greeting", "snippetText": "Hello, welcome", "category": "General" }""";

            var page = Render(b =>
            {
                b.OpenComponent<CascadingBlazoredModal>(0);
                // SnippetList is the modal host's ChildContent, so the dialogs it opens render
                // inside the markup under test.
                b.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(c => { c.OpenComponent<SnippetList>(2); c.CloseComponent(); }));
                b.CloseComponent();
            });
            page.WaitForAssertion(() => Assert.Contains("Greeting - Hello there", page.Markup));
            page.Find("tbody tr [aria-label=menu-button]").Click();
            // The pick is inside the wait, so the context menu can finish rendering before View is
            // clicked.
            page.WaitForAssertion(() => page.FindAll(".dxbl-context-menu button").Single(b => b.TextContent.Trim() == "View").Click());

            page.WaitForAssertion(() => Assert.Contains("Hello there", page.Find(".blazored-modal-container textarea").GetAttribute("value")));
            page.Find(".blazored-modal-container textarea").Change("Hello, welcome");
            page.FindAll(".blazored-modal-container button").Single(b => b.TextContent.Trim() == "Ok").Click();

            page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Method == "PUT" && s.Path == "Snippet" && s.Body.Contains("\"Hello, welcome\"")));
            // The dialog closes and the list is asked for again.
            page.WaitForAssertion(() => Assert.Empty(page.FindAll(".blazored-modal-container")));
            // Two GETs with a query: the first load and the reload after the save. Snippet/11 has
            // no question mark, so reading the record is not counted.
            page.WaitForAssertion(() => Assert.Equal(2, Sent.Count(s => s.Method == "GET" && s.Path.StartsWith("Snippet?"))));
        }

        [Fact]
        public async Task ListsTheSnippetsForAPhraseTypedWithShift()
        {
            Api.Answer("Snippet", """[ { "snippetId": 11, "name": "BP normal", "snippetText": "Blood pressure normal", "category": "General" } ]""");
            var snippets = Services.GetRequiredService<TorsaNia.UI.Code.Snippet.SnippetSvc>();
            // Loads the encounter snippets from the Snippet answer before any key press is sent.
            await snippets.Initialize(TorsaNia.UI.Code.Data.SnippetType.Encounter);

            // ".B" in a note: the capital B comes after a Shift key press.
            foreach (var key in new[] { ".", "Shift", "B" })
                await snippets.KeyPress(new Microsoft.AspNetCore.Components.Web.KeyboardEventArgs { Key = key }, true);

            // The Shift press adds nothing to the phrase, which stays B, and BP normal is the only
            // snippet left in the filtered list.
            Assert.True(snippets.ShowWindow);
            Assert.Equal("B", snippets.Phrase);
            Assert.Equal("BP normal", Assert.Single(snippets.FilteredSnippets).Name);
        }
    }
}
