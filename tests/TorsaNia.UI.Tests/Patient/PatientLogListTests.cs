using Bunit;
using TorsaNia.UI.Pages.Patient.Log;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Patient log: the patient's log entries from the Web API; an entry emptied of its text is
/// refused with the form's message, then saved once it has text again.
/// </summary>
public class PatientLogListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheLogAndSavesAnEditOnlyWithText()
    {
        AllowAll();
        Api.Answer("lookup", "[]");
        Api.Answer("PatientLogFinderView/GetForPatient/5", """
            [ { "patientLogId": 91, "patientId": 5, "logType": 0, "tag": "Phone call", "log": "Called about forms" } ]
            """);
        Api.Answer("PatientLog", """{ "patientLogId": 91, "patientId": 5, "logType": 0, "log": "Called about forms" }""");

        var page = RenderInModalHost<PatientWPLogList>(("PatientId", 5));
        WaitForText(page, "Phone call");

        RowMenu(page, "Phone call", "View/Edit");
        // The editor's text box comes after the list's read-only view of the selected entry.
        page.WaitForAssertion(() => Assert.Equal(2, page.FindAll("textarea").Count));
        page.FindAll("textarea").Last().Change("");
        Click(page, "Ok");
        WaitForText(page, "Log is required");
        Assert.DoesNotContain(Sent, s => s.Method == "PUT");

        page.FindAll("textarea").Last().Change("Called about forms; sent them again");
        Click(page, "Ok");
        page.WaitForAssertion(() => Assert.Contains("sent them again", SentBody("PUT", "PatientLog")));
    }
}
