/*
 * Drives the admin lookup screens with recorded Web API answers: each test registers answers by
 * path, renders a lookup component, and then checks its markup, the requests the base context
 * keeps in Sent, or the messages it keeps in Messages. The State test edits a row and saves it
 * twice, first with an empty name and then with a filled one. The other tests check an enum
 * column's filter, a finder whose id changes, and an appointment type editor switched from a saved
 * type to a new one.
 */
using Bunit;
using DevExpress.Blazor;
using TorsaNia.UI.Pages.Admin.Lookups;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// Lookups: /admin/lookups/State lists the states from the Web API; an edited state
    /// is saved back, and one whose name is emptied is refused with the form's message.
    /// </summary>
    public class LookupListTests : EditScreenTestContext
    {
        [Fact]
        public async Task EditsAStateAndRefusesAnEmptyName()
        {
            Api.Answer("pref/GetMany/LookupEditorView", """{ "lookupEditorView": true }""");
            Api.Answer("pref/ForEntity/State", """{ "canView": true, "canEdit": true, "canAdd": true, "canDelete": true }""");
            Api.Answer("lookup/State/fullmodel", """[ { "stateId": 4, "name": "Oregon", "abbreviation": "OR", "active": true } ]""");
            // The answer the PUT to lookup/State gets in the second save; the rows come from the
            // fullmodel answer above.
            Api.Answer("lookup/State", """{ "stateId": 4, "name": "Oregon State", "abbreviation": "OR", "active": true }""");

            var page = Render<LookupList>(p => p.Add(l => l.LookupName, "State"));
            page.WaitForAssertion(() => Assert.Contains("Oregon", page.Find("tbody").TextContent));
            page.FindAll("tbody a").Single(a => a.TextContent == "Edit").Click();

            // Kept as a function so each use looks up the Name input again, because an element
            // found earlier may no longer be in the markup after the form renders again; Single
            // throws unless exactly one layout item carries the Name label.
            var name = () => page.FindAll(".dxbl-fl-item").Single(i => i.QuerySelector("label")?.TextContent == "Name").QuerySelector("input");
            // Waits for the edit form to open, since name() throws until its Name item is
            // rendered.
            page.WaitForAssertion(() => name());
            name().Change("");
            // The Save button submits the grid's edit form, which has the grid save.
            var grid = page.FindComponent<DxGrid>().Instance;
            // Run through InvokeAsync so the save happens on the renderer's dispatcher, as a
            // click's handler would.
            await page.InvokeAsync(grid.SaveChangesAsync);
            Assert.Contains("Name is required", page.Markup);
            // Validation stops the save before any request, so Sent holds only the reads made so
            // far.
            Assert.DoesNotContain(Sent, s => s.Method == "PUT");

            name().Change("Oregon State");
            await page.InvokeAsync(grid.SaveChangesAsync);
            page.WaitForAssertion(() => Assert.Contains(Sent, s => s.Method == "PUT" && s.Path == "lookup/State" && s.Body.Contains("\"Oregon State\"")));
            // Single also shows that the refused save put no message through the message service.
            page.WaitForAssertion(() => Assert.Equal("Lookup Saved.", Messages.All.Single().Text));
        }

        [Fact]
        public void ListsALookupWithAnEnumColumn()
        {
            Api.Answer("pref/GetMany/LookupEditorView", """{ "lookupEditorView": true }""");
            Api.Answer("pref/ForEntity/PatientLogTag", """{ "canView": true, "canEdit": true, "canAdd": true, "canDelete": true }""");
            Api.Answer("lookup/PatientLogTag/fullmodel", """[ { "patientLogTagId": 1, "tag": "Phone Call", "logType": 0, "active": true } ]""");

            var page = Render<LookupList>(p => p.Add(l => l.LookupName, "PatientLogTag"));
            page.WaitForAssertion(() => Assert.Contains("Phone Call", page.Find("tbody").TextContent));
            // The enum column (Log Type) filters through its combo with an empty choice.
            Assert.NotEmpty(page.Find(".dxbl-grid-filter-row").Children[2].Children);
        }

        [Fact]
        public void ShowsTheClaimFormOfTheIdItIsGivenNext()
        {
            Api.Answer("lookup/CMSClaimSetup/5/", """{ "cmsClaimSetupId": 5, "name": "CMS 1500" }""");
            Api.Answer("lookup/CMSClaimSetup/6/", """{ "cmsClaimSetupId": 6, "name": "CMS 1450" }""");

            // The plan editor passes the next plan's claim form to the same finder.
            var finder = Render<CMSClaimFinderControl>(p => p.Add(c => c.CMSClaimId, 5));
            finder.WaitForAssertion(() => Assert.Equal("CMS 1500", finder.Find("input").GetAttribute("value")));
            // Gives the same instance a new parameter, so the finder has to load again when the id
            // changes and not only on its first render.
            finder.Render(p => p.Add(c => c.CMSClaimId, 6));

            finder.WaitForAssertion(() => Assert.Equal("CMS 1450", finder.Find("input").GetAttribute("value")));
        }

        [Fact]
        public void ApptTypeEditorSwitchedToANewTypeShowsNoOtherTypesDivisionRecords()
        {
            Api.Answer("pref/", "{}");
            Api.Answer("lookup/GetMany", "{}");
            Api.Answer("lookup/AppointmentType/7/fullmodel", """{ "appointmentTypeId": 7, "name": "Follow Up", "active": true }""");
            Api.Answer("AppointmentType/ApptTypeDivisions/7", """[ { "apptTypeDivisionId": 30, "appointmentTypeId": 7, "divisionId": 1, "divisionName": "Main", "chartTemplateId": 2 } ]""");
            Api.Answer("AppointmentType/ApptTypeDivisions/", """[ { "divisionId": 1, "divisionName": "Main" } ]""");
            // Casts the grid's Data to the list of division rows; the cast throws if the editor
            // hands the grid another collection type.
            var rows = (IRenderedComponent<ApptTypeEditor> e) => (List<TorsaNia.UI.Code.Data.Appointment.ApptTypeDivisionModel>)e.FindComponent<DxGrid>().Instance.Data;

            var editor = Render<ApptTypeEditor>(p => p.Add(e => e.UniqueId, 7));
            editor.WaitForAssertion(() => Assert.Equal(30, rows(editor).Single().ApptTypeDivisionId));
            // A null UniqueId is the new-type case; the same editor instance gets it, so rows
            // loaded for type 7 must not carry over.
            editor.Render(p => p.Add(e => e.UniqueId, (int?)null));

            // The new type's rows have no division records: a template set there saves no other type's record.
            editor.WaitForAssertion(() => Assert.Null(rows(editor).Single().ApptTypeDivisionId));
        }
    }
}
