/*
 * Keeps the ordered list of docked pages and tells listeners through plain delegate fields when a
 * page is added or removed. Adding tags the page's parameters with IsDocked and its hash code
 * before storing it, and removing matches pages by that hash code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.UI.Code.Docking
{
    public class DockingSvc
    {
        public List<DockedPageSettings> DockedPages { get; set; } = new List<DockedPageSettings>();
        public Action<DockedPageSettings> DockedPageAdded;
        public Action<RemoveDockedPageArgs> DockedPageRemoved;
        public Action DockedPageResized;

        /// <summary>
        /// A null list is treated like an empty one, so the dock is hidden in both cases.
        /// </summary>
        public bool ShowDock => DockedPages?.Any() ?? false;
        public int SelectedTab { get; set; }

        public void AddPage(DockedPageSettings page)
        {
            // Dictionary.Add throws if the key already exists, so adding the same settings object
            // a second time fails here, before it is appended to the list or announced.
            page.Parameters.Add("IsDocked", true);
            page.Parameters.Add("HashCode", page.HashCode);
            DockedPages.Add(page);
            DockedPageAdded?.Invoke(page);
        }

        public void RemovePage(DockedPageSettings page, int? addedItemId)
        {
            // Matching is by the stored hash code, not by reference. The removed event is raised
            // even when no entry matched.
            DockedPages.RemoveAll(x => x.HashCode == page.HashCode);
            DockedPageRemoved?.Invoke(new RemoveDockedPageArgs { AddedItemId = addedItemId, RemovedPage = page });
        }
    }

    public class RemoveDockedPageArgs
    {
        public int? AddedItemId { get; set; }
        public DockedPageSettings RemovedPage { get; set; }
    }
}
