using Blazored.Modal;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Encounter.Commands.Processors;
using TorsaNia.UI.Pages.Patient.Sport;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Sports injuries: the patient's injuries from the Web API; an injury picked shows its
/// notes, and a note emptied of its text is refused with the form's message, then saved once it
/// has text again; an injury added to an event opens its editor, which asks for the body area;
/// a user who may only view injuries cannot remove one from an encounter.
/// </summary>
public class PatientInjuryListTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheInjuriesAndSavesAnEditedNoteOnlyWithText()
    {
        AllowAll();
        Api.Answer("lookup/Provider/3", """{ "id": 3, "description": "Pat Trainer", "active": true }""");
        Api.Answer("lookup", "[]");
        Api.Answer("PatientInjuryFinderView", """
            [ { "patientInjuryId": 23, "patientInjuryEventId": 17, "patientId": 5, "injuryName": "Sprained ankle", "sportName": "Rowing" } ]
            """);
        Api.Answer("PatientInjuryNoteView/patientInjury/23", """
            [ { "patientInjuryNoteId": 88, "patientInjuryId": 23, "note": "Ice and rest" } ]
            """);
        Api.Answer("PatientInjuryNote", """
            { "patientInjuryNoteId": 88, "patientInjuryId": 23, "noteType": 0, "athleticTrainerId": 3, "note": "Ice and rest" }
            """);

        var page = RenderInModalHost<PatientWPInjuryList>(("PatientId", 5));
        WaitForText(page, "Sprained ankle");

        // The list renders as its data comes in: find and click in one step on the renderer.
        page.InvokeAsync(() => page.FindAll("tbody tr").First(r => r.TextContent.Contains("Sprained ankle")).Click()).Wait();
        page.WaitForAssertion(() => Click(page, "Notes"));
        WaitForText(page, "Ice and rest");
        RowMenu(page, "Ice and rest", "View/Edit");
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        page.Find("textarea").Change("");
        Click(page, "Ok");
        WaitForText(page, "Note is required");
        Assert.DoesNotContain(Sent, s => s.Method == "PUT");

        page.Find("textarea").Change("Ice and rest; back to light training");
        Click(page, "Ok");
        page.WaitForAssertion(() => Assert.Contains("light training", SentBody("PUT", "PatientInjuryNote")));
    }

    [Fact]
    public void AnInjuryAddedToAnEventOpensItsEditor_WhichRefusesItWithoutABodyArea()
    {
        AllowAll();
        Api.Answer("lookup", "[]");
        Api.Answer("PatientInjuryEvent/IsDranelix/17", """{ "value": false }""");
        Api.Answer("PatientInjury/BodyAreaLookups", """[ { "id": 1, "description": "Lower Extremity", "active": true } ]""");
        Api.Answer("PatientInjuryFinderView", """
            [ { "patientInjuryEventId": 17, "patientId": 5, "sportName": "Rowing" } ]
            """);

        var page = RenderInModalHost<PatientWPInjuryList>(("PatientId", 5));
        RowMenu(page, "Rowing", "Add Injury");
        WaitForText(page, "Lower Extremity");
        page.Find("textarea").Change("Twisted at practice");
        Click(page, "Ok");
        WaitForText(page, "Body Area is required");
        Assert.DoesNotContain(Sent, s => s.Method == "POST");
    }

    [Fact]
    public async Task AUserWhoMayOnlyViewInjuries_CannotRemoveOneFromAnEncounter()
    {
        Api.Answer("pref/", """{ "sportInjuryView": true, "sportInjuryEdit": false }""");

        var host = Render<CascadingBlazoredModal>();
        var processor = Services.GetRequiredService<RemoveInjuryProcessor>();
        var done = host.InvokeAsync(() => processor.Process(new EncounterModel { EncounterId = 12, PatientId = 5 }, new RemoveInjuryCommand(40)));

        // Refused before the confirmation is asked: the command ends and nothing is sent.
        Assert.Equal(EncounterCommandResultStatus.Cancelled, (await done.WaitAsync(DefaultWaitTimeout)).Status);
        Assert.DoesNotContain(Sent, s => s.Path.EndsWith("RemoveFromEncounter", StringComparison.OrdinalIgnoreCase));
    }
}
