/*
 * Describes one page to be shown in the dock: its display name, the component type to render, the
 * parameters handed to it and the rendered DynamicComponent once set. The constructor accepts only
 * page types assignable to IDockable and records a hash code that DockingSvc later uses to
 * identify the page.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Docking
{
    public sealed class DockedPageSettings
    {
        public int HashCode { get; }
        public Type PageType { get; }
        public string PageName { get; }
        public Dictionary<string, object> Parameters { get; }
        public DynamicComponent ElementReference { get; set; }

        public DockedPageSettings(string pageName, Type pageType, Dictionary<string, object> parameters)
        {
            // Checked before any property is set, so a rejected type leaves no partly built
            // instance.
            if (!pageType.IsAssignableTo(typeof(IDockable)))
            {
                throw new ArgumentException("This page type does not implement IDockable. Contact Support");
            }
            
            // The class does not override GetHashCode, so this is the default object hash, taken
            // once at construction and then used as the page's key.
            HashCode = this.GetHashCode();
            PageType = pageType;
            PageName = pageName;
            Parameters = parameters;
        }
    }
}
