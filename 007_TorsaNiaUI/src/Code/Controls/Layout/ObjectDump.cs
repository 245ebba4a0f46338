/*
 * Renders an object as one PhsDetailsDisplay holding a PhsDetailsDisplayItem per public instance
 * property, captioned with the property's name and valued with its ToString text.
 */
using System.Collections;
using System.Reflection;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TorsaNia.UI.Code.Controls.Layout;

/// <summary>
/// Shows each public property of an object as a caption and its value, in declaration order;
/// properties named in ExcludedProperties and collections are left out.
/// </summary>
public class ObjectDump : ComponentBase
{
    [Parameter] public object? Object { get; set; }

    [Parameter] public List<string>? ExcludedProperties { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // A null object renders nothing at all, not even an empty display.
        if (Object == null)
            return;

        builder.OpenComponent<PhsDetailsDisplay>(0);
        builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(items =>
        {
            foreach (var property in Object.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are skipped because GetValue needs index arguments; ExcludedProperties
                // matches names exactly, including case.
                if (property.GetIndexParameters().Length > 0 || ExcludedProperties?.Contains(property.Name) == true)
                    continue;
                // A string is an IEnumerable of char, so it is let through, while lists, arrays
                // and other collections are left out.
                if (property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                    continue;

                items.OpenComponent<PhsDetailsDisplayItem>(2);
                // Keyed by property name, so items are matched by name from one render to the
                // next.
                items.SetKey(property.Name);
                items.AddComponentParameter(3, "Caption", property.Name);
                // A null value is passed on as null, not as an empty string.
                items.AddComponentParameter(4, "Value", property.GetValue(Object)?.ToString());
                items.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }
}
