/*
 * Renders the docked pages held by the docking service as a tab strip plus one content panel per
 * page, and handles selecting and closing those tabs. Tab headers and content panels are both
 * built from DockSvc.DockedPages in list order, and a page counts as active when its HashCode
 * matches the page at DockSvc.SelectedTab. When the service raises DockedPageAdded, the new page
 * gets a RemovePageAction callback in its Parameters and becomes the selected tab. Closing goes
 * through RemovePage, which may ask for confirmation for a page with unsaved changes before it
 * moves SelectedTab and asks the service to drop the page.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using System.Threading.Tasks;

namespace TorsaNia.UI.Shared
{
    // This component is only used in the MainLayout, but is put here as it has to reference files and classes that are higher up in the folder structure
    public class DockingWindow : CyvirenComponentBase, IDisposable
    {
        [Inject]
        private Code.Dialogs.IDialogSvc DlgSvc { get; set; }

        [Inject]
        private Code.Docking.DockingSvc DockSvc { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Nothing renders without docked pages, so DockedPages[SelectedTab] below is only read
            // when at least one page exists; SelectedTab must still be a valid index into the
            // list.
            if (DockSvc != null && DockSvc.DockedPages.Any())
            {
                __builder.OpenElement(0, "div");
                __builder.AddAttribute(1, "class", "tab-grid-container h-100");
                __builder.AddAttribute(2, "b-6sf12221wn");
                __builder.OpenElement(3, "div");
                __builder.AddAttribute(4, "class", "dock-tabs");
                __builder.AddAttribute(5, "b-6sf12221wn");
                __builder.OpenComponent<DevExpress.Blazor.DxTabs>(6);
                __builder.AddComponentParameter(7, "ActiveTabIndex", DockSvc.SelectedTab);
                __builder.AddAttribute(8, "ChildContent", (RenderFragment)(__builder2 =>
                {
                    foreach (var comp in DockSvc.DockedPages)
                    {
                        // Pages are matched by HashCode rather than by reference, both here and in
                        // every lookup below.
                        bool isActive = DockSvc.DockedPages[DockSvc.SelectedTab].HashCode == comp.HashCode;

                        __builder2.OpenComponent<DevExpress.Blazor.DxTab>(9);
                        __builder2.AddAttribute(10, "ChildContent", (RenderFragment)(__builder3 =>
                        {
                            __builder3.OpenElement(11, "div");
                            __builder3.AddAttribute(12, "class", "d-flex align-items-center");
                            __builder3.AddAttribute(13, "b-6sf12221wn");
                            // Keying each header by HashCode keeps it tied to its page when a page
                            // before it is removed.
                            __builder3.SetKey(comp.HashCode);
                            __builder3.OpenElement(14, "div");
                            __builder3.AddAttribute(15, "class", "nav-link" + (isActive ? " active" : ""));
                            __builder3.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateSelectedTab(comp)));
                            __builder3.AddAttribute(17, "b-6sf12221wn");
                            __builder3.AddContent(18, comp.PageName);
                            __builder3.CloseElement();
                            __builder3.AddMarkupContent(19, "\r\n                            ");
                            __builder3.OpenComponent<DevExpress.Blazor.DxButton>(20);
                            __builder3.AddComponentParameter(21, "IconCssClass", "oi oi-x");
                            __builder3.AddComponentParameter(22, "RenderStyle", (DevExpress.Blazor.ButtonRenderStyle)4);
                            __builder3.AddComponentParameter(23, "RenderStyleMode", DevExpress.Blazor.ButtonRenderStyleMode.Text);
                            __builder3.AddComponentParameter(24, "CssClass", "shadow-none");
                            // The close button always asks for confirmation, so a page that
                            // reports unsaved changes prompts before closing.
                            __builder3.AddComponentParameter(25, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemovePage(new Code.Docking.RemovePageActionArgs
                            {
                                HashCode = comp.HashCode,
                                ConfirmClose = true
                            })));
                            __builder3.AddComponentParameter(26, "aria-label", "remove-page-button");
                            __builder3.CloseComponent();
                            __builder3.CloseElement();
                        }));
                        __builder2.CloseComponent();
                    }
                }));
                __builder.CloseComponent();
                __builder.CloseElement();

                // Every page's content stays rendered and inactive ones only get hidden-tab-page,
                // so switching tabs does not recreate page components or lose their state.
                foreach (var comp in DockSvc.DockedPages)
                {
                    bool isActive = DockSvc.DockedPages[DockSvc.SelectedTab].HashCode == comp.HashCode;

                    __builder.OpenElement(27, "div");
                    __builder.AddAttribute(28, "class", "docked-page-content " + (isActive ? "" : "hidden-tab-page"));
                    __builder.AddAttribute(29, "b-6sf12221wn");
                    __builder.SetKey(comp.HashCode);
                    __builder.OpenComponent<DynamicComponent>(30);
                    __builder.AddComponentParameter(31, "Type", comp.PageType);
                    __builder.AddComponentParameter(32, "Parameters", comp.Parameters);
                    // RemovePage reaches the live page instance through this captured reference to
                    // check IDockable and IsDirty.
                    __builder.AddComponentReferenceCapture(33, __value => comp.ElementReference = (DynamicComponent)__value);
                    __builder.CloseComponent();
                    __builder.CloseElement();
                }

                __builder.CloseElement();
            }
        }

        protected override void OnInitialized()
        {
            DockSvc.DockedPageAdded += OnPageAdded;

            // A single page docked before this component subscribed would miss the event, so it
            // gets the same wiring here.
            if (DockSvc.DockedPages?.Count == 1)
            {
                OnPageAdded(DockSvc.DockedPages.First());
            }
        }

        public void Dispose()
        {
            // Unsubscribing stops the service from calling into this component after it is
            // removed.
            DockSvc.DockedPageAdded -= OnPageAdded;
        }

        private void OnPageAdded(Code.Docking.DockedPageSettings addedComp)
        {
            if (addedComp != null)
            {
                // The page receives a callback it can invoke with its own RemovePageActionArgs to
                // close itself through RemovePage.
                addedComp.Parameters.Add("RemovePageAction", EventCallback.Factory.Create<Code.Docking.RemovePageActionArgs>(this, RemovePage));
                UpdateSelectedTab(addedComp);
            }
        }

        private void UpdateSelectedTab(Code.Docking.DockedPageSettings comp)
        {
            // SelectedTab holds a position, not a page, so it has to be recomputed whenever the
            // list changes; StateHasChanged is needed because this also runs from a service event
            // outside the render cycle.
            DockSvc.SelectedTab = DockSvc.DockedPages.FindIndex(x => x.HashCode == comp.HashCode);
            StateHasChanged();
        }

        private async Task RemovePage(Code.Docking.RemovePageActionArgs args)
        {
            // An unknown HashCode, such as a page already removed, returns without doing anything.
            var comp = DockSvc.DockedPages.Find(x => x.HashCode == args.HashCode);

            if (comp == null)
            {
                return;
            }

            // Every docked page component must implement IDockable, otherwise closing it throws.
            if (comp.ElementReference.Instance is not Code.Docking.IDockable)
            {
                throw new NullReferenceException("The docked page does not implement IDockable");
            }

            var removeAtIndex = DockSvc.DockedPages.FindIndex(x => x.HashCode == comp.HashCode);
            // With four pages and SelectedTab 2: removing index 3 keeps 2; removing index 2
            // selects 1, the tab before it; removing index 0 gives 1, so the same page stays
            // selected.
            var newSelectedTab = removeAtIndex > DockSvc.SelectedTab ? DockSvc.SelectedTab : DockSvc.SelectedTab - 1;

            // Removing the selected first tab gives -1, which falls back to 0.
            if (newSelectedTab < 0 || newSelectedTab > DockSvc.DockedPages.Count)
            {
                newSelectedTab = 0;
            }

            // The prompt is only shown when confirmation was requested and the page reports
            // unsaved changes.
            var setCanceled = args.ConfirmClose && ((Code.Docking.IDockable)comp.ElementReference.Instance).IsDirty();

            if (setCanceled)
            {
                // Only a Cancel result keeps the tab; setCanceled is reused to carry that answer.
                setCanceled = await DlgSvc.ShowConfirmation("This tab has unsaved changes which will be lost once closed. Are you sure you wish to close the tab?", false, Dialogs.ConfirmLabels.YesNo, "Confirm") == Code.Dialogs.DialogResult.Cancel;
            }

            if (setCanceled)
            {
                return;
            }

            // SelectedTab is set before removal so the index already refers to the shortened list.
            DockSvc.SelectedTab = newSelectedTab;
            DockSvc.RemovePage(comp, args.AddedItemId);

            StateHasChanged();
        }
    }
}
