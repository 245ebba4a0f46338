/*
 * Runs the private-note list inside a modal host so the note editor dialog can render there, with
 * the patient id passed down as a cascading int named PatientId. The first test follows a note
 * from the list through its Actions menu into the editor, changes the text, and checks the PUT
 * sent, the dialog closing and the list being read again. EditScreenTestContext keeps each request
 * in Sent and answers the PUT from Saved. The second test reaches the same list through the
 * encounter's side tools.
 */
using Blazored.Modal;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Pages.Patient.Encounter;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Patient.Encounter.PrivateNote;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// Private notes: a patient's notes from the Web API; one opened from its Actions menu
    /// is edited in the note editor and saved back, and the list is asked for again.
    /// </summary>
    public class PrivateNoteTests : EditScreenTestContext
    {
        [Fact]
        public void EditsAPatientsNoteInItsEditor()
        {
            // The real dialog service replaces ConfirmingDialogs because the editor opens as a
            // modal rather than a confirmation. The last registration is the one resolved.
            Services.AddScoped<IDialogSvc, DialogSvc>();
            // Code/ServiceRegistration still has this line commented "(not yet compiling)".
            Services.AddScoped<FinderDialogSvc>();
            Api.Answer("pref/GetMany/EnableEncounterPrivateNotes", """{ "enableEncounterPrivateNotes": true }""");
            Api.Answer("currentuser", """{ "dravivelUserId": 3, "userName": "admin" }""");
            // The path carries the cascaded patient id 5.
            Api.Answer("PrivateNoteView/patient/5", """
                [ { "privateNoteId": 31, "patientId": 5, "noteType": "Progress", "division": "North", "note": "Calm today" } ]
                """);
            Api.Answer("PrivateNote/31", """{ "privateNoteId": 31, "patientId": 5, "divisionId": 1, "privateNoteTypeId": 2, "note": "Calm today" }""");
            // The 3 in this path is the dravivelUserId from the currentuser answer above.
            Api.Answer("Division/ForProvider/3", """[ { "divisionId": 1, "name": "North", "active": true } ]""");
            Api.Answer("lookup/PrivateNoteType/fullmodel", """[ { "privateNoteTypeId": 2, "name": "Progress", "active": true } ]""");
            // Saved answers this PUT by exact method and path, ahead of Api, and the Recorder
            // still adds the request to Sent before looking it up.
            Saved[("PUT", "PrivateNote")] = """{ "privateNoteId": 31, "patientId": 5, "divisionId": 1, "privateNoteTypeId": 2, "note": "Calmer today" }""";

            var page = Render<CascadingBlazoredModal>(p => p.AddChildContent<CascadingValue<int>>(c => c
                .Add(v => v.Name, "PatientId").Add(v => v.Value, 5)
                .AddChildContent<PrivateNoteList>()));
            page.WaitForAssertion(() => Assert.Contains("Progress", page.Find("tbody").TextContent));
            page.WaitForAssertion(() => Assert.Contains("North", page.Find("tbody").TextContent));

            // The row's button opens its context menu, and View/Edit is then waited for until the
            // menu renders.
            page.Find("tbody button").Click();
            page.WaitForElements(".dxbl-context-menu button").Single(b => b.TextContent.Trim() == "View/Edit").Click();
            // The textarea shows the note loaded from PrivateNote/31, and the type name Progress
            // in the dialog comes from the PrivateNoteType lookup.
            page.WaitForAssertion(() => Assert.Equal("Calm today", page.Find(".blazored-modal-container textarea").GetAttribute("value")));
            page.WaitForAssertion(() => Assert.Contains("Progress", page.Find(".blazored-modal-container").InnerHtml));

            page.Find(".blazored-modal-container textarea").Change("Calmer today");
            page.FindAll(".blazored-modal-container button").Single(b => b.TextContent.Trim() == "Ok").Click();

            // The body must carry the new text and the loaded note's privateNoteTypeId 2, so the
            // type survives the edit.
            page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Method == "PUT" && s.Path == "PrivateNote"
                && s.Body.Contains("\"Calmer today\"") && s.Body.Contains("\"privateNoteTypeId\":2")));
            page.WaitForAssertion(() => Assert.Empty(page.FindAll(".blazored-modal-container")));
            // Two reads of the list are expected: the first load and the reload after the save.
            page.WaitForAssertion(() => Assert.Equal(2, Sent.Count(s => s.Path == "PrivateNoteView/patient/5")));
        }

        [Fact]
        public void TheEncountersSideToolsOfferThePatientsNotes()
        {
            Services.AddScoped<IDialogSvc, DialogSvc>();
            Services.AddScoped<FinderDialogSvc>();
            Api.Answer("pref/GetMany/EnableEncounterPrivateNotes", """{ "enableEncounterPrivateNotes": true }""");
            Api.Answer("pref/GetMany", "{}");
            Api.Answer("currentuser", """{ "dravivelUserId": 3, "userName": "admin" }""");
            Api.Answer("PrivateNoteView/patient/5", """[ { "privateNoteId": 31, "patientId": 5, "noteType": "Progress", "division": "North", "note": "Calm today" } ]""");

            // EncounterSideTools gets an IEncounterSvc built from NoEncounterYet, so the side
            // tools render with no encounter loaded.
            var page = Render<CascadingBlazoredModal>(p => p.AddChildContent<CascadingValue<IEncounterSvc>>(e => e
                .Add(v => v.Value, DispatchProxy.Create<IEncounterSvc, NoEncounterYet>())
                .AddChildContent<CascadingValue<int>>(c => c.Add(v => v.Name, "PatientId").Add(v => v.Value, 5).AddChildContent<EncounterSideTools>())));
            page.FindAll("button, a").First(b => b.TextContent.Trim() == "Private Notes").Click();

            page.WaitForAssertion(() => Assert.Contains("Progress", page.Find("tbody").TextContent));
        }

        /// <summary>An encounter service whose encounter is still loading.</summary>
        public class NoEncounterYet : DispatchProxy
        {
            /// <summary>
            /// Only a method whose return type is exactly Task gets a completed task. Every other
            /// member, including one returning Task&lt;T&gt;, gets null.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }
}
