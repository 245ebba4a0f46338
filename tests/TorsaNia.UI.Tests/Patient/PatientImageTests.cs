/*
 * Lists a patient's images, opens one with its View link, writes a review note into the editable
 * text area, and checks that the PUT to patientimage carries it under reviewNote. The image editor
 * needs local storage, a blob service and a stubbed blob.js module before it can render, so those
 * are set up first.
 */
using Blazored.LocalStorage;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using SoloX.BlazorJsBlob;
using TorsaNia.UI.Pages.Patient.Images;
using Xunit;

namespace TorsaNia.UI.Tests.Patient;

/// <summary>Patient images: the patient's images from the Web API; one's review note edited in the image editor and saved.</summary>
public class PatientImageTests : PatientScreenTestContext
{
    [Fact]
    public void ListsTheImagesAndSavesAnEditedOne()
    {
        // Program.cs adds these beside ServiceRegistration.
        Services.AddBlazoredLocalStorage();
        // The blob service is built from a separate service collection that holds only the bUnit
        // JS runtime, and the resolved IBlobService is then registered as a singleton in the
        // test's own services.
        Services.AddSingleton(new ServiceCollection().AddSingleton(JSInterop.JSRuntime).AddBlob()
            .BuildServiceProvider().GetRequiredService<IBlobService>());
        // createObjectUrl on the blob module is stubbed to return a fixed URL for any arguments,
        // so the editor's JS call completes.
        JSInterop.SetupModule("./_content/SoloX.BlazorJsBlob/blob.js").Setup<string>("createObjectUrl", _ => true).SetResult("blob:image");
        Api.Answer("pref/", """{ "patientImageAdd": true, "patientImageEdit": true, "patientImageDelete": true, "patientImageView": true }""");
        Api.Answer("lookup", "[]");
        Api.Answer("TaskTag", "[]");
        Api.Answer("PatientImageView", """
            [ { "patientImageId": 51, "patientId": 5, "assigned": "Encounter", "assignmentDetails": "Knee X-ray report", "imageTypeName": "Radiology", "canEdit": true } ]
            """);
        Api.Answer("patientimage/ImageTypes", "[]");
        Api.Answer("patientimage/image/51", "");
        Api.Answer("patientimage", """{ "patientImageId": 51, "patientId": 5, "description": "Knee X-ray report" }""");

        var page = RenderInModalHost<PatientWPImageList>(("PatientId", 5));
        page.WaitForAssertion(() => Assert.Contains("Knee X-ray report", page.Markup));

        page.FindAll("a").First(a => a.TextContent.Trim() == "View").Click();
        page.WaitForAssertion(() => Assert.Contains(page.FindAll("textarea"), a => !a.HasAttribute("readonly")));
        // The editor also shows read-only text areas; the first one without readonly is the review
        // note.
        page.FindAll("textarea").First(a => !a.HasAttribute("readonly")).Change("Knee X-ray, no fracture");
        page.FindAll("button").Single(b => b.TextContent.Trim() == "Ok").Click();

        page.WaitForAssertion(() => Assert.Contains("\"reviewNote\":\"Knee X-ray, no fracture\"", SentBody("PUT", "patientimage")));
    }
}
