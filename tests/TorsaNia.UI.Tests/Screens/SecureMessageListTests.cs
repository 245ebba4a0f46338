/*
 * Exercises the secure message screens in a modal host. Each test answers the Web API paths its
 * screen reads and drives either the list's actions menu or the new-message form. It then checks
 * the request recorded in Sent, or the body SentBody returns for a method and path. Each test
 * calls AllowAll before registering its answers.
 */
using Bunit;
using TorsaNia.UI.Pages.SecureMessages;
using TorsaNia.UI.Tests.Patient;
using Xunit;

namespace TorsaNia.UI.Tests.Screens;

/// <summary>Secure messages: the conversations from the Web API; one closed from its actions menu; a new one sent.</summary>
public class SecureMessageListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheConversationsAndClosesOne()
    {
        AllowAll();
        Api.Answer("lookup", "{}");
        Api.Answer("SecureMessageUtil/outofoffice", """{ "enabled": false }""");
        // Answers the owner check for conversation 81 with true, the same id that the listed row
        // and the close path use.
        Api.Answer("MsgConversationView/81/CanDoRestrictedToOwner", """{ "value": true }""");
        Api.Answer("MsgConversationView", """
            [ { "msgConversationId": 81, "subject": "Refill question", "status": 0, "patientId": 5 } ]
            """);
        Api.Answer("MsgConversation/81/close", """{ "msgConversationId": 81, "status": 1 }""");

        var page = RenderInModalHost<MessageList>();
        page.WaitForAssertion(() => Assert.Contains("Refill question", page.Markup));

        page.FindAll("tbody button").Single(b => b.TextContent.Trim() == "Actions").Click();
        // Waits until the Close item has no disabled attribute, so the click does not land on an
        // item the menu has not yet enabled; the line below finds the item again in case the menu
        // rendered anew.
        page.WaitForAssertion(() => Assert.False(page.FindAll("button.dropdown-item").Single(b => b.TextContent.Trim() == "Close").HasAttribute("disabled")));
        page.FindAll("button.dropdown-item").Single(b => b.TextContent.Trim() == "Close").Click();

        page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Method == "POST" && s.Path == "MsgConversation/81/close"));
    }

    [Fact]
    public void SendsANewMessageOfTheChosenType()
    {
        AllowAll();
        Api.Answer("lookup/CurrentUser", """[ { "id": 3, "description": "Admin" } ]""");
        Api.Answer("Snippet", "[]");
        Api.Answer("proxy/meandmyProxies/SecureMessage", """[ { "id": 3, "description": "Admin" } ]""");
        Api.Answer("MsgConversation/templates", "[]");
        Api.Answer("MsgConversation/newconversation", """{ "msgConversationId": 82 }""");

        var page = RenderInModalHost<NewMessage>();
        page.WaitForAssertion(() => Assert.Contains(page.FindAll("option"), o => o.TextContent == "Clinical Message"));
        // First skips any select that lacks the Clinical Message option.
        var type = page.FindAll("select").First(s => s.QuerySelectorAll("option").Any(o => o.TextContent == "Clinical Message"));
        type.Change(type.QuerySelectorAll("option").First(o => o.TextContent == "Clinical Message").GetAttribute("value"));
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Send").Click();

        // The trailing comma pins the value: a body with "conversationType":10, would not match.
        page.WaitForAssertion(() => Assert.Contains("\"conversationType\":1,", SentBody("POST", "MsgConversation/newconversation")));
    }

    [Fact]
    public void SendsABatchMessageToItsOnePatient()
    {
        AllowAll();
        Api.Answer("lookup/CurrentUser", """[ { "id": 3, "description": "Admin" } ]""");
        Api.Answer("Snippet", "[]");
        Api.Answer("proxy/meandmyProxies/SecureMessage", """[ { "id": 3, "description": "Admin" } ]""");
        Api.Answer("MsgConversation/newbatchconversation", "{}");

        var page = RenderInModalHost<NewMessage>(("IsBatchMessage", true), ("PatientIds", new int?[] { 5 }));
        page.WaitForAssertion(() => Assert.Contains("Sending message to 1 recipient(s)", page.Markup));
        Click(page, "Send");

        // The comma again pins the id, so a body holding patientId 50 would fail.
        page.WaitForAssertion(() => Assert.Contains("\"patientId\":5,", SentBody("POST", "MsgConversation/newbatchconversation")));
    }
}
