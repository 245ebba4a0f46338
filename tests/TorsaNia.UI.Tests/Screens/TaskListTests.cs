using Bunit;
using TorsaNia.UI.Pages.Tasks;
using TorsaNia.UI.Tests.Patient;
using Xunit;

namespace TorsaNia.UI.Tests.Screens;

/// <summary>Job 22, tasks: the task list from the Web API; a task opened in its editor, its log comment written and saved.</summary>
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
        page.FindAll("textarea").First(a => !a.HasAttribute("readonly")).Change("Lab called, results faxed");
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Ok").Click();

        page.WaitForAssertion(() => Assert.Contains("\"logComment\":\"Lab called, results faxed\"", SentBody("PUT", "Task")));
    }
}
