using Bunit;
using TorsaNia.UI.Pages.SecureMessages;
using TorsaNia.UI.Tests.Patient;
using Xunit;

namespace TorsaNia.UI.Tests.Screens;

/// <summary>Job 21, secure messages: the conversations from the Web API; one closed from its actions menu.</summary>
public class SecureMessageListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheConversationsAndClosesOne()
    {
        AllowAll();
        Api.Answer("lookup", "{}");
        Api.Answer("SecureMessageUtil/outofoffice", """{ "enabled": false }""");
        Api.Answer("MsgConversationView/81/CanDoRestrictedToOwner", """{ "value": true }""");
        Api.Answer("MsgConversationView", """
            [ { "msgConversationId": 81, "subject": "Refill question", "status": 0, "patientId": 5 } ]
            """);
        Api.Answer("MsgConversation/81/close", """{ "msgConversationId": 81, "status": 1 }""");

        var page = RenderInModalHost<MessageList>();
        page.WaitForAssertion(() => Assert.Contains("Refill question", page.Markup));

        page.FindAll("tbody button").Single(b => b.TextContent.Trim() == "Actions").Click();
        page.WaitForAssertion(() => Assert.False(page.FindAll("button.dropdown-item").Single(b => b.TextContent.Trim() == "Close").HasAttribute("disabled")));
        page.FindAll("button.dropdown-item").Single(b => b.TextContent.Trim() == "Close").Click();

        page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Method == "POST" && s.Path == "MsgConversation/81/close"));
    }
}
