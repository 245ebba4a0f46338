/*
 * Provides a reason-for-appointment search. Typing into a text box stores the text and passes a
 * search to the debouncer, while submitting the form searches directly. A search runs only when
 * the text has at least three characters. It asks the injected repository for matches through the
 * base class's DoSearch wrapper, and on success it replaces the contents of the results list. The
 * render tree shows those results in a grid whose cells are links, and clicking one raises
 * ReasonSelected with that row's model. A "No Reasons Found" alert appears once a search has
 * finished and the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Blazored.Modal.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Problem
{
    public class ReasonForApptFinder : PhsSearchableComponentBase
    {
        [Inject] private IReasonForAppointmentRepo ReasonForAppointmentRepo { get; set; }
        /// <summary>
        /// Raised with the clicked row's model, and the parent decides what picking a reason means;
        /// the dialog in this document closes itself with it.
        /// </summary>
        [Parameter] public EventCallback<ReasonForAppointmentModel> ReasonSelected { get; set; }

        private string searchText = "";
        /// <summary>
        /// A null text gives a null length, and a null length compares false. With "ab" the length
        /// is 2 and fails, while "abc" passes, so at least three characters are needed.
        /// </summary>
        private bool CanSearch => searchText?.Length > 2;
        private EditContext editContext;
        /// <summary>
        /// The same list instance is cleared and refilled on each successful search, so the grid's
        /// Data keeps pointing at this object.
        /// </summary>
        private List<ReasonForAppointmentModel> results { get; set; } = new List<ReasonForAppointmentModel>();
        private readonly Debouncer debouncer = new Debouncer();
        /// <summary>
        /// Searched and Searching come from the base class. The message needs a finished search and
        /// an empty list, so it stays hidden before the first search and while one is running.
        /// </summary>
        private bool ShowMessage { get => results.Count == 0 && Searched && !Searching; }

        /// <summary>
        /// Sequence numbers are fixed literals per call site so the renderer's diff can match
        /// frames between renders; keep them constant when editing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(0);
            builder.AddComponentParameter(1, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, new Func<Task>(DoSearch)));
            builder.AddComponentParameter(2, "EditContext", editContext);
            // The form's context argument is ignored, and the fragment renders the same search
            // layout every time.
            builder.AddAttribute(3, "ChildContent", (RenderFragment<EditContext>)(formContext => RenderSearchForm));
            builder.CloseComponent();

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "results");
            // With no results the grid is left out entirely rather than rendered empty.
            if (results?.Any() == true)
            {
                builder.OpenComponent<DxGrid>(6);
                builder.AddComponentParameter(7, "Data", results);
                builder.AddComponentParameter(8, "PagerVisible", false);
                builder.AddComponentParameter(9, "CssClass", "mt-2");
                builder.AddComponentParameter(10, "PageSize", 5);
                builder.AddComponentParameter(11, "AllowSelectRowByClick", true);
                builder.AddComponentParameter(12, "AllowSort", false);
                builder.AddAttribute(13, "Columns", (RenderFragment)RenderColumns);
                builder.CloseComponent();
            }
            if (ShowMessage)
            {
                builder.OpenComponent<PhsAlert>(14);
                builder.AddComponentParameter(15, "CssClass", "mt-3");
                builder.AddComponentParameter(16, "Message", "No Reasons Found");
                builder.CloseComponent();
            }
            builder.CloseElement();
        }

        private void RenderSearchForm(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();
            builder.OpenComponent<DxFormLayout>(1);
            builder.AddComponentParameter(2, "CssClass", "row-margin-0");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<DxFormLayoutGroup>(4);
                layout.AddComponentParameter(5, "Caption", "Search");
                layout.AddAttribute(6, "ChildContent", (RenderFragment)(group =>
                {
                    group.OpenComponent<DxFormLayoutItem>(7);
                    group.AddComponentParameter(8, "Caption", "Search");
                    group.AddComponentParameter(9, "ColSpanMd", 8);
                    group.AddAttribute(10, "Template", (RenderFragment<object>)(itemContext => RenderSearchBox));
                    group.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderSearchBox(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsTextBox>(0);
            builder.AddComponentParameter(1, "InputCssClass", "search-input");
            builder.AddComponentParameter(2, "Text", searchText);
            builder.AddComponentParameter(3, "TextExpression", (Expression<Func<string>>)(() => searchText));
            // Two-way binding is done by hand: Text pushes the current value down, TextChanged
            // sends edits back, and TextExpression lets validation identify the field.
            builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, SearchTextChanged));
            // OnInput makes TextChanged fire on each keystroke instead of on blur, and that is
            // what feeds the debouncer.
            builder.AddComponentParameter(5, "BindValueMode", BindValueMode.OnInput);
            builder.CloseComponent();
        }

        private void RenderColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "FieldName", "Description");
            builder.AddComponentParameter(2, "MinWidth", 200);
            builder.AddComponentParameter(3, "Caption", "Reason");
            builder.AddAttribute(4, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
                cell => RenderReasonLink(cell, context.DataItem as ReasonForAppointmentModel)));
            builder.CloseComponent();
        }

        private void RenderReasonLink(RenderTreeBuilder builder, ReasonForAppointmentModel reason)
        {
            builder.OpenComponent<PhsNavLink>(0);
            builder.AddComponentParameter(1, "class", "d-block text-start");
            builder.AddComponentParameter(2, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => ReasonSelected.InvokeAsync(reason))));
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, reason?.Description)));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            editContext = new EditContext(searchText);
            // The class name passed here matches the InputCssClass set on the search box, which
            // ties the two together.
            await SelectByClassName("search-input");
        }

        private void SearchTextChanged(string text)
        {
            searchText = text;
            // The text is recorded first, then the search goes to the debouncer with 500 rather
            // than running straight away. The search reads the field when it runs, so it uses the
            // latest text.
            debouncer.Trigger(() => DoSearch(), 500);
        }

        private async Task DoSearch()
        {
            // Short queries return before the base DoSearch wrapper is called.
            if (!CanSearch) return;
            await DoSearch(async () =>
            {
                var resp = await ReasonForAppointmentRepo.Search(searchText);
                // On a failed response the list is left untouched, so earlier results stay on
                // screen.
                if (resp.Success)
                {
                    results.Clear();
                    resp.Result.ForEach(r =>
                    {
                        results.Add(r);
                    });
                }
            });
        }
    }
}
