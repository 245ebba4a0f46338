/*
 * Renders the patient's referral screen and the referral diagnosis list inside the modal host from
 * PatientScreenTestContext, with canned Web API replies and every sent request recorded. The first
 * test opens a referral row's View/Edit dialog, changes its note and checks that the saving
 * request carries the new text. The second test checks that a diagnosis row's Move Down item is
 * enabled above the last row and disabled on the last one.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Pages.Patient.Referral;
using TorsaNia.UI.Pages.Referral;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Referrals: the patient's inbound referrals from the Web API; one edited in its dialog and saved.</summary>
public class PatientReferralTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheInboundReferralsAndSavesAnEditedOne()
    {
        // Grants every referral permission, so the grid offers its row actions and the dialog can
        // be edited.
        Api.Answer("pref/", """{ "inboundReferralAdd": true, "inboundReferralEdit": true, "inboundReferralDelete": true, "outboundReferralAdd": true }""");
        Api.Answer("lookup", "{}");
        Api.Answer("ReferralInboundView", """
            [ { "referralInboundId": 41, "patientId": 5, "referralDate": "2026-03-02T00:00:00", "outsideProviderFriendlyName": "Dr. Alvarez", "specialtyText": "Cardiology", "active": true } ]
            """);
        Api.Answer("ReferralInbound", """{ "referralInboundId": 41, "patientId": 5, "referralDate": "2026-03-02T00:00:00", "note": "" }""");
        // Sets the current URI before the page renders, so the page starts with the inbound
        // referrals route current.
        Services.GetRequiredService<Microsoft.AspNetCore.Components.NavigationManager>().NavigateTo("patient/5/referrals/inbound");

        var page = RenderInModalHost<PatientWPReferrals>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Dr. Alvarez", page.Markup));
        Assert.Contains("Cardiology", page.Markup);

        // Single holds because the one listed referral gives the table body exactly one Actions
        // button.
        page.FindAll("tbody button").Single(b => b.TextContent.Trim() == "Actions").Click();
        page.WaitForElements("button.dropdown-item").Single(b => b.TextContent.Trim() == "View/Edit").Click();
        // The editor dialog opens after an awaited load, so the test waits for its textarea before
        // typing.
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll("textarea")));
        page.Find("textarea").Change("Seen, report filed");
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Ok").Click();

        // Excluding GET leaves only the save, because loading the referral also uses a
        // ReferralInbound path; Single also fails if the note was saved twice.
        page.WaitForAssertion(() => Assert.Contains("Seen, report filed", Sent.Single(s => s.Method != "GET" && s.Path.StartsWith("ReferralInbound")).Body));
    }

    [Fact]
    public void OffersMoveDownOnlyAboveTheLastDiagnosisOfAReferralMadeFromAnEncounter()
    {
        // A referral made from an encounter numbers its diagnoses from 0.
        var diagnoses = new List<ReferralDiagnosisModel>
        {
            new() { Sequence = 0, Code = "J01.9", Description = "Acute sinusitis" },
            new() { Sequence = 1, Code = "R51", Description = "Headache" },
            new() { Sequence = 2, Code = "R05", Description = "Cough" },
        };
        var page = RenderInModalHost<ReferralDiagnosisList>(("Diagnoses", diagnoses));

        // Opens the named row's menu and reports whether the named item lacks the disabled
        // attribute. Row() looks the row up again on each call, because a render may replace the
        // elements found earlier.
        bool Enabled(string row, string item)
        {
            AngleSharp.Dom.IElement Row() => page.FindAll("tbody tr").First(r => r.TextContent.Contains(row));
            Row().QuerySelector("button")!.Click();
            page.WaitForAssertion(() => Assert.Contains(Row().QuerySelectorAll("button.dropdown-item"), b => b.TextContent.Trim() == item));
            return !Row().QuerySelectorAll("button.dropdown-item").First(b => b.TextContent.Trim() == item).HasAttribute("disabled");
        }

        // With sequences 0, 1 and 2, Headache (1) sits above the last row, so Move Down is
        // enabled.
        Assert.True(Enabled("Headache", "Move Down"));
        // Cough (2) is the last row, so Move Down is disabled.
        Assert.False(Enabled("Cough", "Move Down"));
    }
}
