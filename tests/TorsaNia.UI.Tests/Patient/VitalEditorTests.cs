using Blazored.Modal;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Encounter.Commands.Processors;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>
/// Vitals in an encounter: the encounter's Edit Vital command loads the vital from the Web
/// API into the vitals editor, which colours a reading past the Web API's range, and Ok sends the
/// changed reading with the encounter note.
/// </summary>
public class VitalEditorTests : PatientScreenTestContext
{
    [Fact]
    public async Task EditsAVitalOfTheEncounterAndSavesIt()
    {
        Api.Answer("pref/GetMany/NormalColor", """
            { "normalColor": -16777216, "abnormalLowColor": -16776961, "abnormalHighColor": -5631710 }
            """);
        Api.Answer("pref/", """{ "vitalEdit": true }""");
        Api.Answer("VitalRange", """{ "pulseMin": 60, "pulseMax": 100 }""");
        Api.Answer("Vital/81", """{ "vitalId": 81, "pulse": 120, "note": "After the run" }""");
        Api.Answer("Vital", """{ "encounterId": 12, "patientId": 5 }""");
        Api.Answer("Patient/5", """{ "patientId": 5, "lastName": "Lindqvist" }""");

        var host = Render<CascadingBlazoredModal>();
        var encounter = new EncounterModel { EncounterId = 12, PatientId = 5, EncounterNoteId = 44, EncounterNoteRowVersion = "AAA=" };
        var processor = Services.GetRequiredService<EditVitalProcessor>();
        var done = host.InvokeAsync(() => processor.Process(encounter, new EditVitalCommand(81)));

        // The pulse of 120 is past the range's 100: shown in the abnormal-high colour (#AA1122).
        host.WaitForAssertion(() => Assert.Contains("." + Field(host, "Pulse").ClassList.First(c => c.StartsWith("spin-edit-")) + " {\r\n        color: #AA1122", host.Markup));
        Assert.Contains("After the run", host.Markup);

        host.WaitForAssertion(() => Assert.False(Field(host, "Pulse").HasAttribute("readonly")));
        Type(Field(host, "Pulse"), "88");
        host.WaitForAssertion(() => host.FindAll("button").First(b => b.TextContent.Trim() == "Ok" && !b.HasAttribute("disabled")).Click());
        // Saved, the dialog closes and the command ends.
        host.WaitForAssertion(() => Assert.DoesNotContain("Supine Systolic", host.Markup));
        await done;
        var body = SentBody("PUT", "Vital");
        Assert.Contains("\"pulse\":88", body.Replace(" ", ""), StringComparison.OrdinalIgnoreCase);
        Assert.Contains("44", body);
    }
}
