/*
 * Drives the task list inside a modal host through three cases. In the first, a task opened from
 * its Open link has its log comment written and saved. In the second, a task set to Complete
 * raises its optional follow-up, which is left out before finishing. In the third, an emptied
 * Status disables Search until Clear All fills it again. The tasks, the task record, its
 * follow-ups and its tags come from canned Web API answers, and the saved body is read back from
 * the request sent.
 */
using Bunit;
using TorsaNia.UI.Pages.Tasks;
using TorsaNia.UI.Tests.Patient;
using Xunit;

namespace TorsaNia.UI.Tests.Screens;

/// <summary>Tasks: the task list from the Web API; a task opened in its editor, its log comment written and saved; a task completed with an optional follow-up left out.</summary>
public class TaskListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheTasksAndSavesAnEditedNote()
    {
        Api.Answer("pref/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("lookup", "{}");
        Api.Answer("TaskFinderView/search", """
            [ { "taskId": 71, "taskType": 2, "description": "Call the lab back", "currentUserCanAccess": true, "canDelete": true } ]
            """);
        // Validation is answered as valid and the follow-up and tag lists as empty, unlike the
        // second test, where a follow-up step appears.
        Api.Answer("task/validatetask", """{ "isValid": true }""");
        Api.Answer("task/followuptasks/71", "[]");
        Api.Answer("tasktag", "[]");
        Api.Answer("task/71", """
            { "taskId": 71, "taskType": 2, "status": 1, "criticality": 2, "description": "Call the lab back", "logComment": "", "taskAssignees": [] }
            """);
        Api.Answer("task", """{ "taskId": 71, "taskType": 2, "status": 1, "taskAssignees": [] }""");

        var page = RenderInModalHost<TaskList>();
        page.WaitForAssertion(() => Assert.Contains("Call the lab back", page.Markup));

        page.FindAll("a").First(a => a.TextContent.Trim() == "Open").Click();
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        // The first textarea that is not read-only takes the log comment.
        page.FindAll("textarea").First(a => !a.HasAttribute("readonly")).Change("Lab called, results faxed");
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Ok").Click();

        // The PUT body must hold the typed text as logComment.
        page.WaitForAssertion(() => Assert.Contains("\"logComment\":\"Lab called, results faxed\"", SentBody("PUT", "Task")));
    }
    [Fact]
    public void CompletesATaskAndLeavesOutItsOptionalFollowup()
    {
        Api.Answer("pref/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("lookup", "{}");
        Api.Answer("TaskFinderView/search", """
            [ { "taskId": 71, "taskType": 2, "description": "Call the lab back", "currentUserCanAccess": true } ]
            """);
        Api.Answer("task/validatetask", """{ "isValid": true }""");
        // This is one follow-up with required false, for tag 9, which the tasktag answer names
        // Send Letter. Completing the task brings it up as optional.
        Api.Answer("task/followuptasks/71", """
            [ { "taskType": 2, "taskTagId": 9, "parentTaskId": 71, "status": 0, "required": false, "taskAssignees": [] } ]
            """);
        Api.Answer("account/pinregistered", """{ "value": false }""");
        Api.Answer("tasktag/followup", "[]");
        Api.Answer("tasktag", """[ { "taskTagId": 9, "taskType": 2, "tag": "Send Letter", "requiresSignOff": false } ]""");
        Api.Answer("task/71", """{ "taskId": 71, "uniqueNumber": 71, "taskType": 2, "status": 0, "description": "Call the lab back", "taskAssignees": [] }""");
        Api.Answer("task", """{ "taskId": 71, "taskType": 2, "status": 3, "taskAssignees": [] }""");

        var page = RenderInModalHost<TaskList>();
        page.WaitForAssertion(() => Assert.Contains("Call the lab back", page.Markup));
        page.FindAll("a").First(a => a.TextContent.Trim() == "Open").Click();
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        var status = Field(page, "Status");
        // The select is changed by the value of the option whose text is Complete, not by that
        // text.
        status.Change(status.QuerySelectorAll("option").First(o => o.TextContent == "Complete").GetAttribute("value"));
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Ok").Click();

        WaitForText(page, "The creation of this Task is optional.");
        // Ticking do-not-create leaves the follow-up out, so the body then carries doNotCreate
        // true.
        page.Find(".followup-do-not-create input").Change(true);
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Finish").Click();

        page.WaitForAssertion(() => Assert.Contains("\"doNotCreate\":true", SentBody("PUT", "Task")));
    }
    [Fact]
    public void ClearAllLetsTheSearchRunAgainAfterTheStatusWasEmptied()
    {
        Api.Answer("pref/", """{ "canView": true, "canEdit": true }""");
        Api.Answer("lookup", "{}");
        Api.Answer("TaskFinderView/search", """
            [ { "taskId": 71, "taskType": 2, "description": "Call the lab back", "currentUserCanAccess": true } ]
            """);

        var page = RenderInModalHost<TaskList>();
        page.WaitForAssertion(() => Assert.Contains("Call the lab back", page.Markup));
        // Search counts as enabled while its button has no disabled attribute.
        bool SearchEnabled() => !page.FindAll("button").First(b => b.TextContent.Trim() == "Search").HasAttribute("disabled");

        // An empty Status is not a search.
        Field(page, "Status").Change("");
        page.WaitForAssertion(() => Assert.False(SearchEnabled()));

        // Clear All puts the default Status back, so the search can run again.
        Click(page, "Clear All");
        page.WaitForAssertion(() => Assert.True(SearchEnabled()));
    }
}
